using System;
using System.Drawing;


namespace ShootingUpGame
{
    /// <summary>
    /// Base for every drawn game object. Movement bounds and speed come from the constructor, and
    /// each subclass sets width and val itself.
    /// </summary>
    public class Shapes
    {
        protected Point start;
        protected int speed;
        protected Graphics g;
        protected int width;
        protected int val;
        protected int xmin;
        protected int xmax;
        protected int ymin;
        protected int ymax;
        public Shapes(Point s, Graphics gr, int sp, int xmi, int xma, int ymi, int yma)
        {
            g=gr;
            start=s;
            speed=sp;
            xmin = xmi;
            xmax = xma;
            ymin = ymi;
            ymax = yma;
        }
        public virtual void Draw()
        {  }
        public virtual void Move()
        {  }

        public int Speed
        {
            set{speed=value;}
        }
        public int Val
        {
            get{return val;}
        }
        public Point START
        {
            get{return start;}
        }
        /// <summary>
        /// Treats each shape as a circle whose diameter is its width, as the shapes are drawn width
        /// wide from start, centred at start offset by width / 2 on both axes. It is true when the
        /// gap between the edges is at most dis. Example: width 3 at (0,0) and width 4 at (10,7)
        /// gives centres (1,1) and (12,9). The distance is sqrt(185), truncated to 13, and minus 1
        /// and 2 the gap is 10.
        /// </summary>
        public bool Near(Shapes c, int dis)
        {
            int a=start.X+width/2;
            int b=start.Y+width/2;
            int d=c.start.X+c.width/2;
            int e=c.start.Y+c.width/2;
            // The cast truncates, so gaps are rounded down and a near miss can count as a hit.
            int f=(int)Math.Sqrt((d-a)*(d-a)+(e-b)*(e-b));
            f-=width/2+c.width/2;
            if(f<=dis)return true;
            return false;
        }

        /// <summary>
        /// A gap of zero or less means the circles touch or overlap.
        /// </summary>
        public bool Acc(Shapes c)
        {
            return Near(c, 0);
        }
    }
}
