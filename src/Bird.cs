/*
 * Draws a bird as a blue V and moves it only sideways, turning at a right edge set by xmax and
 * width and at a fixed left edge. Its position, speed and bounds live in the Shapes base, which
 * the constructor fills.
 */
using System.Drawing;

namespace ShootingUpGame
{
    public class Bird : Shapes
    {
        /// <summary>
        /// True while the bird moves toward larger X; Move flips it at either edge.
        /// </summary>
        private bool right;

        public Bird(int spp, int width, Point s, Graphics gg, bool align, int score, int xmin, int xmax, int ymin, int ymax)
            : base(s, gg, spp, xmin, xmax, ymin, ymax)
        {
            right = align;
            this.width = width;
            this.val = score;
        }
        /// <summary>
        /// Draws a V whose point lies width * 2 / 5 below start. For width 30 the point is 15
        /// across and 12 down.
        /// </summary>
        public override void Draw()
        {
            Point mid = new Point(start.X + (width / 2), start.Y + ((width * 2) / 5));
            Point end = new Point(start.X + width, start.Y);
            g.DrawLine(Pens.Blue, start, mid);
            g.DrawLine(Pens.Blue, mid, end);
        }

        /// <summary>
        /// Turns back when X passes xmax - width - 1 (753 for xmax 784 and width 30) or drops below
        /// 10, then steps speed pixels in the current direction.
        /// </summary>
        public override void Move()
        {
            if (start.X > xmax - width - 1)
            {
                // right
                right = false;
            }
            else if (start.X < 10)
            {
                // left
                right = true;
            }
            if (right == true)
            {
                start.X += speed;
            }
            else
            {
                start.X -= speed;
            }
        }
    }

}
