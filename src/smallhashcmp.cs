/*
 * Compares two pasted hashes as they are typed. Both text boxes share one TextChanged handler,
 * which trims both values, compares them ordinally while ignoring case, and sets the result
 * label's text and color.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace HashTray
{
    /// <summary>
    /// compare hash gui: says whether two hashes are the same, ignoring surrounding white space
    /// and letter case.
    /// </summary>
    public class smallhashcmp : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txt_hash1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txt_hash2;
        private System.Windows.Forms.Label lbl_result;
        private System.Windows.Forms.Button btn_close;

        public smallhashcmp()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs on every edit of either box, and the label is blanked while either side is empty
        /// after trimming. For example, " ABCDEF " and "abcdef" match after Trim and case folding,
        /// but "ab cd" and "abcd" do not, because inner spaces are kept.
        /// </summary>
        private void txt_hash_TextChanged(object sender, EventArgs e)
        {
            string hash1 = txt_hash1.Text.Trim();
            string hash2 = txt_hash2.Text.Trim();
            if (hash1 == "" || hash2 == "")
                lbl_result.Text = "";
            else if (String.Compare(hash1, hash2, StringComparison.OrdinalIgnoreCase) == 0)
            {
                // Each branch sets the color itself because the label keeps whichever color was
                // set last.
                lbl_result.ForeColor = Color.Green;
                lbl_result.Text = "The hashes match.";
            }
            else
            {
                lbl_result.ForeColor = Color.Red;
                lbl_result.Text = "The hashes do not match.";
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
            this.txt_hash1 = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txt_hash2 = new System.Windows.Forms.TextBox();
            this.lbl_result = new System.Windows.Forms.Label();
            this.btn_close = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(44, 13);
            this.label1.Text = "Hash 1:";
            // 
            // txt_hash1
            // 
            this.txt_hash1.Font = new System.Drawing.Font("Courier New", 8.25F);
            this.txt_hash1.Location = new System.Drawing.Point(12, 28);
            this.txt_hash1.Name = "txt_hash1";
            this.txt_hash1.Size = new System.Drawing.Size(360, 20);
            this.txt_hash1.TabIndex = 0;
            this.txt_hash1.TextChanged += new System.EventHandler(this.txt_hash_TextChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 56);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(44, 13);
            this.label2.Text = "Hash 2:";
            // 
            // txt_hash2
            // 
            this.txt_hash2.Font = new System.Drawing.Font("Courier New", 8.25F);
            this.txt_hash2.Location = new System.Drawing.Point(12, 72);
            this.txt_hash2.Name = "txt_hash2";
            this.txt_hash2.Size = new System.Drawing.Size(360, 20);
            this.txt_hash2.TabIndex = 1;
            this.txt_hash2.TextChanged += new System.EventHandler(this.txt_hash_TextChanged);
            // 
            // lbl_result
            // 
            this.lbl_result.AutoSize = true;
            this.lbl_result.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lbl_result.Location = new System.Drawing.Point(12, 106);
            this.lbl_result.Name = "lbl_result";
            this.lbl_result.Size = new System.Drawing.Size(0, 13);
            // 
            // btn_close
            // 
            this.btn_close.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_close.Location = new System.Drawing.Point(297, 101);
            this.btn_close.Name = "btn_close";
            this.btn_close.Size = new System.Drawing.Size(75, 23);
            this.btn_close.TabIndex = 2;
            this.btn_close.Text = "Close";
            // 
            // smallhashcmp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btn_close;
            this.ClientSize = new System.Drawing.Size(384, 136);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txt_hash1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txt_hash2);
            this.Controls.Add(this.lbl_result);
            this.Controls.Add(this.btn_close);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "smallhashcmp";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "HashTray - Compare Hash";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
