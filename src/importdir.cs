/*
 * Collects a folder, an optional extension filter and a subfolder choice for the multi hash
 * window, all exposed as public controls. OK and Cancel close it through their DialogResult
 * values. On closing, anything but OK clears the folder box, so an empty folder means nothing to
 * import.
 */
using System;
using System.Windows.Forms;

namespace HashTray
{
    /// <summary>
    /// import directory gui: the folder to import into the multi hash window, an optional
    /// extension filter and whether subfolders are included.
    /// </summary>
    public class importdir : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.TextBox edit_location;
        private System.Windows.Forms.Button btn_browse;
        /// <summary>
        /// Both radio buttons share the form as container, so exactly one is checked, and
        /// radio_import_filter alone tells which.
        /// </summary>
        private System.Windows.Forms.RadioButton radio_import_all;
        public System.Windows.Forms.RadioButton radio_import_filter;
        public System.Windows.Forms.TextBox edt_customfilter;
        public System.Windows.Forms.CheckBox chk_recursive;
        private System.Windows.Forms.Button btn_ok;
        private System.Windows.Forms.Button btn_cancel;

        public importdir()
        {
            InitializeComponent();
        }

        private void btn_browse_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog fbd = new FolderBrowserDialog();
            // The browser opens at whatever folder is already typed in.
            fbd.SelectedPath = edit_location.Text;
            if (fbd.ShowDialog() == DialogResult.OK)
                edit_location.Text = fbd.SelectedPath;
        }

        private void importdir_FormClosing(object sender, FormClosingEventArgs e)
        {
            // compare imports only when edit_location holds a folder, so anything but OK empties it.
            if (this.DialogResult != DialogResult.OK)
                edit_location.Text = "";
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components stays null here, so only base.Dispose runs.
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
            this.edit_location = new System.Windows.Forms.TextBox();
            this.btn_browse = new System.Windows.Forms.Button();
            this.radio_import_all = new System.Windows.Forms.RadioButton();
            this.radio_import_filter = new System.Windows.Forms.RadioButton();
            this.edt_customfilter = new System.Windows.Forms.TextBox();
            this.chk_recursive = new System.Windows.Forms.CheckBox();
            this.btn_ok = new System.Windows.Forms.Button();
            this.btn_cancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(39, 13);
            this.label1.Text = "Folder:";
            // 
            // edit_location
            // 
            this.edit_location.Location = new System.Drawing.Point(60, 12);
            this.edit_location.Name = "edit_location";
            this.edit_location.Size = new System.Drawing.Size(268, 20);
            this.edit_location.TabIndex = 0;
            // 
            // btn_browse
            // 
            this.btn_browse.Location = new System.Drawing.Point(334, 10);
            this.btn_browse.Name = "btn_browse";
            this.btn_browse.Size = new System.Drawing.Size(26, 23);
            this.btn_browse.TabIndex = 1;
            this.btn_browse.Text = "...";
            this.btn_browse.Click += new System.EventHandler(this.btn_browse_Click);
            // 
            // radio_import_all
            // 
            this.radio_import_all.AutoSize = true;
            this.radio_import_all.Checked = true;
            this.radio_import_all.Location = new System.Drawing.Point(12, 44);
            this.radio_import_all.Name = "radio_import_all";
            this.radio_import_all.Size = new System.Drawing.Size(60, 17);
            this.radio_import_all.TabIndex = 2;
            this.radio_import_all.TabStop = true;
            this.radio_import_all.Text = "All files";
            // 
            // radio_import_filter
            // 
            this.radio_import_filter.AutoSize = true;
            this.radio_import_filter.Location = new System.Drawing.Point(12, 68);
            this.radio_import_filter.Name = "radio_import_filter";
            this.radio_import_filter.Size = new System.Drawing.Size(140, 17);
            this.radio_import_filter.TabIndex = 3;
            this.radio_import_filter.Text = "Only these extensions:";
            // 
            // edt_customfilter
            // 
            this.edt_customfilter.Location = new System.Drawing.Point(160, 67);
            this.edt_customfilter.Name = "edt_customfilter";
            this.edt_customfilter.Size = new System.Drawing.Size(200, 20);
            this.edt_customfilter.TabIndex = 4;
            // 
            // chk_recursive
            // 
            this.chk_recursive.AutoSize = true;
            this.chk_recursive.Location = new System.Drawing.Point(12, 96);
            this.chk_recursive.Name = "chk_recursive";
            this.chk_recursive.Size = new System.Drawing.Size(120, 17);
            this.chk_recursive.TabIndex = 5;
            this.chk_recursive.Text = "Include subfolders";
            // 
            // btn_ok
            // 
            this.btn_ok.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btn_ok.Location = new System.Drawing.Point(204, 124);
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.Size = new System.Drawing.Size(75, 23);
            this.btn_ok.TabIndex = 6;
            this.btn_ok.Text = "OK";
            // 
            // btn_cancel
            // 
            this.btn_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_cancel.Location = new System.Drawing.Point(285, 124);
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.Size = new System.Drawing.Size(75, 23);
            this.btn_cancel.TabIndex = 7;
            this.btn_cancel.Text = "Cancel";
            // 
            // importdir
            // 
            this.AcceptButton = this.btn_ok;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btn_cancel;
            this.ClientSize = new System.Drawing.Size(372, 159);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.edit_location);
            this.Controls.Add(this.btn_browse);
            this.Controls.Add(this.radio_import_all);
            this.Controls.Add(this.radio_import_filter);
            this.Controls.Add(this.edt_customfilter);
            this.Controls.Add(this.chk_recursive);
            this.Controls.Add(this.btn_ok);
            this.Controls.Add(this.btn_cancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "importdir";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "HashTray - Import Directory";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.importdir_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
