/*
 * Runs one round of the game. A config file sets the level, round length and bullet count, and
 * Enter creates the shooter and starts a 10 ms timer. Each tick moves every shape, tests the
 * single flying bullet against the others and repaints. Shapes sit in a fixed array where hit or
 * missed ones are nulled and their slots reused. shootable allows one bullet at a time: firing
 * clears it, and a hit or a miss at the top sets it again. The round ends when time runs out or
 * the bullets are used up, and then the player picks restart or exit.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using WMPLib;

namespace ShootingUpGame
{
    public partial class Form2 : Form
    {
        /// <summary>
        /// Shapes that hit or miss are nulled, and NewSlot gives their slots to the next bullets and
        /// enemies. count is one past the highest slot used so far.
        /// </summary>
        private Shapes[] shapes = new Shapes[300];
        private int count = 0;
        /// <summary>
        /// t counts timer ticks, read as hundredths of a second. time and bulletCount come from the
        /// config file. level is passed as the first constructor argument of new shapes and copied
        /// into Speed on a level-up.
        /// </summary>
        private int t, time, score, bulletCount, level;
        private Shooter sh = null;
        private Bitmap b;
        private Graphics g;
        /// <summary>
        /// shootable is true when no bullet is in flight; started keeps Enter from starting the
        /// game twice; additive lets level rise with score.
        /// </summary>
        private bool shootable = false, started = false, additive = false;
        /// <summary>
        /// Slot of the bullet in flight; it only has meaning while shootable is false.
        /// </summary>
        private int bulletIndex = 0;
        /// <summary>
        /// Raw config text; bullet keeps the starting count for the label. soundMode 0 plays music
        /// and effects, 1 only music and 2 only effects.
        /// </summary>
        string ver, gameLevel, roundTime, bullet, soundMode, screenMode;
        
        /// <summary>
        /// Set when level rises in additive mode; the next tick copies level into every live
        /// shape's Speed and clears the flag.
        /// </summary>
        private bool speedup = false;

        /// <summary>
        /// player1 plays the background track, player2 plays shot and miss sounds from the
        /// keyboard, and player3 plays explosions and mouse shots; a new URL on one player leaves
        /// the others alone.
        /// </summary>
        WMPLib.WindowsMediaPlayer player1 = new WMPLib.WindowsMediaPlayerClass();
        WMPLib.WindowsMediaPlayer player2 = new WMPLib.WindowsMediaPlayerClass();
        WMPLib.WindowsMediaPlayer player3 = new WMPLib.WindowsMediaPlayerClass();
        public Form2()
        {
            InitializeComponent();

            // Every shape draws onto this one bitmap through g, so both must exist before any
            // shape is created.
            b = new Bitmap(pictureBox1.Width, pictureBox1.Height);
            g = Graphics.FromImage(b);
            pictureBox1.Image = b;
        }

        public void UpdateVars()
        {
            try
            {
                t = 0;

                score = 0;
                lblScore.Text = "Score : " + score;

                string addr = @"Data\Configs\basicsets.dat";

                ver = MyTools.GetLine(addr, 2);
                this.Text += ver;

                gameLevel = MyTools.GetLine(addr, 3);
                // "Additive" starts at level 1 and lets the tick raise it; any other text must
                // parse as a number, or the catch runs.
                if (gameLevel == "Additive")
                {
                    level = 1;
                    additive = true;
                }
                else
                {
                    level = int.Parse(gameLevel);
                }
                lblLevel.Text = "Level : " + gameLevel;

                roundTime = MyTools.GetLine(addr, 4);
                time = int.Parse(roundTime);
                lblTime.Text = "Time : " + time + "s from " + time + "s";

                bullet = MyTools.GetLine(addr, 5);
                bulletCount = int.Parse(bullet);
                lblBullet.Text = "Bullet : " + bullet + " from " + bullet;

                soundMode = MyTools.GetLine(addr, 6);
                screenMode = MyTools.GetLine(addr, 7);

                lblSize.Text = "( " + b.Width + " - " + b.Height + " )";



                // No Play call follows; assigning the URL is the only step taken to start the
                // music.
                if (soundMode == "0" || soundMode == "1")
                {
                    player1.URL = @"Data\Sound\background.mp3";
                }

            }

            catch
            {
                MessageBox.Show("An Error occurred in reading configured data file!\n" +
                                    "Reinstall game to solve this promlrm.", "Error");
            }
        }
        private void Form2_Load(object sender, EventArgs e)
        {
            UpdateVars();
        }
        private void Form2_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing this window ends the whole application. Application.Exit raises this event
            // again with ApplicationExitCall, which must not call it once more.
            if (e.CloseReason == CloseReason.UserClosing)
                Application.Exit();
        }

        #region HELPING_METHODS
        /// <summary>
        /// Repaints the whole bitmap each frame: clear it to white, then draw the shooter, then
        /// every live shape below count. sh must exist; the timer only ticks after the Enter
        /// handler that creates it has returned.
        /// </summary>
        public void UpdatePictureBox()
        {
            
            g.FillRectangle(Brushes.White, 0, 0, b.Width, b.Height);
            

            sh.draw();

            for (int i = 0; i < count; i++)
            {
                if (shapes[i] != null)
                    shapes[i].Draw();
            }

            pictureBox1.Image = b;
        }
        private void Form2_KeyDown(object sender, KeyEventArgs e)
        {
          
            // Enter starts the game only once. Timer ticks run on the UI thread, so none can fire
            // before sh is created below.
            if (e.KeyCode == Keys.Enter && started == false)
            {
                started = true;
                timer1.Start();
                lblStart.Text = "";
                shootable = true;
                timer1.Start();
                sh = new Shooter(new Point(380, 420), g);
                sh.draw();
            }
            if (started == true)
            {
                if (e.KeyCode == Keys.Right)
                    sh.moveRight();

                else if (e.KeyCode == Keys.Left)
                    sh.moveLeft();

                else if (e.KeyCode == Keys.Space)
                {
                    // One bullet at a time; it starts at the shooter's SHOOT point and takes level
                    // as its first argument.
                    if (shootable == true)
                    {
                        if (soundMode == "0" || soundMode == "2")
                            player2.URL = @"Data\Sound\shot.mp3";

                        Bullet bb = new Bullet(level, sh.SHOOT, g,0,0,0,0);
                        bulletIndex = NewSlot();
   
                        shapes[bulletIndex] = bb;
                        shootable = false;
                    }
                }
                else if (e.KeyCode == Keys.F8 && Control.ModifierKeys == Keys.Control)
                {
                    // Ctrl+F8 sets level to 0 for shapes created afterwards; in additive mode no
                    // step-up branch matches 0, so level stays there.
                    level = 0;
                }
            }
        }
        /// <summary>
        /// Slots at or above count are never assigned, so the first null is either a reused slot
        /// below count or exactly count.
        /// </summary>
        private int NewSlot()
        {
            // The first free slot: a nulled one below count, else the next one, which count takes.
            int i = Array.IndexOf(shapes, null);
            if (i == count)
                count++;
            return i;
        }
        private int RandomNumber(int min, int max)
        {
            // Next excludes max, so CreateNewEnemy gets x from 20 to 649 and y from 30 to 249.
            return new Random().Next(min, max);
        }
        private void CreateNewEnemy(string s)
        {
            int x = RandomNumber(20, 650);
            int y = RandomNumber(30, 250);
            // time is the fixed round length, so every enemy in a round starts the same way, for
            // example rightward for a 60-second round.
            bool align;
            if (time % 2 == 0)
                align = true;
            else
                align = false;

            // Birds always start at y 30 and ignore y; birds, UFOs and airplanes are worth 100, 70
            // and 50 points. Any other code creates nothing.
            if (s == "B")
            {
                Bird bird = new Bird(level, 30, new Point(x, 30), g, align, 100, 10, b.Width, 0, 0);
                shapes[NewSlot()] = bird;
            }
            else if (s == "U")
            {
                // The UFO starts with arrow 1 (up-right) and bounces within x 5 to width - 50 and
                // y 15 to height - 150.
                UFO ufo = new UFO(level, 40, 30, new Point(x, y), g, 70,1, 5, b.Width-50, 15, b.Height-150);
                shapes[NewSlot()] = ufo;
            }
            else if (s == "A")
            {
                Airplane airplane = new Airplane(level, 50,50, new Point(x, y), g, 50, 1,5, b.Width-60, 15, b.Height-50);
                shapes[NewSlot()] = airplane;
            }
        }

        public void RetryQuestion()
        {
            if (MessageBox.Show("Do you want to Play again?!", "Retry", MessageBoxButtons.YesNo) == DialogResult.Yes)
                Application.Restart();
            else
                Application.Exit();
        }
        #endregion  

        #region TICK_EVENT
        /// <summary>
        /// Each tick updates the clock, spawns enemies on schedule, moves shapes, applies any
        /// level-up, then tests the bullet and repaints.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            t++;
            lblTime.Text = "Time : " + (time - (t / 100)) + "s from " + time + "s";

            // At 10 ms per tick, the first bird, UFO and airplane appear about 0.1 s, 1.5 s and 3
            // s in; any later enemy only replaces one that was hit.
            if (t == 10)
            {
                CreateNewEnemy("B");
            }
            else if (t == 150) // SECOND creation
            {
                CreateNewEnemy("U");
            }
            else if (t == 300) // THIRD creation
            {
                CreateNewEnemy("A");
            }
            else if (t / 100 > time - 1)  // TIMES UP
            {
                // Reached once t / 100 passes time - 1, for example at t = 6000 in a 60-second
                // round; because of the else-if chain it is not tested on the three spawn ticks.
                timer1.Stop();
                MessageBox.Show("your score is : " + score, "Times up!");
                RetryQuestion();
            }


            // speedup is set below this loop, so a level change takes effect on the following
            // tick; the bullet gets the new Speed as well.
            for (int i = 0; i < count; i++)
            {
                if (shapes[i] != null)
                {
                    shapes[i].Move();

                    if (speedup)
                    {
                        shapes[i].Speed = level;
                        lblLevel.Text = "Level : " + level;
                    }
                }
            }
            speedup = false;

            // Level rises at most one step per tick: a score that jumps from 250 to 700 reaches
            // level 2 now and level 3 on the next tick.
            if (additive == true)
            {
                if (level == 1 && score > 300)
                {
                    level = 2;
                    speedup = true;
                }

                else if (level == 2 && score > 600)
                {
                    level = 3;
                    speedup = true;
                }

                else if (level == 3 && score > 1000)
                {
                    level = 4;
                    speedup = true;
                }

                else if (level == 4 && score > 2000)
                {
                    level = 5;
                    speedup = true;
                }
            }

            // While a bullet flies, it is tested against each other live shape; the break allows
            // at most one hit per tick.
            if (shootable == false)
            {
                for (int i = 0; i < count; i++)
                {
                    if (shapes[i] != null && bulletIndex != i)
                    {
                        if (shapes[bulletIndex].Acc(shapes[i]))
                        {

                            if (soundMode == "0" || soundMode == "2")
                                player3.URL = @"Data\Sound\explosion.mp3";


                            // The replacement is created before both slots are nulled, so NewSlot
                            // cannot give it the hit enemy's slot or the bullet's.
                            if (shapes[i] is Bird)
                            {
                                CreateNewEnemy("B");
                            }
                            else if (shapes[i] is UFO)
                            {
                                CreateNewEnemy("U");
                            }
                            else if (shapes[i] is Airplane)
                            {
                                CreateNewEnemy("A");
                            }

                            score += shapes[i].Val;
                            lblScore.Text = "Score : " + score;

                            shapes[bulletIndex] = null;
                            shapes[i] = null;
                            shootable = true;
                            UpdatePictureBox();
                            break;
                        }
                    }
                }

                // The null check covers a bullet already removed by a hit. A bullet whose Y falls
                // below 2 has missed. Only misses use up bullets, and the round ends on the miss
                // that takes bulletCount below 0, so a count of 10 allows 11 misses.
                if (shapes[bulletIndex] != null && shapes[bulletIndex].START.Y < 2)
                {
                    if (soundMode == "0" || soundMode == "2")
                        player2.URL = @"Data\Sound\break.mp3";

                    shapes[bulletIndex] = null;
                    shootable = true;
                    bulletCount--;
                    if (bulletCount < 0)
                    {
                        timer1.Stop();
                        MessageBox.Show("your score is : " + score, "Your Bullet is empty!");
                        RetryQuestion();
                    }
                    lblBullet.Text = "Bullet : " + bulletCount + " from " + bullet;
                }


            }
            UpdatePictureBox();


        }
        #endregion
        private void pictureBox1_MouseUp(object sender, MouseEventArgs e)
        {
            // shootable starts false and becomes true only once Enter has created sh, so a click
            // before the game starts does nothing.
            if (shootable == true)
            {
                if (soundMode == "0" || soundMode == "2")
                    player3.URL = @"Data\Sound\shot.mp3";

                // The shooter moves to the click's X, keeps its Y, and the bullet starts from that
                // point.
                sh.SHOOT = new Point(e.Location.X, sh.SHOOT.Y);
                sh.draw();

                Bullet bb = new Bullet(level, sh.SHOOT, g,0,0,0,0);
                bulletIndex = NewSlot();

                shapes[bulletIndex] = bb;
                shootable = false;
            }
        }
    }
}
