/*
 * Draws a plane as a line figure and moves it diagonally, turning it back at fixed screen limits.
 * The constructor passes position, speed and bounds to Shapes, and keeps the score in val, the
 * direction in arrow and the drawing height in height. Move turns arrow at an edge and then steps
 * start, and Draw picks a right-facing or left-facing figure from arrow.
 */
using System.Drawing;
using System.Windows.Forms;

namespace ShootingUpGame
{
    public class Airplane:Shapes 
    {
        /// <summary>
        /// Only values 1 to 4 move the plane; any other value stays still in Move and is drawn
        /// facing left.
        /// </summary>
        private int arrow;   /*1=右下, 2=右上, 3=左上, 4=左下*/
        private int height;
        public Airplane(int spp, int width, int height, Point st, Graphics gg, int score, int ar, int xmin,
         int xmax, int ymin, int ymax) : base(st,gg, spp, xmin, xmax, ymin, ymax)
        {
            // The width also serves as the plane's diameter in Near.
            this.width=width;this.height=height;val=score;arrow=ar;
        }

        public override void Draw()
        {
            Point p1, p2, p3, p4, p5, p6, p7; 
            // Directions 1 and 2 face right: the fork meets at p2, a line runs from p2 to the
            // right edge at p7, and the wings meet at p5. Example: width 40 and height 30 at (0,0)
            // put p2 at (10,15), p5 at (30,15) and p7 at (40,15).
            if(arrow == 1 || arrow == 2) {
                p1=new Point(start.X, start.Y+height/3);          
                p2=new Point(start.X+width/4, start.Y+height/2);      
                p3=new Point(start.X, start.Y+height*2/3);      
                p4=new Point(start.X+width/2, start.Y);          
                p5=new Point(start.X+3*width/4, start.Y+height/2);     
                p6=new Point(start.X+width/2, start.Y+height);     
                p7=new Point(start.X+width, start.Y+height/2);       
                g.DrawLine(Pens.Black, p1, p2);    
                g.DrawLine(Pens.Black, p3, p2);     
                g.DrawLine(Pens.Black, p7, p2);     
                g.DrawLine(Pens.Black, p4, p5);     
                g.DrawLine(Pens.Black, p6, p5);
            }
            else {
                // Mirror image for 3 and 4: the fork sits on the right edge and meets at p5, and
                // the wings meet at p3.
                p1=new Point(start.X+width, start.Y+height/3);           
                p2=new Point(start.X+width, start.Y+height*2/3);      
                p3=new Point(start.X+width/4, start.Y+height/2);    
                p4=new Point(start.X+width/2, start.Y);         
                p5=new Point(start.X+3*width/4, start.Y+height/2);     
                p6=new Point(start.X+width/2, start.Y+height);     
                p7=new Point(start.X, start.Y+height/2);         
                g.DrawLine(Pens.Black, p1, p5);     
                g.DrawLine(Pens.Black, p2, p5);     
                g.DrawLine(Pens.Black, p5, p7);   
                g.DrawLine(Pens.Black, p4, p3);    
                g.DrawLine(Pens.Black, p6, p3);    
            }
        }

        public override void Move()
        {   
            // Edges are checked before the step, so the plane turns only once past a limit and can
            // overshoot by up to one step.
            if(start.Y<15) {
                if(arrow==2)
                    arrow=1;
                else if(arrow==3)  
                    arrow=4;
            }
            else if(start.Y>300) {
                if(arrow==1)
                    arrow=2;
                else if(arrow==4)  
                    arrow=3;
            }
            
            // A horizontal turn keeps the vertical part, so 2 (right-up) becomes 3 (left-up).
            if(start.X>710) {
                if(arrow==2)
                    arrow=3;
                else if(arrow==1)  
                    arrow=4;
            }
            else if(start.X<20) {
                if(arrow==4)
                    arrow=1;
                else if(arrow==3)  
                    arrow=2;
            }
            
            // Horizontal speed is twice the vertical. Example: speed 3 and arrow 1 at (100,50)
            // give (106,53).
            if(arrow==1) {   
                start.X+=2*speed;
                start.Y+=speed;
            }
            else if(arrow==2) {   
                start.X+=2*speed;
                start.Y-=speed;
            }
            else if(arrow==3) {   
                start.X-=2*speed;
                start.Y-=speed;
            }
            else if(arrow==4) {   
                start.X-=2*speed;
                start.Y+=speed;
            }
        }
    }
}
