/*
 * Shows the main menu and settings screen. It loads saved settings from a config file into the
 * controls, writes them back, checks a server for a newer version, and hides itself to open Form2
 * when the game starts. The fields ver, gameLevel, roundTime, bullet, soundMode and screenMode
 * hold the values shared by the load, save and update paths. Form1_Load must call UpdateVars
 * first, because the update check compares the server version against ver. The config file is read
 * by line position, so the save and load methods must agree on the order of lines.
 */
namespace ShootingUpGame
{
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.IO;
    using System.Net;
    using System.Windows.Forms;

    public class Form1 : Form
    {
        private Button btnLoad;
        private Button btnSave;
        private Button btnUpdate;
        private ComboBox cmbBullet;
        private ComboBox cmbLevel;
        private ComboBox cmbSound;
        private IContainer components = null;
        private ComboBox comboBox1;
        private string gameLevel;
        private Label label1;
        private Label label10;
        private Label label11;
        private Label label12;
        private Label label13;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label6;
        private Label label7;
        private Label label8;
        private Label label9;
        private Label lblStart;
        private PictureBox pictureBox1;
        private PictureBox pictureBox2;
        /// <summary>
        /// These hold the config values as text. ver is set only by UpdateVars and is never written
        /// back by the save path.
        /// </summary>
        private string roundTime, ver, bullet, soundMode, screenMode;
        private TabControl tabControl1;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private TabPage tabPage3;
        private TextBox txtTime;
        private TextBox txtUpdate;
        private Button button1;
        private Button button2;
        private Button button3;
        private Button button4;
        public Form1()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Reloads every control from the config file. The button is hidden at design time, so this
        /// only runs if it is made visible.
        /// </summary>
        private void btnLoad_Click(object sender, EventArgs e)
        {
            this.UpdateVars();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                string path = "Data\\Configs\\basicsets.dat";
                MyTools.SaveToFile(path, "##Dont touch this file! It's cropted the game! Thanks to undrestand this!##\n3.0 Beta\n");
                this.gameLevel = this.cmbLevel.Text;
                MyTools.WriteToNewLine(path, this.gameLevel);
                this.roundTime = this.txtTime.Text;
                MyTools.WriteToNewLine(path, this.roundTime);
                bullet = cmbBullet.Text;
                MyTools.WriteToNewLine(path, bullet);
                // Sound and field size are stored as the selected index, not the item text. For
                // example, "Just Sound" is saved as "2". An empty selection gives "-1".
                soundMode = cmbSound.SelectedIndex.ToString();
                MyTools.WriteToNewLine(path, soundMode);
                // comboBox1 is disabled, but its index is still saved, so the field-size line
                // always exists.
                screenMode = comboBox1.SelectedIndex.ToString();
                MyTools.WriteToNewLine(path, screenMode);

            }
            catch
            {
                MessageBox.Show("Not Saved! Check data folder access...");
            }
        }

