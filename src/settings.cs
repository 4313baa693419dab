/*
 * Edits two start-up preferences and writes them to the current user's registry when OK is
 * clicked. The algorithm choice goes under the program's own key as two values, and autostart is
 * added to or removed from the Run key. Cancel closes without writing anything. The combo box is
 * enabled only while the always-use radio is checked.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;

namespace HashTray
{
    /// <summary>
    /// settings gui: the algorithm the main window starts with, and autostart. Form1 reads the
    /// values at its next start.
    /// </summary>
    public class settings : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components = null;
        public System.Windows.Forms.RadioButton rd_alwaysuse;
        public System.Windows.Forms.ComboBox comboBox1;
        public System.Windows.Forms.RadioButton rd_remberlastused;
        /// <summary>
        /// Checked by default in the designer, so clicking OK without touching it registers
        /// autostart.
        /// </summary>
        public System.Windows.Forms.CheckBox chk_autostart;
        private System.Windows.Forms.Button btn_ok;
        private System.Windows.Forms.Button btn_cancel;

        public settings()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Wired to the CheckedChanged event of both radios, so switching either one keeps the
        /// combo box in step.
        /// </summary>
        private void rd_alwaysuse_CheckedChanged(object sender, EventArgs e)
        {
            comboBox1.Enabled = rd_alwaysuse.Checked;
        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            try
            {
                RegistryKey software_key = Microsoft.Win32.Registry.CurrentUser.CreateSubKey("Software\\FenriZo\\HashTray\\");
                // Stored as the string "True" or "False", not as a number. The default algorithm
                // on the next line is written whichever radio is checked.
                software_key.SetValue("uselastalgorithm", rd_remberlastused.Checked.ToString());
                software_key.SetValue("defaultalgorithm", comboBox1.Text);
                software_key.Close();

                RegistryKey run_key = Microsoft.Win32.Registry.CurrentUser.CreateSubKey("Software\\Microsoft\\Windows\\CurrentVersion\\Run\\");
                // The executable's path becomes the autostart command. Passing false to
                // DeleteValue lets unchecking work when no entry exists.
                if (chk_autostart.Checked)
                    run_key.SetValue("HashTray", Application.ExecutablePath);
                else
                    run_key.DeleteValue("HashTray", false);
                run_key.Close();
            }
            catch (Exception)
            {
            }
            // Reached whether or not the registry writes succeeded, because any exception above is
            // caught.
            Close();
        }

        private void btn_cancel_Click(object sender, EventArgs e)
        {
            Close();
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
            this.rd_alwaysuse = new System.Windows.Forms.RadioButton();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.rd_remberlastused = new System.Windows.Forms.RadioButton();
            this.chk_autostart = new System.Windows.Forms.CheckBox();
            this.btn_ok = new System.Windows.Forms.Button();
            this.btn_cancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // rd_alwaysuse
            // 
            this.rd_alwaysuse.AutoSize = true;
            this.rd_alwaysuse.Location = new System.Drawing.Point(12, 14);
            this.rd_alwaysuse.Name = "rd_alwaysuse";
            this.rd_alwaysuse.Size = new System.Drawing.Size(80, 17);
            this.rd_alwaysuse.TabIndex = 0;
            this.rd_alwaysuse.Text = "Always use:";
            this.rd_alwaysuse.CheckedChanged += new System.EventHandler(this.rd_alwaysuse_CheckedChanged);
            // 
            // comboBox1
            // 
            this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox1.Location = new System.Drawing.Point(110, 12);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(140, 21);
            this.comboBox1.TabIndex = 1;
            // 
            // rd_remberlastused
            // 
            this.rd_remberlastused.AutoSize = true;
            this.rd_remberlastused.Location = new System.Drawing.Point(12, 40);
            this.rd_remberlastused.Name = "rd_remberlastused";
            this.rd_remberlastused.Size = new System.Drawing.Size(190, 17);
            this.rd_remberlastused.TabIndex = 2;
            this.rd_remberlastused.Text = "Remember the last used algorithm";
            this.rd_remberlastused.CheckedChanged += new System.EventHandler(this.rd_alwaysuse_CheckedChanged);
            // 
            // chk_autostart
            // 
            this.chk_autostart.AutoSize = true;
            this.chk_autostart.Checked = true;
            this.chk_autostart.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chk_autostart.Location = new System.Drawing.Point(12, 72);
            this.chk_autostart.Name = "chk_autostart";
            this.chk_autostart.Size = new System.Drawing.Size(170, 17);
            this.chk_autostart.TabIndex = 3;
            this.chk_autostart.Text = "Start HashTray with Windows";
            // 
            // btn_ok
            // 
            this.btn_ok.Location = new System.Drawing.Point(94, 104);
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.Size = new System.Drawing.Size(75, 23);
            this.btn_ok.TabIndex = 4;
            this.btn_ok.Text = "OK";
            this.btn_ok.Click += new System.EventHandler(this.btn_ok_Click);
            // 
            // btn_cancel
            // 
            this.btn_cancel.Location = new System.Drawing.Point(175, 104);
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.Size = new System.Drawing.Size(75, 23);
            this.btn_cancel.TabIndex = 5;
            this.btn_cancel.Text = "Cancel";
            this.btn_cancel.Click += new System.EventHandler(this.btn_cancel_Click);
            // 
            // settings
            // 
            this.AcceptButton = this.btn_ok;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btn_cancel;
            this.ClientSize = new System.Drawing.Size(262, 139);
            this.Controls.Add(this.rd_alwaysuse);
            this.Controls.Add(this.comboBox1);
            this.Controls.Add(this.rd_remberlastused);
            this.Controls.Add(this.chk_autostart);
            this.Controls.Add(this.btn_ok);
            this.Controls.Add(this.btn_cancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "settings";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "HashTray - Settings";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
