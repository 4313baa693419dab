namespace HashTray
{
    partial class Form1
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.calculateHashToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.compareFilesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.downloadValidateFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.textHashToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.settingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.autoStartOnWindowsStartToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.startMinimizedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.registrationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.str_lastaccessdate = new System.Windows.Forms.Label();
            this.str_modifieddate = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.txt_hash = new System.Windows.Forms.TextBox();
            this.menu_hash = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.selectAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripSeparator();
            this.compareHashToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripSeparator();
            this.saveHashToFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.label3 = new System.Windows.Forms.Label();
            this.combobox1 = new System.Windows.Forms.ComboBox();
            this.str_creationdate = new System.Windows.Forms.Label();
            this.str_filesize = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lbl_filename = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.btn_hashcopy = new System.Windows.Forms.Button();
            this.btn_openfile = new System.Windows.Forms.Button();
            this.btn_hashsave = new System.Windows.Forms.Button();
            this.btn_hashcomp = new System.Windows.Forms.Button();
            this.contextMenuStrip1.SuspendLayout();
            this.menu_hash.SuspendLayout();
            this.SuspendLayout();
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.calculateHashToolStripMenuItem,
            this.compareFilesToolStripMenuItem,
            this.downloadValidateFileToolStripMenuItem,
            this.textHashToolStripMenuItem,
            this.toolStripMenuItem1,
            this.settingsToolStripMenuItem,
            this.toolStripMenuItem2,
            this.registrationToolStripMenuItem,
            this.aboutToolStripMenuItem,
            this.toolStripMenuItem3,
            this.exitToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(191, 220);
            // 
            // calculateHashToolStripMenuItem
            // 
            this.calculateHashToolStripMenuItem.Enabled = false;
            this.calculateHashToolStripMenuItem.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.calculateHashToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("calculateHashToolStripMenuItem.Image")));
            this.calculateHashToolStripMenuItem.Name = "calculateHashToolStripMenuItem";
            this.calculateHashToolStripMenuItem.Size = new System.Drawing.Size(190, 22);
            this.calculateHashToolStripMenuItem.Text = "Calculate File Hash";
            this.calculateHashToolStripMenuItem.Click += new System.EventHandler(this.calculateHashToolStripMenuItem_Click);
            // 
            // compareFilesToolStripMenuItem
            // 
            this.compareFilesToolStripMenuItem.Enabled = false;
            this.compareFilesToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("compareFilesToolStripMenuItem.Image")));
            this.compareFilesToolStripMenuItem.Name = "compareFilesToolStripMenuItem";
            this.compareFilesToolStripMenuItem.Size = new System.Drawing.Size(190, 22);
            this.compareFilesToolStripMenuItem.Text = "Hash Multiple Files";
            this.compareFilesToolStripMenuItem.Click += new System.EventHandler(this.compareFilesToolStripMenuItem_Click);
            // 
            // downloadValidateFileToolStripMenuItem
            // 
            this.downloadValidateFileToolStripMenuItem.Enabled = false;
            this.downloadValidateFileToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("downloadValidateFileToolStripMenuItem.Image")));
            this.downloadValidateFileToolStripMenuItem.Name = "downloadValidateFileToolStripMenuItem";
            this.downloadValidateFileToolStripMenuItem.Size = new System.Drawing.Size(190, 22);
            this.downloadValidateFileToolStripMenuItem.Text = "Download && Verify";
            this.downloadValidateFileToolStripMenuItem.Click += new System.EventHandler(this.downloadValidateFileToolStripMenuItem_Click);
            // 
            // textHashToolStripMenuItem
            // 
            this.textHashToolStripMenuItem.Enabled = false;
            this.textHashToolStripMenuItem.Name = "textHashToolStripMenuItem";
            this.textHashToolStripMenuItem.Size = new System.Drawing.Size(190, 22);
            this.textHashToolStripMenuItem.Text = "Create Text Hash";
            this.textHashToolStripMenuItem.Visible = false;
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(187, 6);
            this.toolStripMenuItem1.Visible = false;
            // 
            // settingsToolStripMenuItem
            // 
            this.settingsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.autoStartOnWindowsStartToolStripMenuItem,
            this.startMinimizedToolStripMenuItem});
            this.settingsToolStripMenuItem.Enabled = false;
            this.settingsToolStripMenuItem.Name = "settingsToolStripMenuItem";
            this.settingsToolStripMenuItem.Size = new System.Drawing.Size(190, 22);
            this.settingsToolStripMenuItem.Text = "Settings";
            this.settingsToolStripMenuItem.Visible = false;
            this.settingsToolStripMenuItem.Click += new System.EventHandler(this.settingsToolStripMenuItem_Click);
            // 
            // autoStartOnWindowsStartToolStripMenuItem
            // 
            this.autoStartOnWindowsStartToolStripMenuItem.Checked = true;
            this.autoStartOnWindowsStartToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.autoStartOnWindowsStartToolStripMenuItem.Name = "autoStartOnWindowsStartToolStripMenuItem";
            this.autoStartOnWindowsStartToolStripMenuItem.Size = new System.Drawing.Size(157, 22);
            this.autoStartOnWindowsStartToolStripMenuItem.Text = "AutoStart";
            // 
            // startMinimizedToolStripMenuItem
            // 
            this.startMinimizedToolStripMenuItem.Checked = true;
            this.startMinimizedToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.startMinimizedToolStripMenuItem.Name = "startMinimizedToolStripMenuItem";
            this.startMinimizedToolStripMenuItem.Size = new System.Drawing.Size(157, 22);
            this.startMinimizedToolStripMenuItem.Text = "Start Minimized";
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(187, 6);
            // 
            // registrationToolStripMenuItem
            // 
            this.registrationToolStripMenuItem.Name = "registrationToolStripMenuItem";
            this.registrationToolStripMenuItem.Size = new System.Drawing.Size(190, 22);
            this.registrationToolStripMenuItem.Text = "Registration";
            this.registrationToolStripMenuItem.Visible = false;
            this.registrationToolStripMenuItem.Click += new System.EventHandler(this.registrationToolStripMenuItem_Click);
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(190, 22);
            this.aboutToolStripMenuItem.Text = "About";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(187, 6);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(190, 22);
            this.exitToolStripMenuItem.Text = "Exit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // notifyIcon1
            // 
            this.notifyIcon1.ContextMenuStrip = this.contextMenuStrip1;
            this.notifyIcon1.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIcon1.Icon")));
            this.notifyIcon1.Text = "HashTray";
            this.notifyIcon1.Visible = true;
            this.notifyIcon1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.notifyIcon1_MouseClick);
            // 
            // textBox1
            // 
            this.textBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox1.Location = new System.Drawing.Point(11, 11);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(233, 20);
            this.textBox1.TabIndex = 1;
            this.textBox1.TextChanged += new System.EventHandler(this.textBox1_TextChanged);
            // 
            // str_lastaccessdate
            // 
            this.str_lastaccessdate.Location = new System.Drawing.Point(74, 107);
            this.str_lastaccessdate.Name = "str_lastaccessdate";
            this.str_lastaccessdate.Size = new System.Drawing.Size(170, 13);
            this.str_lastaccessdate.TabIndex = 22;
            this.str_lastaccessdate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // str_modifieddate
            // 
            this.str_modifieddate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.str_modifieddate.Location = new System.Drawing.Point(79, 89);
            this.str_modifieddate.Name = "str_modifieddate";
            this.str_modifieddate.Size = new System.Drawing.Size(165, 13);
            this.str_modifieddate.TabIndex = 21;
            this.str_modifieddate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Location = new System.Drawing.Point(9, 107);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(57, 13);
            this.label5.TabIndex = 20;
            this.label5.Text = "Accessed:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Location = new System.Drawing.Point(9, 89);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(50, 13);
            this.label4.TabIndex = 19;
            this.label4.Text = "Modified:";
            // 
            // txt_hash
            // 
            this.txt_hash.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txt_hash.BackColor = System.Drawing.SystemColors.Window;
            this.txt_hash.ContextMenuStrip = this.menu_hash;
            this.txt_hash.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_hash.Location = new System.Drawing.Point(12, 156);
            this.txt_hash.Multiline = true;
            this.txt_hash.Name = "txt_hash";
            this.txt_hash.ReadOnly = true;
            this.txt_hash.Size = new System.Drawing.Size(232, 89);
            this.txt_hash.TabIndex = 18;
            // 
            // menu_hash
            // 
            this.menu_hash.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.selectAllToolStripMenuItem,
            this.copyToolStripMenuItem,
            this.toolStripMenuItem4,
            this.compareHashToolStripMenuItem,
            this.toolStripMenuItem5,
            this.saveHashToFileToolStripMenuItem});
            this.menu_hash.Name = "menu_hash";
            this.menu_hash.Size = new System.Drawing.Size(169, 104);
            // 
            // selectAllToolStripMenuItem
            // 
            this.selectAllToolStripMenuItem.Name = "selectAllToolStripMenuItem";
            this.selectAllToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.A)));
            this.selectAllToolStripMenuItem.Size = new System.Drawing.Size(168, 22);
            this.selectAllToolStripMenuItem.Text = "Select All";
            this.selectAllToolStripMenuItem.Click += new System.EventHandler(this.selectAllToolStripMenuItem_Click);
            // 
            // copyToolStripMenuItem
            // 
            this.copyToolStripMenuItem.Name = "copyToolStripMenuItem";
            this.copyToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C)));
            this.copyToolStripMenuItem.Size = new System.Drawing.Size(168, 22);
            this.copyToolStripMenuItem.Text = "Copy";
            this.copyToolStripMenuItem.Click += new System.EventHandler(this.button2_Click);
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(165, 6);
            // 
            // compareHashToolStripMenuItem
            // 
            this.compareHashToolStripMenuItem.Name = "compareHashToolStripMenuItem";
            this.compareHashToolStripMenuItem.Size = new System.Drawing.Size(168, 22);
            this.compareHashToolStripMenuItem.Text = "Compare Hash";
            this.compareHashToolStripMenuItem.Click += new System.EventHandler(this.btn_hashcomp_Click);
            // 
            // toolStripMenuItem5
            // 
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            this.toolStripMenuItem5.Size = new System.Drawing.Size(165, 6);
            // 
            // saveHashToFileToolStripMenuItem
            // 
            this.saveHashToFileToolStripMenuItem.Name = "saveHashToFileToolStripMenuItem";
            this.saveHashToFileToolStripMenuItem.Size = new System.Drawing.Size(168, 22);
            this.saveHashToFileToolStripMenuItem.Text = "Save Hash to File";
            this.saveHashToFileToolStripMenuItem.Click += new System.EventHandler(this.btn_hashsave_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Location = new System.Drawing.Point(9, 130);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 13);
            this.label3.TabIndex = 17;
            this.label3.Text = "Algorithm:";
            // 
            // combobox1
            // 
            this.combobox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combobox1.FormattingEnabled = true;
            this.combobox1.Items.AddRange(new object[] {
            "ADLER32",
            "CRC16",
            "CRC32",
            "CRC32-C",
            "CRC32-K",
            "FCS16",
            "FCS32",
            "MD5",
            "SHA1",
            "SHA256",
            "SHA384",
            "SHA512",
            "RIPEMD160",
            "TIGER"});
            this.combobox1.Location = new System.Drawing.Point(68, 127);
            this.combobox1.Name = "combobox1";
            this.combobox1.Size = new System.Drawing.Size(176, 21);
            this.combobox1.TabIndex = 16;
            this.combobox1.SelectionChangeCommitted += new System.EventHandler(this.comboBox1_SelectionChangeCommitted);
            // 
            // str_creationdate
            // 
            this.str_creationdate.Location = new System.Drawing.Point(90, 71);
            this.str_creationdate.Name = "str_creationdate";
            this.str_creationdate.Size = new System.Drawing.Size(154, 13);
            this.str_creationdate.TabIndex = 15;
            this.str_creationdate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // str_filesize
            // 
            this.str_filesize.Location = new System.Drawing.Point(64, 54);
            this.str_filesize.Name = "str_filesize";
            this.str_filesize.Size = new System.Drawing.Size(180, 13);
            this.str_filesize.TabIndex = 14;
            this.str_filesize.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Location = new System.Drawing.Point(9, 71);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(75, 13);
            this.label2.TabIndex = 13;
            this.label2.Text = "Creation Date:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(9, 54);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(49, 13);
            this.label1.TabIndex = 12;
            this.label1.Text = "File Size:";
            // 
            // lbl_filename
            // 
            this.lbl_filename.Location = new System.Drawing.Point(76, 38);
            this.lbl_filename.Name = "lbl_filename";
            this.lbl_filename.Size = new System.Drawing.Size(168, 13);
            this.lbl_filename.TabIndex = 24;
            this.lbl_filename.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.Location = new System.Drawing.Point(9, 38);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(57, 13);
            this.label7.TabIndex = 23;
            this.label7.Text = "File Name:";
            // 
            // btn_hashcopy
            // 
            this.btn_hashcopy.AccessibleDescription = "Copy Hash to ClipBoard";
            this.btn_hashcopy.AccessibleName = "Copy Hash";
            this.btn_hashcopy.Cursor = System.Windows.Forms.Cursors.Default;
            this.btn_hashcopy.Enabled = false;
            this.btn_hashcopy.FlatAppearance.BorderColor = System.Drawing.Color.DarkGray;
            this.btn_hashcopy.FlatAppearance.MouseDownBackColor = System.Drawing.Color.LightBlue;
            this.btn_hashcopy.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightSteelBlue;
            this.btn_hashcopy.Image = ((System.Drawing.Image)(resources.GetObject("btn_hashcopy.Image")));
            this.btn_hashcopy.Location = new System.Drawing.Point(251, 156);
            this.btn_hashcopy.Name = "btn_hashcopy";
            this.btn_hashcopy.Size = new System.Drawing.Size(26, 26);
            this.btn_hashcopy.TabIndex = 25;
            this.btn_hashcopy.UseVisualStyleBackColor = true;
            this.btn_hashcopy.Click += new System.EventHandler(this.button2_Click);
            // 
            // btn_openfile
            // 
            this.btn_openfile.AccessibleDescription = "Copy Hash to ClipBoard";
            this.btn_openfile.AccessibleName = "Copy Hash";
            this.btn_openfile.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_openfile.FlatAppearance.BorderColor = System.Drawing.Color.DarkGray;
            this.btn_openfile.FlatAppearance.MouseDownBackColor = System.Drawing.Color.LightBlue;
            this.btn_openfile.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightSteelBlue;
            this.btn_openfile.Image = ((System.Drawing.Image)(resources.GetObject("btn_openfile.Image")));
            this.btn_openfile.Location = new System.Drawing.Point(251, 8);
            this.btn_openfile.Name = "btn_openfile";
            this.btn_openfile.Size = new System.Drawing.Size(26, 26);
            this.btn_openfile.TabIndex = 27;
            this.btn_openfile.UseVisualStyleBackColor = true;
            this.btn_openfile.Click += new System.EventHandler(this.button1_Click);
            // 
            // btn_hashsave
            // 
            this.btn_hashsave.AccessibleDescription = "Copy Hash to ClipBoard";
            this.btn_hashsave.AccessibleName = "Copy Hash";
            this.btn_hashsave.Cursor = System.Windows.Forms.Cursors.Default;
            this.btn_hashsave.Enabled = false;
            this.btn_hashsave.FlatAppearance.BorderColor = System.Drawing.Color.DarkGray;
            this.btn_hashsave.FlatAppearance.MouseDownBackColor = System.Drawing.Color.LightBlue;
            this.btn_hashsave.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightSteelBlue;
            this.btn_hashsave.Image = ((System.Drawing.Image)(resources.GetObject("btn_hashsave.Image")));
            this.btn_hashsave.Location = new System.Drawing.Point(251, 188);
            this.btn_hashsave.Name = "btn_hashsave";
            this.btn_hashsave.Size = new System.Drawing.Size(26, 26);
            this.btn_hashsave.TabIndex = 28;
            this.btn_hashsave.UseVisualStyleBackColor = true;
            this.btn_hashsave.Click += new System.EventHandler(this.btn_hashsave_Click);
            // 
            // btn_hashcomp
            // 
            this.btn_hashcomp.AccessibleDescription = "Copy Hash to ClipBoard";
            this.btn_hashcomp.AccessibleName = "Copy Hash";
            this.btn_hashcomp.Cursor = System.Windows.Forms.Cursors.Default;
            this.btn_hashcomp.Enabled = false;
            this.btn_hashcomp.FlatAppearance.BorderColor = System.Drawing.Color.DarkGray;
            this.btn_hashcomp.FlatAppearance.MouseDownBackColor = System.Drawing.Color.LightBlue;
            this.btn_hashcomp.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightSteelBlue;
            this.btn_hashcomp.Image = ((System.Drawing.Image)(resources.GetObject("btn_hashcomp.Image")));
            this.btn_hashcomp.Location = new System.Drawing.Point(251, 220);
            this.btn_hashcomp.Name = "btn_hashcomp";
            this.btn_hashcomp.Size = new System.Drawing.Size(26, 26);
            this.btn_hashcomp.TabIndex = 29;
            this.btn_hashcomp.UseVisualStyleBackColor = true;
            this.btn_hashcomp.Click += new System.EventHandler(this.comboBox1_SelectionChangeCommitted);
            // 
            // Form1
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(282, 253);
            this.Controls.Add(this.btn_hashcomp);
            this.Controls.Add(this.btn_hashsave);
            this.Controls.Add(this.btn_openfile);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.txt_hash);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.btn_hashcopy);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.lbl_filename);
            this.Controls.Add(this.combobox1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.str_creationdate);
            this.Controls.Add(this.str_modifieddate);
            this.Controls.Add(this.str_filesize);
            this.Controls.Add(this.str_lastaccessdate);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(600, 350);
            this.Name = "Form1";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "HashTray";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.Activated += new System.EventHandler(this.Form1_Activated);
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.Form1_DragDrop);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.Resize += new System.EventHandler(this.Form1_Resize);
            this.DragOver += new System.Windows.Forms.DragEventHandler(this.Form1_DragOver);
            this.contextMenuStrip1.ResumeLayout(false);
            this.menu_hash.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem calculateHashToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem compareFilesToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.NotifyIcon notifyIcon1;
        private System.Windows.Forms.Label str_lastaccessdate;
        private System.Windows.Forms.Label str_modifieddate;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox combobox1;
        private System.Windows.Forms.Label str_creationdate;
        private System.Windows.Forms.Label str_filesize;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ToolStripMenuItem downloadValidateFileToolStripMenuItem;
        public System.Windows.Forms.TextBox textBox1;
        public System.Windows.Forms.TextBox txt_hash;
        private System.Windows.Forms.Label lbl_filename;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ToolStripMenuItem registrationToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem textHashToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem settingsToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
        private System.Windows.Forms.Button btn_hashcopy;
        private System.Windows.Forms.ContextMenuStrip menu_hash;
        private System.Windows.Forms.ToolStripMenuItem selectAllToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem copyToolStripMenuItem;
        private System.Windows.Forms.Button btn_openfile;
        private System.Windows.Forms.Button btn_hashsave;
        private System.Windows.Forms.Button btn_hashcomp;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem4;
        private System.Windows.Forms.ToolStripMenuItem compareHashToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem5;
        private System.Windows.Forms.ToolStripMenuItem saveHashToFileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem autoStartOnWindowsStartToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem startMinimizedToolStripMenuItem;
    }
}