        /// <summary>
        /// Downloads two text resources in turn: the server version and a download address. A
        /// failure in either one stops the check before any comparison is made.
        /// </summary>
        private void btnUpdate_Click(object sender, EventArgs e)
        {
            var newv = "";
            var add = "";
            try
            {
                var client = new System.Net.WebClient();
                System.IO.Stream stream = client.OpenRead(
                    "http://updates.gameauthor.example/game/shgver.txt");
                System.IO.StreamReader reader = new System.IO.StreamReader(stream);

                newv = reader.ReadToEnd();
                reader.Close();

                client = new System.Net.WebClient();
                stream = client.OpenRead(
                    "http://updates.gameauthor.example/game/shgadd.txt");
                reader = new System.IO.StreamReader(stream);
                add = reader.ReadToEnd();
                reader.Close();

            }
            catch
            {
                MessageBox.Show("Application can not connect to server! Please check connection or contact me by this email address : \nauthor@gameauthor.example");
                return;
            }

            if (newv == this.ver)
            {
                MessageBox.Show("You are using the last version", "Update notice");
            }
            else
            {
                if (MessageBox.Show("You are using other version! \nYour game version is '" + this.ver + "' And server game version is'" + newv + "' to download server version click to yes.", "Update notice", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    Uri link;
                    // The address is trimmed and only opened if it parses as an absolute http or
                    // https URI. Anything else shows a message and opens nothing.
                    if (Uri.TryCreate(add.Trim(), UriKind.Absolute, out link)
                        && (link.Scheme == Uri.UriSchemeHttp || link.Scheme == Uri.UriSchemeHttps))
                    {
                        Process.Start(link.AbsoluteUri);
                    }
                    else
                    {
                        MessageBox.Show("The download address received from the server is not a valid web address.", "Update notice");
                    }
                }
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            Process.Start("mailto:author@gameauthor.example");
        }

        private void button2_Click(object sender, EventArgs e)
        {
            Process.Start("http://www.facebook.com/GameAuthorPage");
        }

        private void button3_Click(object sender, EventArgs e)
        {
            Process.Start("www.gameauthor.example");
        }

        private void button4_Click(object sender, EventArgs e)
        {
            Process.Start("http://www.gameauthor.example/contact/contactform.php");
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// KeyPreview is set in InitializeComponent, so these keys reach the form even while a
        /// child control has focus. Enter saves and starts the game without the round-time check
        /// the gamepad icon applies.
        /// </summary>
        private void Form1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                this.btnSave_Click(null, null);
                Form2 form2 = new Form2();
                this.Hide();
                form2.Show();
            }
            else if (e.KeyCode == Keys.Escape)
            {
                Application.Exit();
            }
        }

        /// <summary>
        /// Reads the config file before the images are set, so ver is filled in before any update
        /// check can run.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            this.UpdateVars();
            this.pictureBox1.ImageLocation = "Data\\Pictures\\1.png";
            this.pictureBox2.ImageLocation = "Data\\Pictures\\4.png";
        }

