/*
 * A small WinForms dialog that compares the typed text with three fixed passwords and sets the
 * matching public flag, which the caller reads after the form closes. Pressing the button, or
 * Enter through AcceptButton, runs the check, and a mismatch sets no flag and shows an error
 * message.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace MC608
{
    public class Password : Form
    {
        /// <summary>
        /// These flags start false and nothing here resets them, so a reused instance keeps earlier
        /// grants.
        /// </summary>
        public bool login_taratura_ok;
        public bool login_Set_KA;
        public bool login_saveBackup;

        public const string PsW_Taratura = "<CALIBRATION_PASSWORD>";
        public const string PsW_Coupling_sensor = "<COUPLING_SENSOR_PASSWORD>";
        public const string PsW_SaveFullConf = "<SAVE_FULL_CONF_PASSWORD>";

        private IContainer components;
        private Button bt_password;
        private Label label1;
        private TextBox text_password;
        private Panel panel1;

        public Password()
        {
            InitializeComponent();
            this.Refresh();
        }

        private void bt_password_Click(object sender, EventArgs e)
        {
            // The checks run in order and stop at the first match, so one click sets at most one
            // flag.
            if (this.text_password.Text == PsW_Taratura)
            {
                login_taratura_ok = true;
            }
            else if (this.text_password.Text == PsW_Coupling_sensor)
            {
                this.login_Set_KA = true;
            }
            else if (this.text_password.Text == PsW_SaveFullConf)
            {
                this.login_saveBackup = true;
                MessageBox.Show("Backup Mode On", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                MessageBox.Show("Password errata", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            // The form closes on every outcome, so each instance allows one attempt.
            this.Close();
        }

     
        private void Password_Load(object sender, EventArgs e)
        {
            this.text_password.Focus();
        }

        /// <summary>
        /// Double-clicking the small corner panel only returns focus to the password box.
        /// </summary>
        private void panel1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            this.text_password.Focus();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(Password));
            this.bt_password = new Button();
            this.label1 = new Label();
            this.text_password = new TextBox();
            this.panel1 = new Panel();
            this.SuspendLayout();
            // 
            // bt_password
            // 
            this.bt_password.Font = new Font("Microsoft Sans Serif", 9.792F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.bt_password.Location = new Point(35, 67);
            this.bt_password.Margin = new Padding(2, 2, 2, 2);
            this.bt_password.Name = "bt_password";
            this.bt_password.Size = new Size(234, 33);
            this.bt_password.TabIndex = 0;
            this.bt_password.Text = "Conferma";
            this.bt_password.UseVisualStyleBackColor = true;
            this.bt_password.Click += new EventHandler(this.bt_password_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Microsoft Sans Serif", 9.792F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new Point(32, 33);
            this.label1.Margin = new Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new Size(96, 17);
            this.label1.TabIndex = 1;
            this.label1.Text = "PASSWORD";
            // 
            // text_password
            // 
            this.text_password.Cursor = Cursors.Default;
            this.text_password.Font = new Font("Microsoft Sans Serif", 9.792F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.text_password.Location = new Point(142, 31);
            this.text_password.Margin = new Padding(2, 2, 2, 2);
            this.text_password.Name = "text_password";
            this.text_password.PasswordChar = '*';
            this.text_password.Size = new Size(128, 22);
            this.text_password.TabIndex = 2;
            // 
            // panel1
            // 
            this.panel1.Location = new Point(297, 114);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(19, 14);
            this.panel1.TabIndex = 3;
            this.panel1.MouseDoubleClick += new MouseEventHandler(this.panel1_MouseDoubleClick);
            // 
            // Password
            // 
            this.AcceptButton = this.bt_password;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(318, 130);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.text_password);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.bt_password);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new Padding(2, 2, 2, 2);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Password";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Password";
            this.TopMost = true;
            this.Load += new EventHandler(this.Password_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
