/*
 * A 3-pixel blue dot that rises a fixed 3 pixels on each Move.
 */
using System.Drawing;

namespace ShootingUpGame
{
    public class Bullet : Shapes
    {
        public Bullet(int spp, Point ss, Graphics gg, int xmin, int xmax,
         int ymin, int ymax) : base(ss, gg, spp, xmin, xmax, ymin, ymax)
        {
            width=3;
            start=ss;
            g=gg;
        }

        public override void Draw()
        {
            // The width is also the height, a 3 by 3 dot.
            g.FillEllipse(Brushes.Blue, start.X, start.Y, width, width);
        }

        public override void Move()
        {
            // The step is always 3 pixels upward, and the speed given to the constructor is not
            // used here.
            start.Y-=3;
        }
    }
}
