/*
 * Shows the program name in bold, and three public labels, label2, reglabel and regname, which get
 * no text here and so start at zero width until their Text is set, since AutoSize is on. The OK
 * button, also the AcceptButton, closes the dialog.
 */
using System;
using System.Windows.Forms;

namespace hashtray
{
    /// <summary>
    /// about gui: the program's name, its version and who it is registered to.
    /// </summary>
    public class about : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Public so their text can be set from outside; they sit at fixed rows under the title.
        /// </summary>
        public System.Windows.Forms.Label label2;
        public System.Windows.Forms.Label reglabel;
        public System.Windows.Forms.Label regname;
        private System.Windows.Forms.Button btn_ok;

        public about()
        {
            InitializeComponent();
        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            Close();
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never creates components, so it stays null and only base.Dispose
            // runs.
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
            this.reglabel = new System.Windows.Forms.Label();
            this.regname = new System.Windows.Forms.Label();
            this.btn_ok = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.label1.Location = new System.Drawing.Point(12, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(85, 19);
            this.label1.Text = "HashTray";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(14, 38);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(0, 13);
            // 
            // reglabel
            // 
            this.reglabel.AutoSize = true;
            this.reglabel.Location = new System.Drawing.Point(14, 58);
            this.reglabel.Name = "reglabel";
            this.reglabel.Size = new System.Drawing.Size(0, 13);
            // 
            // regname
            // 
            this.regname.AutoSize = true;
            this.regname.Location = new System.Drawing.Point(14, 76);
            this.regname.Name = "regname";
            this.regname.Size = new System.Drawing.Size(0, 13);
            // 
            // btn_ok
            // 
            this.btn_ok.Location = new System.Drawing.Point(177, 100);
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.Size = new System.Drawing.Size(75, 23);
            this.btn_ok.TabIndex = 0;
            this.btn_ok.Text = "OK";
            this.btn_ok.Click += new System.EventHandler(this.btn_ok_Click);
            // 
            // about
            // 
            this.AcceptButton = this.btn_ok;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(264, 135);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.reglabel);
            this.Controls.Add(this.regname);
            this.Controls.Add(this.btn_ok);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "about";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "About HashTray";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
