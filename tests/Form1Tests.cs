using System.IO;
using System.Windows.Forms;
using Xunit;

namespace ShootingUpGame.Tests
{
    public class Form1Tests
    {
        [Fact]
        public void LoadShowsTheSavedSettings()
        {
            using (new GameDir())
            using (Form1 form = new Form1())
            {
                form.Show();
                Assert.Equal("3.0 Beta", GameDir.Get<TextBox>(form, "txtUpdate").Text);
                Assert.Equal("1", GameDir.Get<ComboBox>(form, "cmbLevel").Text);
                Assert.Equal("60", GameDir.Get<TextBox>(form, "txtTime").Text);
                Assert.Equal("10", GameDir.Get<ComboBox>(form, "cmbBullet").Text);
                Assert.Equal(0, GameDir.Get<ComboBox>(form, "cmbSound").SelectedIndex);
                Assert.Equal(1, GameDir.Get<ComboBox>(form, "comboBox1").SelectedIndex);
                Assert.Equal(@"Data\Pictures\4.png", GameDir.Get<PictureBox>(form, "pictureBox2").ImageLocation);
            }
        }

        [Fact]
        public void LoadWithoutTheSettingsFileSaysSo()
        {
            using (new GameDir())
            using (Form1 form = new Form1())
            {
                File.Delete(GameDir.Settings);
                Assert.StartsWith("Error: An Error acared in reading", GameDir.Answer(form.Show));
            }
        }
    }
}
