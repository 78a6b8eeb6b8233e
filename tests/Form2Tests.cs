using System.Windows.Forms;
using Xunit;

namespace ShootingUpGame.Tests
{
    public class Form2Tests
    {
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
                Assert.Equal(@"Data\Sound\background.mp3", GameDir.Get<WMPLib.WindowsMediaPlayer>(form, "player1").URL);
            }
        }

        [Fact]
        public void ClosingTheGameWindowReturns()
        {
            using (new GameDir())
            {
                Form2 form = null;
                GameDir.OnOwnThread(() =>
                {
                    form = new Form2();
                    form.Show();
                    form.Close();
                });
                Assert.True(form.IsDisposed);
            }
        }
    }
}