        /// <summary>
        /// Builds the layout. btnSave and btnLoad are hidden, comboBox1 is disabled, and txtTime
        /// accepts at most 2 characters. The form has no border and is closed through the exit icon
        /// or Escape.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(Form1));
            this.tabControl1 = new TabControl();
            this.tabPage1 = new TabPage();
            this.btnSave = new Button();
            this.btnLoad = new Button();
            this.label5 = new Label();
            this.cmbSound = new ComboBox();
            this.cmbBullet = new ComboBox();
            this.cmbLevel = new ComboBox();
            this.txtTime = new TextBox();
            this.label7 = new Label();
            this.label6 = new Label();
            this.label4 = new Label();
            this.btnUpdate = new Button();
            this.txtUpdate = new TextBox();
            this.label3 = new Label();
            this.tabPage2 = new TabPage();
            this.tabPage3 = new TabPage();
            this.label1 = new Label();
            this.label2 = new Label();
            this.pictureBox1 = new PictureBox();
            this.pictureBox2 = new PictureBox();
            this.label8 = new Label();
            this.comboBox1 = new ComboBox();
            this.label9 = new Label();
            this.label10 = new Label();
            this.label11 = new Label();
            this.label12 = new Label();
            this.button1 = new Button();
            this.button2 = new Button();
            this.button3 = new Button();
            this.button4 = new Button();
            this.label13 = new Label();
            this.lblStart = new Label();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            ((ISupportInitialize)this.pictureBox1).BeginInit();
            ((ISupportInitialize)this.pictureBox2).BeginInit();
            base.SuspendLayout();
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Location = new Point(12, 0x77);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new Size(0x282, 0xfe);
            this.tabControl1.TabIndex = 0;
            this.tabPage1.BackColor = Color.Silver;
            this.tabPage1.Controls.Add(this.lblStart);
            this.tabPage1.Controls.Add(this.label13);
            this.tabPage1.Controls.Add(this.label10);
            this.tabPage1.Controls.Add(this.comboBox1);
            this.tabPage1.Controls.Add(this.label9);
            this.tabPage1.Controls.Add(this.btnSave);
            this.tabPage1.Controls.Add(this.btnLoad);
            this.tabPage1.Controls.Add(this.label5);
            this.tabPage1.Controls.Add(this.cmbSound);
            this.tabPage1.Controls.Add(this.cmbBullet);
            this.tabPage1.Controls.Add(this.cmbLevel);
            this.tabPage1.Controls.Add(this.txtTime);
            this.tabPage1.Controls.Add(this.label7);
            this.tabPage1.Controls.Add(this.label6);
            this.tabPage1.Controls.Add(this.label4);
            this.tabPage1.Controls.Add(this.btnUpdate);
            this.tabPage1.Controls.Add(this.txtUpdate);
            this.tabPage1.Controls.Add(this.label3);
            this.tabPage1.Location = new Point(4, 0x18);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new Padding(3);
            this.tabPage1.Size = new Size(0x27a, 0xe2);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Settings";
            this.btnSave.Location = new Point(0x62, 0xc3);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(0x6a, 0x19);
            this.btnSave.TabIndex = 7;
            this.btnSave.Text = "Set to default";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Visible = false;
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            this.btnLoad.Location = new Point(9, 0xc3);
            this.btnLoad.Name = "btnLoad";
            this.btnLoad.Size = new Size(0x53, 0x19);
            this.btnLoad.TabIndex = 7;
            this.btnLoad.Text = "Load default";
            this.btnLoad.UseVisualStyleBackColor = true;
            this.btnLoad.Visible = false;
            this.btnLoad.Click += new EventHandler(this.btnLoad_Click);
            this.label5.AutoSize = true;
            this.label5.Location = new Point(6, 0x4c);
            this.label5.Name = "label5";
            this.label5.Size = new Size(0x82, 15);
            this.label5.TabIndex = 6;
            this.label5.Text = "Round time (Secend) :";
            this.cmbSound.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbSound.FlatStyle = FlatStyle.Popup;
            this.cmbSound.FormattingEnabled = true;
            this.cmbSound.Items.AddRange(new object[] { "Music And Sound", "Just Music", "Just Sound", "Not all" });
            this.cmbSound.Location = new Point(0x8e, 130);
            this.cmbSound.Name = "cmbSound";
            this.cmbSound.Size = new Size(0x88, 0x17);
            this.cmbSound.TabIndex = 5;
            this.cmbBullet.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbBullet.FlatStyle = FlatStyle.Popup;
            this.cmbBullet.FormattingEnabled = true;
            this.cmbBullet.Items.AddRange(new object[] { "5", "10", "15", "20", "25", "30" });
            this.cmbBullet.Location = new Point(0x8f, 0x65);
            this.cmbBullet.Name = "cmbBullet";
            this.cmbBullet.Size = new Size(0x87, 0x17);
            this.cmbBullet.TabIndex = 5;
            this.cmbLevel.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbLevel.FlatStyle = FlatStyle.Popup;
            this.cmbLevel.FormattingEnabled = true;
            this.cmbLevel.Items.AddRange(new object[] { "1", "2", "3", "4", "5", "Additive" });
            this.cmbLevel.Location = new Point(0x8f, 0x2b);
            this.cmbLevel.Name = "cmbLevel";
            this.cmbLevel.Size = new Size(0x87, 0x17);
            this.cmbLevel.TabIndex = 5;
            this.txtTime.Location = new Point(0x8e, 0x49);
            this.txtTime.MaxLength = 2;
            this.txtTime.Name = "txtTime";
            this.txtTime.Size = new Size(0x88, 0x16);
            this.txtTime.TabIndex = 4;
            this.txtTime.KeyPress += new KeyPressEventHandler(this.txtTime_KeyPress);
            this.label7.AutoSize = true;
            this.label7.Location = new Point(6, 0x85);
            this.label7.Name = "label7";
            this.label7.Size = new Size(0x56, 15);
            this.label7.TabIndex = 3;
            this.label7.Text = "Game Sound :";
            this.label6.AutoSize = true;
            this.label6.Location = new Point(6, 0x68);
            this.label6.Name = "label6";
            this.label6.Size = new Size(0x61, 15);
            this.label6.TabIndex = 3;
            this.label6.Text = "Shooter Bullets :";
            this.label4.AutoSize = true;
            this.label4.Location = new Point(6, 0x2e);
            this.label4.Name = "label4";
            this.label4.Size = new Size(0x4b, 15);
            this.label4.TabIndex = 3;
            this.label4.Text = "Game level :";
            this.btnUpdate.Location = new Point(0x11c, 11);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new Size(0x94, 0x19);
            this.btnUpdate.TabIndex = 2;
            this.btnUpdate.Text = "Check to new release";
            this.btnUpdate.UseVisualStyleBackColor = true;
            this.btnUpdate.Click += new EventHandler(this.btnUpdate_Click);
            this.txtUpdate.Location = new Point(0x8f, 13);
            this.txtUpdate.Name = "txtUpdate";
            this.txtUpdate.ReadOnly = true;
            this.txtUpdate.Size = new Size(0x87, 0x16);
            this.txtUpdate.TabIndex = 1;
            this.label3.AutoSize = true;
            this.label3.Location = new Point(6, 0x10);
            this.label3.Name = "label3";
            this.label3.Size = new Size(0x73, 15);
            this.label3.TabIndex = 0;
            this.label3.Text = "This game version :";
            this.tabPage2.BackColor = Color.Silver;
            this.tabPage2.Controls.Add(this.label11);
            this.tabPage2.Location = new Point(4, 0x18);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new Padding(3);
            this.tabPage2.Size = new Size(0x27a, 0xe2);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Help And Tips";
            this.tabPage3.BackColor = Color.Silver;
            this.tabPage3.Controls.Add(this.button4);
            this.tabPage3.Controls.Add(this.button3);
            this.tabPage3.Controls.Add(this.button2);
            this.tabPage3.Controls.Add(this.button1);
            this.tabPage3.Controls.Add(this.label12);
            this.tabPage3.Location = new Point(4, 0x18);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new Size(0x27a, 0xe2);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "About Us";
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Tahoma", 24f, FontStyle.Regular, GraphicsUnit.Point, 0xb2);
            this.label1.ForeColor = SystemColors.ButtonHighlight;
            this.label1.Location = new Point(12, 0x34);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0x11a, 0x27);
            this.label1.TabIndex = 1;
            this.label1.Text = "Shooting Up Game";
            this.label2.AutoSize = true;
            this.label2.Font = new Font("Tahoma", 14f, FontStyle.Regular, GraphicsUnit.Point, 0xb2);
            this.label2.ForeColor = SystemColors.ControlLight;
            this.label2.Location = new Point(15, 0x5b);
            this.label2.Name = "label2";
            this.label2.Size = new Size(0x20f, 0x17);
            this.label2.TabIndex = 2;
            this.label2.Text = "Choose your option from below and lest's to set fire in the air!";
            this.pictureBox1.Location = new Point(12, 0x17b);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(0x59, 70);
            this.pictureBox1.SizeMode = PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 3;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Click += new EventHandler(this.pictureBox1_Click);
            this.pictureBox1.MouseLeave += new EventHandler(this.pictureBox1_MouseLeave);
            this.pictureBox1.MouseHover += new EventHandler(this.pictureBox1_MouseHover);
            this.pictureBox2.Location = new Point(0x231, 0x17b);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new Size(0x59, 70);
            this.pictureBox2.SizeMode = PictureBoxSizeMode.Zoom;
            this.pictureBox2.TabIndex = 4;
            this.pictureBox2.TabStop = false;
            this.pictureBox2.Click += new EventHandler(this.pictureBox2_Click);
            this.pictureBox2.MouseLeave += new EventHandler(this.pictureBox2_MouseLeave);
            this.pictureBox2.MouseHover += new EventHandler(this.pictureBox2_MouseHover);
            this.label8.AutoSize = true;
            this.label8.Font = new Font("Tahoma", 24f, FontStyle.Regular, GraphicsUnit.Point, 0xb2);
            this.label8.ForeColor = SystemColors.ButtonHighlight;
            this.label8.Location = new Point(0x104, 0x187);
            this.label8.Name = "label8";
            this.label8.Size = new Size(0, 0x27);
            this.label8.TabIndex = 1;
            this.label8.TextAlign = ContentAlignment.MiddleCenter;
            this.comboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox1.Enabled = false;
            this.comboBox1.FlatStyle = FlatStyle.Popup;
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Items.AddRange(new object[] { "600 - 300", "700 - 400", "800 - 500", "900 - 600" });
            this.comboBox1.Location = new Point(0x8e, 0x9f);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new Size(0x88, 0x17);
            this.comboBox1.TabIndex = 9;
            this.label9.AutoSize = true;
            this.label9.Location = new Point(6, 0xa2);
            this.label9.Name = "label9";
            this.label9.Size = new Size(0x42, 15);
            this.label9.TabIndex = 8;
            this.label9.Text = "Field Size :";
            this.label10.AutoSize = true;
            this.label10.Location = new Point(0x11c, 0xa2);
            this.label10.Name = "label10";
            this.label10.Size = new Size(0xc0, 15);
            this.label10.TabIndex = 10;
            this.label10.Text = "(This option will add next version!)";
            this.label11.AutoSize = true;
            this.label11.Font = new Font("Verdana", 10f, FontStyle.Regular, GraphicsUnit.Point, 0xb2);
            this.label11.Location = new Point(3, 3);
            this.label11.Name = "label11";
            this.label11.Size = new Size(0x26b, 160);
            this.label11.TabIndex = 0;
            this.label11.Text = resources.GetString("label11.Text");
            this.label12.AutoSize = true;
            this.label12.Font = new Font("Verdana", 10f, FontStyle.Regular, GraphicsUnit.Point, 0xb2);
            this.label12.Location = new Point(3, 12);
            this.label12.Name = "label12";
            this.label12.Size = new Size(0x15f, 0x40);
            this.label12.TabIndex = 0;
            this.label12.Text = "This game made by Alex Rivera.\r\nThanks to Sam Porter to consultation me in design.\r\n\r\nTo contact me use below options :";
            this.button1.Location = new Point(0x22, 0x7c);
            this.button1.Name = "button1";
            this.button1.Size = new Size(0x89, 0x26);
            this.button1.TabIndex = 1;
            this.button1.Text = "Email";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.button1_Click);
            this.button2.Location = new Point(0xb1, 0x7c);
            this.button2.Name = "button2";
            this.button2.Size = new Size(0x89, 0x26);
            this.button2.TabIndex = 1;
            this.button2.Text = "Facebook";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new EventHandler(this.button2_Click);
            this.button3.Location = new Point(320, 0x7c);
            this.button3.Name = "button3";
            this.button3.Size = new Size(0x89, 0x26);
            this.button3.TabIndex = 1;
            this.button3.Text = "Website";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new EventHandler(this.button3_Click);
            this.button4.Location = new Point(0x1cf, 0x7c);
            this.button4.Name = "button4";
            this.button4.Size = new Size(0x89, 0x26);
            this.button4.TabIndex = 1;
            this.button4.Text = "Contact Us Form";
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Click += new EventHandler(this.button4_Click);
            this.label13.AutoSize = true;
            this.label13.Location = new Point(0x11c, 0x4c);
            this.label13.Name = "label13";
            this.label13.Size = new Size(0xe0, 15);
            this.label13.TabIndex = 11;
            this.label13.Text = "(A number between 10 and 99 requred!)";
            this.lblStart.AutoSize = true;
            this.lblStart.BackColor = SystemColors.ControlLight;
            this.lblStart.Font = new Font("Tahoma", 16f, FontStyle.Regular, GraphicsUnit.Point, 0xb2);
            this.lblStart.Location = new Point(0x37, 0xbf);
            this.lblStart.Name = "lblStart";
            this.lblStart.Size = new Size(0x224, 0x1b);
            this.lblStart.TabIndex = 13;
            this.lblStart.Text = "Press <Enter> or click on gamepad icon to start game!";
            base.AutoScaleDimensions = new SizeF(7f, 15f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.ControlDarkDark;
            base.ClientSize = new Size(0x29a, 0x1cd);
            base.Controls.Add(this.pictureBox2);
            base.Controls.Add(this.pictureBox1);
            base.Controls.Add(this.label2);
            base.Controls.Add(this.label8);
            base.Controls.Add(this.label1);
            base.Controls.Add(this.tabControl1);
            base.Cursor = Cursors.Cross;
            base.Font = new Font("Verdana", 9f, FontStyle.Regular, GraphicsUnit.Point, 0xb2);
            base.FormBorderStyle = FormBorderStyle.None;
            base.Icon = (Icon)resources.GetObject("$this.Icon");
            base.KeyPreview = true;
            base.MaximizeBox = false;
            base.Name = "Form1";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Main Menu - Shooting Up Game v3.0 Beta";
            this.Load += new EventHandler(this.Form1_Load);
            this.KeyDown += new KeyEventHandler(this.Form1_KeyDown);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            ((ISupportInitialize)this.pictureBox1).EndInit();
            ((ISupportInitialize)this.pictureBox2).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        private void pictureBox1_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }

        /// <summary>
        /// Hover swaps in the highlighted image and shows a caption in label8. MouseLeave restores
        /// both.
        /// </summary>
        private void pictureBox1_MouseHover(object sender, EventArgs e)
        {
            this.pictureBox1.ImageLocation = "Data\\Pictures\\2.png";
            this.label8.Text = "Exit";
        }

        private void pictureBox1_MouseLeave(object sender, EventArgs e)
        {
            this.pictureBox1.ImageLocation = "Data\\Pictures\\1.png";
            this.label8.Text = "";
        }

        /// <summary>
        /// Saves and starts only if the time parses and is greater than 10. With a two-character
        /// limit and digit-only typing, that means 11 to 99: "10" is rejected and "45" is accepted.
        /// </summary>
        private void pictureBox2_Click(object sender, EventArgs e)
        {
            int time;
            if (int.TryParse(this.txtTime.Text, out time) && time > 10)
            {
                this.btnSave_Click(null, null);
                Form2 form2 = new Form2();
                this.Hide();
                form2.Show();
            }
            else
            {
                MessageBox.Show("Time must be between 10 and 99", "Error");
            }
        }

        private void pictureBox2_MouseHover(object sender, EventArgs e)
        {
            this.pictureBox2.ImageLocation = "Data\\Pictures\\3.png";
            this.label8.Text = "Start Game";
        }

        private void pictureBox2_MouseLeave(object sender, EventArgs e)
        {
            this.pictureBox2.ImageLocation = "Data\\Pictures\\4.png";
            this.label8.Text = "";
        }

        public void UpdateVars()
        {
            try
            {
                string path = "Data\\Configs\\basicsets.dat";
                this.ver = MyTools.GetLine(path, 2);
                this.gameLevel = MyTools.GetLine(path, 3);
                this.roundTime = MyTools.GetLine(path, 4);
                bullet = MyTools.GetLine(path, 5);
                soundMode = MyTools.GetLine(path, 6);
                screenMode = MyTools.GetLine(path, 7);
                this.txtUpdate.Text = this.ver;
                this.cmbLevel.Text = this.gameLevel.ToString();
                this.txtTime.Text = this.roundTime.ToString();
                cmbBullet.Text = bullet.ToString();
                string txtSound = "";
                //0 all sounds, 1 just music, 2 just sound, 3 non.
                if (soundMode == "0") { txtSound = "Music And Sound"; } else if (soundMode == "1") { txtSound = "Just Music"; } else if (soundMode == "2") { txtSound = "Just Sound"; } else { txtSound = "Not all"; }
                cmbSound.Text = txtSound;
                //Field size screen
                string txtscreen = "";
                // The field-size mapping works the same way, with unknown values shown as "900 -
                // 600".
                if (screenMode == "0") { txtscreen = "600 - 300"; } else if (screenMode == "1") { txtscreen = "700 - 400"; } else if (screenMode == "2") { txtscreen = "800 - 500"; } else { txtscreen = "900 - 600"; }
                comboBox1.Text = txtscreen;

            }
            catch
            {
                MessageBox.Show("An Error acared in reading configured data file!\nReinstall game to solve this promlrm.", "Error");
            }
        }

        private void txtTime_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Blocks every typed character except digits and backspace.
            e.Handled = !char.IsDigit(e.KeyChar) && (e.KeyChar != '\b');
        }
    }
}
