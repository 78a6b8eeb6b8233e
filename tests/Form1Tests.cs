/*
 * Exercises the menu window Form1 from outside, each test inside a fresh GameDir so it reads and
 * writes its own copy of the settings file. Controls are found by their private field names, and
 * handlers run by calling the protected On... methods through reflection, so no real input is
 * needed. GameDir.Answer answers message boxes and captures their text. Tests that open the game
 * window find it in Application.OpenForms and dispose it themselves, since no using block owns it.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace ShootingUpGame.Tests
{
    public class Form1Tests
    {
        /// <summary>
        /// Lets a picture's background load end, as the message loop does between a user's moves:
        /// Mono's PictureBox throws when its picture is set while the last one still loads.
        /// </summary>
        private static void Settle()
        {
            // Twenty rounds of pumping with 5 ms pauses give the load about 100 ms to finish.
            for (int i = 0; i < 20; i++)
            {
                Application.DoEvents();
                Thread.Sleep(5);
            }
        }

        [Fact]
        public void LoadShowsTheSavedSettings()
        {
            using (new GameDir())
            using (Form1 form = new Form1())
            {
                // Show runs the form's loading, which fills the controls from the copied settings
                // file, so the expected values are that file's shipped contents.
                form.Show();
                Assert.Equal("3.0 Beta", GameDir.Get<TextBox>(form, "txtUpdate").Text);
                Assert.Equal("1", GameDir.Get<ComboBox>(form, "cmbLevel").Text);
                Assert.Equal("60", GameDir.Get<TextBox>(form, "txtTime").Text);
                Assert.Equal("10", GameDir.Get<ComboBox>(form, "cmbBullet").Text);
                Assert.Equal(0, GameDir.Get<ComboBox>(form, "cmbSound").SelectedIndex);
                Assert.Equal(1, GameDir.Get<ComboBox>(form, "comboBox1").SelectedIndex);
                Assert.Equal(@"Data\Pictures\1.png", GameDir.Get<PictureBox>(form, "pictureBox1").ImageLocation);
                Assert.Equal(@"Data\Pictures\4.png", GameDir.Get<PictureBox>(form, "pictureBox2").ImageLocation);
            }
        }

        [Fact]
        public void LoadWithoutTheSettingsFileSaysSo()
        {
            using (new GameDir())
            using (Form1 form = new Form1())
            {
                // Deleting after construction but before Show proves the file is read on Show; the
                // text before the colon is the box's caption.
                File.Delete(GameDir.Settings);
                Assert.StartsWith("Error: An Error acared in reading", GameDir.Answer(form.Show));
            }
        }

        [Fact]
        public void EnterSavesTheSettingsInLineOrderAndStartsWithoutTheTimeCheck()
        {
            using (new GameDir())
            {
                using (Form1 form = new Form1())
                {
                    form.Show();
                    // Level, time, bullets and sound are all changed so each of their lines in the
                    // saved file differs from the shipped one.
                    GameDir.Get<ComboBox>(form, "cmbLevel").Text = "Additive";
                    GameDir.Get<TextBox>(form, "txtTime").Text = "5";
                    GameDir.Get<ComboBox>(form, "cmbBullet").Text = "20";
                    GameDir.Get<ComboBox>(form, "cmbSound").SelectedIndex = 2;
                    GameDir.Key(form, Keys.Enter);
                    // The expected lines give the file's layout: a header, then version, level,
                    // time, bullets, sound index and a final "1". Time "5" is saved here although
                    // the gamepad picture would refuse it.
                    Assert.Equal(new[] { "##Dont touch this file! It's cropted the game! Thanks to undrestand this!##", "3.0 Beta", "Additive", "5", "20", "2", "1" },
                        File.ReadAllLines(GameDir.Settings));
                    Form2 game = Application.OpenForms.OfType<Form2>().Single();
                    Assert.True(game.Visible);
                    // The menu is hidden rather than closed, so the using block still disposes it.
                    Assert.False(form.Visible);
                    game.Dispose();
                }
                // A second menu reading the same folder proves the saved values round-trip through
                // the file.
                using (Form1 next = new Form1())
                {
                    next.Show();
                    Assert.Equal("Additive", GameDir.Get<ComboBox>(next, "cmbLevel").Text);
                    Assert.Equal("5", GameDir.Get<TextBox>(next, "txtTime").Text);
                    Assert.Equal("20", GameDir.Get<ComboBox>(next, "cmbBullet").Text);
                    Assert.Equal(2, GameDir.Get<ComboBox>(next, "cmbSound").SelectedIndex);
                }
            }
        }

        [Fact]
        public void TimeBoxTakesDigitsAndBackspaceOnly()
        {
            using (new GameDir())
            using (Form1 form = new Form1())
            {
                TextBox time = GameDir.Get<TextBox>(form, "txtTime");
                foreach (char c in "a-7\b")
                {
                    KeyPressEventArgs e = new KeyPressEventArgs(c);
                    // OnKeyPress raises the box's KeyPress event, so the form's handler sets
                    // Handled, and true means the character is refused: 'a' and '-' are refused
                    // while '7' and backspace pass.
                    GameDir.Call(time, "OnKeyPress", e);
                    Assert.Equal(!char.IsDigit(c) && c != '\b', e.Handled);
                }
            }
        }

        [Fact]
        public void GamepadStartsOnlyAboveTenSeconds()
        {
            using (new GameDir())
            using (Form1 form = new Form1())
            {
                form.Show();
                PictureBox gamepad = GameDir.Get<PictureBox>(form, "pictureBox2");
                GameDir.Get<TextBox>(form, "txtTime").Text = "10";
                // 10 itself is refused with one error box and no game window, so only 11 and up
                // start a game.
                Assert.Equal("Error: Time must be between 10 and 99\n", GameDir.Answer(() => GameDir.Call(gamepad, "OnClick", EventArgs.Empty)));
                Assert.Empty(Application.OpenForms.OfType<Form2>());
                GameDir.Get<TextBox>(form, "txtTime").Text = "11";
                GameDir.Call(gamepad, "OnClick", EventArgs.Empty);
                Form2 game = Application.OpenForms.OfType<Form2>().Single();
                Assert.False(form.Visible);
                // Index 3 is the fourth line, the time, rewritten to 11 before the game opens.
                Assert.Equal("11", File.ReadAllLines(GameDir.Settings)[3]);
                game.Dispose();
            }
        }

        [Fact]
        public void ExitPictureAndEscapeEndTheProgram()
        {
            using (new GameDir())
            {
                using (Form1 form = new Form1())
                {
                    form.Show();
                    GameDir.Call(GameDir.Get<PictureBox>(form, "pictureBox1"), "OnClick", EventArgs.Empty);
                    // Both ways of leaving dispose the menu, so each needs its own Form1.
                    Assert.True(form.IsDisposed);
                }
                using (Form1 form = new Form1())
                {
                    form.Show();
                    GameDir.Key(form, Keys.Escape);
                    Assert.True(form.IsDisposed);
                }
            }
        }

        [Fact]
        public void HoverSwapsThePicturesAndNamesThem()
        {
            using (new GameDir())
            using (Form1 form = new Form1())
            {
                form.Show();
                Label label = GameDir.Get<Label>(form, "label8");
                // Each tuple holds a picture box, the image number shown on hover, the one shown
                // on leave, and the label text while hovering.
                foreach (var (box, hover, leave, text) in new[] { ("pictureBox1", "2", "1", "Exit"), ("pictureBox2", "3", "4", "Start Game") })
                {
                    PictureBox picture = GameDir.Get<PictureBox>(form, box);
                    // Settle runs before every change of image, since the previous picture may
                    // still be loading.
                    Settle();
                    GameDir.Call(picture, "OnMouseHover", EventArgs.Empty);
                    Assert.Equal(@"Data\Pictures\" + hover + ".png", picture.ImageLocation);
                    Assert.Equal(text, label.Text);
                    Settle();
                    GameDir.Call(picture, "OnMouseLeave", EventArgs.Empty);
                    Assert.Equal(@"Data\Pictures\" + leave + ".png", picture.ImageLocation);
                    Assert.Equal("", label.Text);
                }
            }
        }

        [Fact]
        public void HelpTabShowsTheHelpText()
        {
            using (new GameDir())
            using (Form1 form = new Form1())
            {
                // The help label holds its text without Show, so it is set when the form is built.
                Assert.Contains("Enter", GameDir.Get<Label>(form, "label11").Text);
            }
        }
    }
}
