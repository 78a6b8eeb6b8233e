/*
 * Drives the game window Form2 with its timer stopped, so each test advances the game one
 * timer1_Tick at a time and reads the outcome from private fields such as shapes, sh and the
 * labels. Start opens a round, Click and Hit aim and fire, and Played reads which file a media
 * player was last given. The counts tie ticks to game time: 100 ticks take one second off the
 * clock, and a missed bullet is counted 140 ticks after firing. Settings are changed through
 * GameDir.SetLine before Form2 is built, since the window reads them when it opens.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace ShootingUpGame.Tests
{
    public class Form2Tests
    {
        /// <summary>Opens the game window and presses Enter; the test then drives the ticks.</summary>
        private static Form2 Start()
        {
            Form2 form = new Form2();
            form.Show();
            GameDir.Key(form, Keys.Enter);
            // Left running, the real timer would also tick during the test's waits and move shapes
            // between assertions.
            GameDir.Get<System.Windows.Forms.Timer>(form, "timer1").Stop();
            return form;
        }

        private static void Tick(Form2 form, int ticks)
        {
            for (int i = 0; i < ticks; i++)
                GameDir.Call(form, "timer1_Tick", null, EventArgs.Empty);
        }

        /// <summary>Clicks the field at x, which moves the shooter there and fires.</summary>
        private static void Click(Form2 form, int x)
        {
            // The y coordinate does not matter: the shooter stays at height 420 wherever the click
            // lands.
            GameDir.Call(GameDir.Get<PictureBox>(form, "pictureBox1"), "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, x, 10, 0));
        }

        /// <summary>Once no other shape is near the target, fires from its centre and ticks.</summary>
        private static void Hit(Form2 form, Shapes target)
        {
            // Waits, for at most 1000 ticks, until every other shape is more than 80 away, so the
            // bullet cannot strike a neighbour first.
            for (int i = 0; i < 1000 && GameDir.Get<Shapes[]>(form, "shapes").Any(s => s != null && s != target && s.Near(target, 80)); i++)
                Tick(form, 1);
            // Half the width is added to both coordinates of START to reach the target's centre.
            int half = GameDir.Get<int>(target, "width") / 2;
            // The shooter is placed there, so Space starts the bullet at the centre and one tick
            // lets the game see the hit.
            GameDir.Get<Shooter>(form, "sh").SHOOT = new Point(target.START.X + half, target.START.Y + half);
            GameDir.Key(form, Keys.Space);
            Tick(form, 1);
        }

        private static string Played(Form2 form, string player)
        {
            // Null means that player was never given a file.
            return GameDir.Get<WMPLib.WindowsMediaPlayer>(form, player).URL;
        }

        [Fact]
        public void OpensWithTheSavedSettings()
        {
            using (new GameDir())
            using (Form2 form = new Form2())
            {
                form.Show();
                Assert.Equal("Shooting Up Game 3.0 Beta", form.Text);
                Assert.Equal("Score : 0", GameDir.Get<Label>(form, "lblScore").Text);
                Assert.Equal("Level : 1", GameDir.Get<Label>(form, "lblLevel").Text);
                Assert.Equal("Time : 60s from 60s", GameDir.Get<Label>(form, "lblTime").Text);
                Assert.Equal("Bullet : 10 from 10", GameDir.Get<Label>(form, "lblBullet").Text);
                PictureBox field = GameDir.Get<PictureBox>(form, "pictureBox1");
                Assert.Equal("( " + field.Width + " - " + field.Height + " )", GameDir.Get<Label>(form, "lblSize").Text);
                // Background music starts as soon as the window is shown, before Enter.
                Assert.Equal(@"Data\Sound\background.mp3", Played(form, "player1"));
            }
        }

        [Fact]
        public void ClosingTheGameWindowReturns()
        {
            using (new GameDir())
            {
                Form2 form = new Form2();
                form.Show();
                form.Close();
                // A form shown without ShowDialog is disposed by Close.
                Assert.True(form.IsDisposed);
            }
        }

        [Fact]
        public void EnterStartsTheRoundAndEnemiesComeOnTime()
        {
            using (new GameDir())
            using (Form2 form = new Form2())
            {
                form.Show();
                GameDir.Key(form, Keys.Enter);
                System.Windows.Forms.Timer timer = GameDir.Get<System.Windows.Forms.Timer>(form, "timer1");
                Assert.True(timer.Enabled);
                timer.Stop();
                Assert.NotNull(GameDir.Get<Shooter>(form, "sh"));
                Assert.Equal("", GameDir.Get<Label>(form, "lblStart").Text);
                Shapes[] shapes = GameDir.Get<Shapes[]>(form, "shapes");
                // The first enemy arrives on the tenth tick: nine ticks leave slot 0 empty.
                Tick(form, 9);
                Assert.Null(shapes[0]);
                Tick(form, 1);
                Assert.IsType<Bird>(shapes[0]);
                Point bird = shapes[0].START;
                // By tick 150 the bird has moved and a UFO fills slot 1; by tick 300 an airplane
                // fills slot 2.
                Tick(form, 140);
                Assert.NotEqual(bird, shapes[0].START);
                Assert.IsType<UFO>(shapes[1]);
                Tick(form, 150);
                Assert.IsType<Airplane>(shapes[2]);
                // 300 ticks took 3 s off the 60, so the clock loses one second each 100 ticks.
                Assert.Equal("Time : 57s from 60s", GameDir.Get<Label>(form, "lblTime").Text);
            }
        }

        [Fact]
        public void LeftAndRightMoveTheShooter()
        {
            using (new GameDir())
            using (Form2 form = Start())
            {
                Shooter shooter = GameDir.Get<Shooter>(form, "sh");
                GameDir.Key(form, Keys.Right);
                // One Right press moves the shooter from 380 to 385, so each press steps 5; two
                // Lefts then bring it to 375.
                Assert.Equal(385, shooter.SHOOT.X);
                GameDir.Key(form, Keys.Left);
                GameDir.Key(form, Keys.Left);
                Assert.Equal(375, shooter.SHOOT.X);
            }
        }

        [Fact]
        public void ClickAndSpaceFireOneBulletAtATime()
        {
            using (new GameDir())
            using (Form2 form = Start())
            {
                Shapes[] shapes = GameDir.Get<Shapes[]>(form, "shapes");
                // x -100 is left of every enemy's path, so the bullet misses.
                Click(form, -100);
                // With no enemy yet, the bullet takes slot 0 and starts at the shooter's point.
                Assert.Equal(new Point(-100, 420), GameDir.Get<Shooter>(form, "sh").SHOOT);
                Assert.Equal(new Point(-100, 420), Assert.IsType<Bullet>(shapes[0]).START);
                GameDir.Key(form, Keys.Space);
                Click(form, 100);
                // While that bullet flies, neither Space nor the click fires, and the click does
                // not even move the shooter: the next bullet still leaves from x -100.
                Assert.Equal(1, GameDir.Get<int>(form, "count"));
                // After 140 ticks the first bullet has missed, so Space fires again and the new
                // bullet reuses slot 0.
                Tick(form, 140);
                GameDir.Key(form, Keys.Space);
                Assert.Equal(new Point(-100, 420), Assert.IsType<Bullet>(shapes[0]).START);
                Assert.Equal(@"Data\Sound\shot.mp3", Played(form, "player2"));
            }
        }

        [Fact]
        public void AHitScoresTheEnemyAndBringsANewOneOfItsKind()
        {
            using (GameDir dir = new GameDir())
            {
                dir.SetLine(4, "99");
                using (Form2 form = Start())
                {
                    // 300 ticks bring a bird, a UFO and an airplane onto the field.
                    Tick(form, 300);
                    int score = 0;
                    // A long round: 150 hits take more shots and new enemies than the field has slots.
                    for (int round = 0; round < 50; round++)
                        foreach (var (kind, value) in new[] { (typeof(Bird), 100), (typeof(UFO), 70), (typeof(Airplane), 50) })
                        {
                            Shapes target = GameDir.Get<Shapes[]>(form, "shapes").First(s => s != null && s.GetType() == kind);
                            Hit(form, target);
                            score += value;
                            Assert.Equal("Score : " + score, GameDir.Get<Label>(form, "lblScore").Text);
                            Shapes[] shapes = GameDir.Get<Shapes[]>(form, "shapes");
                            Assert.DoesNotContain(target, shapes);
                            // Exactly one shape of the hit kind remains, so each removed enemy is
                            // replaced by a new one of its kind.
                            Assert.Single(shapes, s => s != null && s.GetType() == kind);
                        }
                    Assert.Equal(@"Data\Sound\explosion.mp3", Played(form, "player3"));
                }
            }
        }

        [Fact]
        public void AMissUsesABullet()
        {
            using (new GameDir())
            using (Form2 form = Start())
            {
                Click(form, -100);
                // 140 is 420 / 3: the bullet rises 3 a tick from height 420, and only the 140th
                // tick counts the miss, takes a bullet and lets the shooter fire again.
                Tick(form, 139);
                Assert.Equal("Bullet : 10 from 10", GameDir.Get<Label>(form, "lblBullet").Text);
                Tick(form, 1);
                Assert.Equal("Bullet : 9 from 10", GameDir.Get<Label>(form, "lblBullet").Text);
                Assert.Equal(@"Data\Sound\break.mp3", Played(form, "player2"));
                Assert.True(GameDir.Get<bool>(form, "shootable"));
            }
        }

        [Fact]
        public void AMissPastZeroBulletsEndsTheRoundAndNoEndsTheProgram()
        {
            using (GameDir dir = new GameDir())
            {
                dir.SetLine(5, "0");
                using (Form2 form = Start())
                {
                    Click(form, -100);
                    // The miss shows the empty-bullet box and then the Retry box; answering No to
                    // both disposes the window.
                    string boxes = GameDir.Answer(() => Tick(form, 140), DialogResult.No);
                    Assert.Equal("Your Bullet is empty!: your score is : 0\nRetry: Do you want to Play again?!\n", boxes);
                    Assert.True(form.IsDisposed);
                }
            }
        }

        [Fact]
        public void TimeUpEndsTheRound()
        {
            using (GameDir dir = new GameDir())
            {
                // A 2 s round: 199 ticks pass without a box and the 200th ends it.
                dir.SetLine(4, "2");
                using (Form2 form = Start())
                {
                    Assert.Equal("", GameDir.Answer(() => Tick(form, 199), DialogResult.No));
                    Assert.Equal("Times up!: your score is : 0\nRetry: Do you want to Play again?!\n", GameDir.Answer(() => Tick(form, 1), DialogResult.No));
                }
            }
        }

        [Fact]
        public void AdditiveLevelRisesPastItsScoresAndSpeedsUpTheShapes()
        {
            using (GameDir dir = new GameDir())
            {
                dir.SetLine(3, "Additive");
                using (Form2 form = Start())
                {
                    Tick(form, 10);
                    Shapes bird = GameDir.Get<Shapes[]>(form, "shapes")[0];
                    // Each pair is a score and the level it should give, read as the bird's step
                    // per tick: 300 keeps level 1 while 301 already gives 2.
                    foreach (var (score, level) in new[] { (300, 1), (301, 2), (601, 3), (1001, 4), (2001, 5) })
                    {
                        GameDir.Set(form, "score", score);
                        // Two ticks let the new score take effect before one tick's move is
                        // measured; Abs covers a bird heading either way.
                        Tick(form, 2);
                        int x = bird.START.X;
                        Tick(form, 1);
                        Assert.Equal(level, Math.Abs(bird.START.X - x));
                    }
                    Assert.Equal("Level : 5", GameDir.Get<Label>(form, "lblLevel").Text);
                }
            }
        }

        [Fact]
        public void CtrlF8SetsLevelZero()
        {
            using (new GameDir())
            using (Form2 form = Start())
            {
                // The handler reads the keyboard's own Ctrl state, so the keys come from the display.
                form.Activate();
                Point inside = form.PointToScreen(new Point(100, 100));
                Process.Start("xdotool", "mousemove " + inside.X + " " + inside.Y + " key ctrl+F8").WaitForExit();
                // About half a second of pumping lets the keystroke reach the form's handler.
                for (int i = 0; i < 50; i++)
                {
                    Application.DoEvents();
                    Thread.Sleep(10);
                }
                Tick(form, 10);
                Shapes bird = GameDir.Get<Shapes[]>(form, "shapes")[0];
                Point start = bird.START;
                Tick(form, 1);
                // At level 0 the bird does not move at all.
                Assert.Equal(start, bird.START);
            }
        }

        [Fact]
        public void SoundIndexChoosesMusicAndEffects()
        {
            using (GameDir dir = new GameDir())
            {
                foreach (var (index, music, effects) in new[] { ("0", true, true), ("1", true, false), ("2", false, true), ("3", false, false) })
                {
                    dir.SetLine(6, index);
                    using (Form2 form = Start())
                    {
                        // Space fires a shot so the effects player gets its chance to be given a
                        // file.
                        GameDir.Key(form, Keys.Space);
                        Assert.Equal(music ? @"Data\Sound\background.mp3" : null, Played(form, "player1"));
                        Assert.Equal(effects ? @"Data\Sound\shot.mp3" : null, Played(form, "player2"));
                    }
                }
            }
        }
    }
}
