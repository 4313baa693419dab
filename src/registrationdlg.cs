/*
 * Collects a licence e-mail and password and sends either a register or a trial request. Both
 * buttons end in show_answer, which passes the request word and the two text fields to a new
 * licenseserver and shows the returned text in a message box. Register first insists that both
 * fields are non-empty, while the trial button sends them as they stand, even when empty. A link
 * label opens a web page, and Close or Esc dismisses the dialog.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace hashtray
{
    /// <summary>
    /// registration gui: registers a licence with its e-mail and password, or asks for a 30-day
    /// trial; both requests go to the licence server.
    /// </summary>
    public class registrationdlg : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        /// <summary>
        /// Public so that callers, such as the tests, can fill the fields before clicking a button.
        /// </summary>
        public System.Windows.Forms.TextBox reg_email;
        public System.Windows.Forms.TextBox reg_pass;
        private System.Windows.Forms.Button btn_register;
        public System.Windows.Forms.Label label4;
        public System.Windows.Forms.Label label5;
        public System.Windows.Forms.Label label9;
        public System.Windows.Forms.Button button1;
        public System.Windows.Forms.LinkLabel linkLabel1;
        /// <summary>
        /// Set as the form's CancelButton with DialogResult Cancel, so Esc closes the dialog the
        /// same way a click does.
        /// </summary>
        private System.Windows.Forms.Button btn_close;

        public registrationdlg()
        {
            InitializeComponent();
        }

        private void btn_register_Click(object sender, EventArgs e)
        {
            // Only exactly empty strings are caught here, so a field holding only spaces passes on
            // to the server.
            if (reg_email.Text == "" || reg_pass.Text == "")
            {
                MessageBox.Show("Please enter the e-mail address and the password of your licence.", "Registration", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            show_answer("register");
        }

        private void button1_Click(object sender, EventArgs e)
        {
            show_answer("trial");
        }

        /// <summary>
        /// Builds a fresh licenseserver for each request, so nothing is kept between clicks. The
        /// answer text is shown as it is, and nothing in this dialog writes a licence.
        /// </summary>
        private void show_answer(string request)
        {
            licenseserver server = new licenseserver();
            string answer = server.send_request(request, reg_email.Text, reg_pass.Text);
            MessageBox.Show(answer, "Registration", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                Process.Start("http://www.fenrizo.example");
            }
            catch (Exception)
            {
            }
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.reg_email = new System.Windows.Forms.TextBox();
            this.reg_pass = new System.Windows.Forms.TextBox();
            this.btn_register = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.btn_close = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.label1.Location = new System.Drawing.Point(12, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(140, 13);
            this.label1.Text = "Register your licence";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 38);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(38, 13);
            this.label2.Text = "E-mail:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 64);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(56, 13);
            this.label3.Text = "Password:";
            // 
            // reg_email
            // 
            this.reg_email.Location = new System.Drawing.Point(80, 35);
            this.reg_email.Name = "reg_email";
            this.reg_email.Size = new System.Drawing.Size(220, 20);
            this.reg_email.TabIndex = 1;
            // 
            // reg_pass
            // 
            this.reg_pass.Location = new System.Drawing.Point(80, 61);
            this.reg_pass.Name = "reg_pass";
            this.reg_pass.Size = new System.Drawing.Size(220, 20);
            this.reg_pass.TabIndex = 2;
            this.reg_pass.UseSystemPasswordChar = true;
            // 
            // btn_register
            // 
            this.btn_register.Location = new System.Drawing.Point(225, 87);
            this.btn_register.Name = "btn_register";
            this.btn_register.Size = new System.Drawing.Size(75, 23);
            this.btn_register.TabIndex = 3;
            this.btn_register.Text = "Register";
            this.btn_register.Click += new System.EventHandler(this.btn_register_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.label4.Location = new System.Drawing.Point(12, 124);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(120, 13);
            this.label4.Text = "Try it for 30 days";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 144);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(280, 13);
            this.label5.Text = "Start a free trial with every feature of HashTray.";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(12, 160);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(280, 13);
            this.label9.Text = "After 30 days a licence is needed to go on.";
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(225, 180);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 4;
            this.button1.Text = "Start Trial";
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // linkLabel1
            // 
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.Location = new System.Drawing.Point(12, 218);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(110, 13);
            this.linkLabel1.TabIndex = 5;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "www.fenrizo.example";
            this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // btn_close
            // 
            this.btn_close.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_close.Location = new System.Drawing.Point(225, 213);
            this.btn_close.Name = "btn_close";
            this.btn_close.Size = new System.Drawing.Size(75, 23);
            this.btn_close.TabIndex = 6;
            this.btn_close.Text = "Close";
            // 
            // registrationdlg
            // 
            this.AcceptButton = this.btn_register;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btn_close;
            this.ClientSize = new System.Drawing.Size(312, 248);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.reg_email);
            this.Controls.Add(this.reg_pass);
            this.Controls.Add(this.btn_register);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.linkLabel1);
            this.Controls.Add(this.btn_close);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "registrationdlg";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "HashTray - Registration";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
