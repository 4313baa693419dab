/*
 * Downloads a file on a background thread, hashes it with the algorithm chosen in comboBox1 and
 * shows the result in lbl_status. The click handler picks the save path, start_download disables
 * the button and starts the worker, and the worker reports every outcome through update_status.
 * That method marshals onto the UI thread, sets the text and colour, and re-enables the button. No
 * other state is shared between the threads.
 */
using System;
using System.Drawing;
using System.Net;
using System.Threading;
using System.Windows.Forms;

using htcore;

namespace HashTray
{
    /// <summary>
    /// download and verify gui: downloads a file, hashes it and compares the hash with the one
    /// expected.
    /// </summary>
    public class dlg_dlvf : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txt_url;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txt_hash;
        private System.Windows.Forms.Label label3;
        /// <summary>
        /// Public with no items added here; when it is left empty, generate_hash gets "" and
        /// returns "*error*".
        /// </summary>
        public System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.Button btn_download;
        private System.Windows.Forms.Label lbl_status;

        public dlg_dlvf()
        {
            InitializeComponent();
        }

        private void btn_download_Click(object sender, EventArgs e)
        {
            // A blank or all-space address is refused before any dialog opens.
            if (txt_url.Text.Trim() == "")
            {
                MessageBox.Show("Please enter the address of the file to download.", "Download & Verify", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Title = "Save Download as";
            sfd.Filter = "All Files (.*)|*";
            string url = txt_url.Text.Trim();
            sfd.FileName = url.Substring(url.LastIndexOf('/') + 1);
            if (sfd.ShowDialog() == DialogResult.OK)
                start_download(url, sfd.FileName);
        }

        private void start_download(string url, string filename)
        {
            // The button stays disabled until update_status runs, so only one download can be in
            // progress from this window.
            btn_download.Enabled = false;
            lbl_status.ForeColor = Color.Navy;
            lbl_status.Text = "downloading...";

            // The worker gets address, file name, algorithm and expected hash, read here on the
            // UI thread, so it never touches a control.
            Thread newthread = new Thread(new ParameterizedThreadStart(download_and_hash));
            // A background thread does not keep the process alive when the windows close
            // mid-download.
            newthread.IsBackground = true;
            newthread.Start(new string[] { url, filename, comboBox1.Text, txt_hash.Text });
        }

        private void download_and_hash(object vals)
        {
            string[] valsarr = (string[])vals;
            try
            {
                using (WebClient client = new WebClient())
                    client.DownloadFile(valsarr[0], valsarr[1]);
            }
            catch (Exception ex)
            {
                // A failed download skips hashing. Going through update_status still re-enables
                // the button.
                update_status("download failed: " + ex.Message, Color.Red);
                return;
            }

            hashwrap hw = new hashwrap();
            // An unreadable file gives "*error*", which is then shown or compared like any other
            // hash.
            string hash = hw.generate_hash(valsarr[1], valsarr[2]);
            // Spaces are stripped and the comparison ignores case, so "AB CD" matches the
            // lowercase "abcd" that hashwrap returns.
            string expected = valsarr[3].Replace(" ", "");
            if (expected == "")
                update_status(valsarr[2] + ": " + hash, Color.Black);
            else if (String.Compare(expected, hash, StringComparison.OrdinalIgnoreCase) == 0)
                update_status(valsarr[2] + ": " + hash + "\nThe hash matches.", Color.Green);
            else
                update_status(valsarr[2] + ": " + hash + "\nThe hash does not match.", Color.Red);
        }

        private delegate void update_statusDelegate(string text, Color color);
        private void update_status(string text, Color color)
        {
            // Called from the download thread, so it reposts itself to the UI thread.
            if (this.InvokeRequired)
            {
                // BeginInvoke queues the call and returns at once, so the worker does not wait for
                // the UI.
                this.BeginInvoke(new update_statusDelegate(update_status), new object[] { text, color });
                return;
            }
            lbl_status.ForeColor = color;
            lbl_status.Text = text;
            btn_download.Enabled = true;
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is never created by InitializeComponent, so this branch does not run.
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
            this.txt_url = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txt_hash = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.btn_download = new System.Windows.Forms.Button();
            this.lbl_status = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(32, 13);
            this.label1.Text = "URL:";
            // 
            // txt_url
            // 
            this.txt_url.Location = new System.Drawing.Point(100, 12);
            this.txt_url.Name = "txt_url";
            this.txt_url.Size = new System.Drawing.Size(300, 20);
            this.txt_url.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 41);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(82, 13);
            this.label2.Text = "Expected hash:";
            // 
            // txt_hash
            // 
            this.txt_hash.Font = new System.Drawing.Font("Courier New", 8.25F);
            this.txt_hash.Location = new System.Drawing.Point(100, 38);
            this.txt_hash.Name = "txt_hash";
            this.txt_hash.Size = new System.Drawing.Size(300, 20);
            this.txt_hash.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 67);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 13);
            this.label3.Text = "Algorithm:";
            // 
            // comboBox1
            // 
            this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox1.Location = new System.Drawing.Point(100, 64);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(140, 21);
            this.comboBox1.TabIndex = 2;
            // 
            // btn_download
            // 
            this.btn_download.Location = new System.Drawing.Point(325, 62);
            this.btn_download.Name = "btn_download";
            this.btn_download.Size = new System.Drawing.Size(75, 23);
            this.btn_download.TabIndex = 3;
            this.btn_download.Text = "Download";
            this.btn_download.Click += new System.EventHandler(this.btn_download_Click);
            // 
            // lbl_status
            // 
            this.lbl_status.Font = new System.Drawing.Font("Courier New", 8.25F);
            this.lbl_status.Location = new System.Drawing.Point(12, 96);
            this.lbl_status.Name = "lbl_status";
            this.lbl_status.Size = new System.Drawing.Size(388, 60);
            // 
            // dlg_dlvf
            // 
            this.AcceptButton = this.btn_download;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(412, 165);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txt_url);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txt_hash);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.comboBox1);
            this.Controls.Add(this.btn_download);
            this.Controls.Add(this.lbl_status);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "dlg_dlvf";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "HashTray - Download & Verify";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
