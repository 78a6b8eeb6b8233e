/*
 * Draws the player's gun as a 10-pixel vertical line rising from p1 and moves it 5 pixels per
 * call; p1 is also the point where bullets start.
 */
using System.Drawing;

namespace ShootingUpGame
{
    #region SHOOTER
    public class Shooter
    {
        Point p1;
        Point p2;
        Graphics g;
        // One 2-pixel pen for every frame, as the stock pens are 1 pixel wide.
        static readonly Pen pen = new Pen(Color.Black, 2);
        public Shooter(Point pp1,Graphics gg)
        {
            this.p1 = pp1;
            this.g = gg;
        }

        public void draw()
        {
            g.DrawLine(pen, p1, new Point(p1.X, p1.Y-10));
        }

        public void moveRight()
        {
            p1.X = p1.X + 5;
            p2.X = p2.X + 5;

        }
        public void moveLeft()
        {
            p1.X = p1.X - 5;
            p2.X = p2.X - 5;
        }
        /// <summary>
        /// Form2 reads this as a bullet's start point and sets it to move the gun to a mouse click.
        /// </summary>
        public Point SHOOT
        {
            get { return p1; }
            set { p1 = value; }
        }
    }
    #endregion
}
