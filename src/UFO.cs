/*
 * Draws a gray ellipse that moves diagonally and bounces off bounds kept in the Shapes base.
 */
using System.Drawing;

namespace ShootingUpGame
{
    public class UFO : Shapes
    {
        /// <summary>
        /// arrow holds the heading: 1 up-right, 2 up-left, 3 down-left, 4 down-right, with Y
        /// growing downward.
        /// </summary>
        private int arrow, height;
        public UFO(int spp, int width, int height, Point st, Graphics gg, int score, int ar, int xmin, int xmax, int ymin, int ymax)
            : base(st, gg, spp, xmin, xmax, ymin, ymax)
        {

            this.width = width;
            this.height = height;
            this.val = score;
            this.arrow = ar;
        }

        public override void Draw()
        {
            g.FillEllipse(Brushes.Gray, start.X, start.Y, width, height);


        }

        /// <summary>
        /// Bounds are tested before the step, so a UFO can go up to speed pixels past a bound
        /// before it turns. Each check flips only its own axis, and at a corner both apply. For
        /// example, arrow 1 at Y 14 with ymin 15 turns to 4 and moves down-right. Any arrow value
        /// outside 1 to 4 leaves the UFO where it is.
        /// </summary>
        public override void Move()
        {

            // define directions
            if (start.Y < ymin)
            {
                // deeper
                if (arrow == 1)
                    arrow = 4;
                else if (arrow == 2)
                    arrow = 3;
            }
            else if (start.Y > ymax)
            {
                // more upper
                if (arrow == 4)
                    arrow = 1;
                else if (arrow == 3)
                    arrow = 2;
            }

            if (start.X > xmax)
            {
                // rightmore

                if (arrow == 4)
                    arrow = 3;
                else if (arrow == 1)
                    arrow = 2;
            }
            else if (start.X < xmin)
            {
                // more left
                if (arrow == 2)
                    arrow = 1;
                else if (arrow == 3)
                    arrow = 4;
            }
            // move
            if (arrow == 1)
            {
                start.X += speed;
                start.Y -= speed;
            }
            else if (arrow == 2)
            {
                start.X -= speed;
                start.Y -= speed;
            }
            else if (arrow == 3)
            {
                start.X -= speed;
                start.Y += speed;
            }
            else if (arrow == 4)
            {
                start.X += speed;
                start.Y += speed;
            }


        }
    }
}
