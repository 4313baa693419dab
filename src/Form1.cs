/*
 * Main tray window of a file-hashing tool. On the first construction it reads and checks a license
 * file, then the window lives behind the tray icon and is shown or hidden from it. A file picked
 * in the dialog, dropped on the form, or re-selected through the algorithm box goes through
 * read_file. read_file fills the size and date labels, disables controls and starts a worker
 * thread running create_hash; update_hash_form then marshals the result back and re-enables the
 * controls. Settings sit in one HKCU key: they are read on Load and written only when the window
 * really closes, while other close requests just hide it.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Threading;
using System.Collections;
using System.Security.Cryptography;
using Microsoft.Win32;

namespace HashTray
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Shown as the version line of the About window.
        /// </summary>
        private string appversion = "1.2.0";
        private string appname = "HashTray";

        /// <summary>
        /// Filled by read_license_info from the license lines; cleared again when the checksum does
        /// not match. A null reg_key makes Form1_Load disable the three feature items in the tray
        /// menu.
        /// </summary>
        private string reg_name = null;
        private string reg_key = null;
        private string reg_expiredate = null;
        private string reg_iu = null;
        private string reg_type = null;
        private string reg_hash = null;
        /// <summary>
        /// Passed to htcore.encoder.read_data_file as the key for reading license.dat.
        /// </summary>
        private string lic_file_key = "LICENSE_FILE_KEY_PLACEHOLDER";

        /// <summary>
        /// Read as strings by read_settings_from_registry. Form1_Load places the window only when
        /// both are non-null, parsing them with Convert.ToInt16.
        /// </summary>
        private string formposx = null;
        private string formposy = null;

        /// <summary>
        /// Set from the "lastalgorithm" value, which is saved from combobox1.Text on a real close.
        /// It is the second choice in get_default_algorithm and preselects the algorithm in the
        /// helper windows.
        /// </summary>
        private string lastalgorithm = null;

        /// <summary>
        /// Supplies the algorithm list (hash_types) and the string hash used by the license
        /// checksum.
        /// </summary>
        private htcore.basefunk basefunction = new htcore.basefunk();

        /// <summary>
        /// Non-null only when the registry holds uselastalgorithm = "False". It then wins over
        /// lastalgorithm.
        /// </summary>
        private string defaultalgorithm = null;

        /// <summary>
        /// Compared with "1" in the constructor; null or "" from read_regkey also counts as not
        /// shown.
        /// </summary>
        private string show_startupballon = "1";
        private string show_onstart = "1";

        /// <summary>
        /// Replaced in Form1_Load by basefunction.hash_types; 14 is only the initial capacity.
        /// </summary>
        ArrayList alglist = new ArrayList(14);

        private string[] args;
        private System.Threading.ParameterizedThreadStart hashthreadstart;
        // The argument of the newest hashing thread; only its result is shown.
        private volatile object hashjob;

        /// <summary>
        /// While false, FormClosing cancels the close and hides the window instead; Exit or a
        /// Windows shutdown sets it.
        /// </summary>
        bool canclose = false;

        /// <summary>
        /// Only the first instance (Program.firstcreate) starts minimized and runs the license
        /// check, before InitializeComponent, so the license dialogs or ExitThread can happen
        /// before any control exists.
        /// </summary>
        public Form1()
        {
            if (Program.firstcreate == true)
            { this.WindowState = FormWindowState.Minimized;
              Program.firstcreate = false;
              read_license_info(); }

            // Keeps the window off the taskbar, leaving the tray icon as its only handle.
            this.ShowInTaskbar = false;
            InitializeComponent();

            // The welcome balloon shows once per user; after that the stored "1" suppresses it.
            show_startupballon = read_regkey("start_balloon_shown");
            if (show_startupballon != "1")
            {
                notifyIcon1.BalloonTipText = "Right click on the icon for options";
                notifyIcon1.BalloonTipTitle = "Welcome to HashTray";
                notifyIcon1.BalloonTipIcon = ToolTipIcon.Info;
                notifyIcon1.ShowBalloonTip(5);

                show_startupballon = "0";
                write_regkey("start_balloon_shown", "1");
            }

        }

        #region Menu operations
        /// <summary>
        /// canclose must be set before Close, or FormClosing would cancel and hide rather than save
        /// settings and close.
        /// </summary>
        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {

            canclose = true;
            Close();

        }
        #endregion

        private void textBox1_TextChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Minimized state serves as the hidden marker: restoring to Normal, activating and showing
        /// brings the window back, and hiding then minimizing puts it away. Used by the tray click,
        /// the Calculate menu item and a cancelled close.
        /// </summary>
        public void toggle_minimize()
        {
            if (WindowState == FormWindowState.Minimized)
            {
                WindowState = FormWindowState.Normal;
                this.Activate();
                this.Show();
            }
            else
            {
                this.Hide();
                WindowState = FormWindowState.Minimized;
            }
        }

        /// <summary>
        /// CreateSubKey opens the key or creates it when missing; the value is stored as a string,
        /// and any failure is ignored.
        /// </summary>
        public void write_regkey(string keyname, string value)
        {
            try
            {
                RegistryKey software_key = Microsoft.Win32.Registry.CurrentUser.CreateSubKey("Software\\FenriZo\\HashTray\\");
                if (software_key != null)
                {
                    software_key.SetValue(keyname, value);
                    software_key.Close();
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Returns null when the key does not exist. A missing value makes ToString throw, so it
        /// returns "" then, and on any other error; otherwise it returns the stored value as text.
        /// </summary>
        public string read_regkey(string keyname)
        {
            string val = null;
            try
            {
                RegistryKey software_key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("Software\\FenriZo\\HashTray\\", true);
                if (software_key != null)
                {
                    val = software_key.GetValue(keyname).ToString();
                    software_key.Close();
                }
            }
            catch (Exception)
            { val = ""; }
            return val;
        }

        //gui events
        private void notifyIcon1_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
                toggle_minimize();
        }

        private void Form1_Resize(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Re-hashes the path in textBox1 with the current algorithm. It is also the Click handler
        /// of btn_hashcomp. A path that does not exist does nothing.
        /// </summary>
        private void comboBox1_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (File.Exists(textBox1.Text) == true)
            {
                read_file(textBox1.Text);
            }
        }

        /// <summary>
        /// Form1_Load passes true only when the license produced a reg_key.
        /// </summary>
        private void toggle_registration(bool value)
        {
            calculateHashToolStripMenuItem.Enabled = value;
            compareFilesToolStripMenuItem.Enabled = value;
            downloadValidateFileToolStripMenuItem.Enabled = value;
        }

        /// <summary>
        /// Runs on the worker thread; vals is the "path|algorithm" string from read_file, for
        /// example "C:\d\a.iso|SHA1" splits into the path and "SHA1". The check below compares
        /// references, and read_file builds a new string per job, so even re-hashing the same file
        /// with the same algorithm shows only the newest thread's result.
        /// </summary>
        private void create_hash(object vals)
        {

            string[] vals_split = vals.ToString().Split('|');

            htcore.hashwrap hashobj = new htcore.hashwrap();
            string hash_results = hashobj.generate_hash(vals_split[0], vals_split[1]);

            // A thread started before the newest one (several files dropped, or an algorithm
            // picked while a hash ran) would show the hash of another file or algorithm.
            if (vals == hashjob)
                update_hash_form(hash_results);
        }

        /// <summary>
        /// Delegate type used to re-enter update_hash_form on the UI thread.
        /// </summary>
        private delegate void update_hash_formDelegate(string hash);
        /// <summary>
        /// When called from the worker, it queues itself with BeginInvoke and returns at once. On
        /// the UI thread it re-enables every control read_file disabled, turns the text from red
        /// back to black and selects the hash.
        /// </summary>
        private void update_hash_form(string hash)
        {
            if (this.InvokeRequired)
            {
                update_hash_formDelegate d = new update_hash_formDelegate(update_hash_form);
                this.BeginInvoke(d, new object[] { hash });
                return;
            }
            else
            {
                this.textBox1.Enabled = true;
                this.btn_openfile.Enabled = true;
                this.btn_hashcomp.Enabled = true;
                this.btn_hashcopy.Enabled = true;
                this.btn_hashsave.Enabled = true;
                this.combobox1.Enabled = true;

                this.txt_hash.ForeColor = System.Drawing.Color.Black;
                this.txt_hash.Text = hash;
                txt_hash.Focus();
                txt_hash.SelectAll();
            }
        }

        /// <summary>
        /// On OK the chosen path goes into textBox1 and is hashed; on cancel only the focus moves
        /// back.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            OpenFileDialog open = new OpenFileDialog();
            open.Filter = "All Files (.*)|*";
            if (open.ShowDialog() == DialogResult.OK)
            {
                textBox1.Text = open.FileName;
                textBox1.Focus();
                read_file(textBox1.Text);
            }
            else textBox1.Focus();
        }

        /// <summary>
        /// Does nothing for a path that does not exist. The file name is the text after the last
        /// backslash, e.g. "C:\data\x.iso" gives "x.iso"; with no backslash LastIndexOf returns -1
        /// and the whole string is kept.
        /// </summary>
        private void read_file(string filename)
        {
            if (File.Exists(filename) == true)
            {
                FileInfo fi = new FileInfo(filename);
                long filesize = fi.Length;
                string fname = filename.Substring(filename.LastIndexOf("\\") + 1, filename.Length - filename.LastIndexOf("\\") - 1);
                this.lbl_filename.Text = fname;

                // Each date label shows the long local date followed by the same instant as a
                // Windows file-time tick count.
                this.str_creationdate.Text = File.GetCreationTime(filename).ToLocalTime().ToLongDateString() + " " + File.GetCreationTime(filename).ToLocalTime().ToFileTime().ToString();

                // Integer division truncates: 5000 bytes shows "5000 Bytes", 20000 shows "19 KB",
                // and 20,000,000 gives 19531 KB, which is over 10240, so it shows "19 MB". Exactly
                // 10,485,760 bytes is 10240 KB and still shows in KB.
                if (filesize < 10240)
                    this.str_filesize.Text = Convert.ToString(filesize) + " Bytes";
                else
                    if (filesize / 1024 > 10240)
                        this.str_filesize.Text = Convert.ToString(filesize / 1024 / 1024) + " MB";
                    else
                        this.str_filesize.Text = Convert.ToString(filesize / 1024) + " KB";

                this.str_modifieddate.Text = fi.LastWriteTime.ToLocalTime().ToLongDateString() + " " + fi.LastWriteTime.ToLocalTime().ToFileTime().ToString();
                this.str_lastaccessdate.Text = fi.LastAccessTime.ToLocalTime().ToLongDateString() + " " + fi.LastAccessTime.ToLocalTime().ToFileTime().ToString();

                // Only files of at least 4,195,328 bytes (filesize/1024 above 4096) also lock the
                // path box and algorithm box; for smaller files those stay usable while hashing.
                if ((filesize / 1024) > 4096)
                {
                    this.textBox1.Enabled = false;
                    this.btn_openfile.Enabled = false;
                    this.combobox1.Enabled = false;
                }

                // These stay disabled until update_hash_form runs for this or a later job.
                this.btn_openfile.Enabled = false;
                this.btn_hashcomp.Enabled = false;
                this.btn_hashcopy.Enabled = false;
                this.btn_hashsave.Enabled = false;
                this.txt_hash.ForeColor = System.Drawing.Color.Red;
                this.txt_hash.Text = "generating...";
                hashthreadstart = new System.Threading.ParameterizedThreadStart(create_hash);
                System.Threading.Thread myThread = new System.Threading.Thread(hashthreadstart);
                myThread.Priority = System.Threading.ThreadPriority.Normal;
                // hashjob is set before Start; a thread finishing before the assignment would fail
                // the reference check in create_hash and drop its result.
                object threadparams = filename + "|" + combobox1.Text;
                hashjob = threadparams;

                myThread.Start(threadparams);
                
            }

        }

        /// <summary>
        /// Registers the .hfv extension so that opening such a file runs this executable with the
        /// path as %1. Runs on every Load.
        /// </summary>
        internal void set_file_associations()
        {
            htcore.FileAssociation fa= new htcore.FileAssociation();
            fa.Extension = "hfv";
            fa.ContentType = "application/hashtray";
            fa.FullName = "HashTray File Verification";
            fa.ProperName = "HashTray File Verification";
            fa.AddCommand("open", System.Windows.Forms.Application.ExecutablePath + " %1");

            fa.Create();
            

        }

        /// <summary>
        /// Order matters: settings are read before get_default_algorithm, which depends on the
        /// fields they fill, and the combo list is rebuilt from hash_types before the selection is
        /// set.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            set_file_associations();
            if (reg_key == null) toggle_registration(false);
            else toggle_registration(true);

            alglist = basefunction.hash_types;
            combobox1.Items.Clear();
            for (int x = 0; x < alglist.Count; x++)
            combobox1.Items.Add(alglist[x]);

            this.read_settings_from_registry();
            this.combobox1.Text = this.get_default_algorithm();
            if (formposx != null && formposy != null)
            {
                this.StartPosition = FormStartPosition.Manual;
                this.Left = Convert.ToInt16(this.formposx);
                this.Top = Convert.ToInt16(this.formposy);

            }
        }

        /// <summary>
        /// Precedence: defaultalgorithm, then lastalgorithm, then "MD5". For example, with no
        /// stored default and a last algorithm of "SHA1", it returns "SHA1".
        /// </summary>
        private string get_default_algorithm()
        {
            string returnval = null;

            if (defaultalgorithm != null) returnval = defaultalgorithm;
            else
                if (lastalgorithm != null) returnval = lastalgorithm;

            if (returnval == null) returnval = "MD5";
            return returnval;
        }



        /// <summary>
        /// CreateSubKey creates the key on first run, so every GetValue then returns null and the
        /// catch leaves all fields null.
        /// </summary>
        private void read_settings_from_registry()
        {
            try
            {
                RegistryKey software_key = Microsoft.Win32.Registry.CurrentUser.CreateSubKey("Software\\FenriZo\\HashTray\\");
                if (software_key != null)
                {
                    // A missing value throws on ToString, and the catch then skips the rest of
                    // the values, so the values that come later stay null. uselastalgorithm is
                    // absent until Settings saves it, and then counts as not "False".
                    this.lastalgorithm = software_key.GetValue("lastalgorithm").ToString();
                    if(Convert.ToString(software_key.GetValue("uselastalgorithm")) == "False")
                        this.defaultalgorithm = software_key.GetValue("defaultalgorithm").ToString();
                    else
                        this.defaultalgorithm = null;

                    this.formposx= software_key.GetValue("formposx").ToString();
                    this.formposy= software_key.GetValue("formposy").ToString();
                  
                    
                }
                software_key.Close();

            }
            catch (Exception)
            {

            }
        }


        /// <summary>
        /// Called only from a real close. defaultalgorithm is written only when set, so a stored
        /// default is never removed here. Left and Top are saved as integer values and read back as
        /// text by read_settings_from_registry.
        /// </summary>
        private void save_settings_to_registry()
        {
            try
            {
                RegistryKey software_key = Microsoft.Win32.Registry.CurrentUser.CreateSubKey("Software\\FenriZo\\HashTray\\");
                if (software_key != null)
                {
                    software_key.SetValue("lastalgorithm", combobox1.Text);
                    if (this.defaultalgorithm != null) software_key.SetValue("defaultalgorithm", this.defaultalgorithm);
                    software_key.SetValue("formposx", this.Left);
                    software_key.SetValue("formposy", this.Top);

                    
                }
                software_key.Close();

            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// The FileDrop data is an array of paths. TopMost is held on while the question box and
        /// the helper window appear and released at the end.
        /// </summary>
        private void Form1_DragDrop(object sender, DragEventArgs e)
        {
            string[] droppedfiles =(string[])e.Data.GetData(DataFormats.FileDrop);

            this.TopMost=true;
            // The question is asked only when more than one file is dropped. Otherwise each
            // existing file is hashed in turn, and each one starts its own hashing thread; the
            // last file's hash is the one shown.
            if (droppedfiles.Length > 1 && MessageBox.Show("You dropped multiple files, do you want to open them in a multi hash window?","Multiple Files",MessageBoxButtons.YesNo,MessageBoxIcon.Question)== DialogResult.Yes)
            {
                // Only paths that are existing files become rows, so folders are skipped. Each row
                // gets an empty second column, and the window receives the same algorithm list
                // with lastalgorithm preselected.
                compare newcmpform = new compare();
               

                foreach (string s in droppedfiles)
                {
                    if (System.IO.File.Exists(s) == true)
                    {
                        ListViewItem lvitem0 = new ListViewItem();
                        lvitem0.Text = s;
                        lvitem0.SubItems.Add("");
                        newcmpform.filelist.Items.Add(lvitem0);

                       
                    }
                }

                for(int i=0;i<combobox1.Items.Count;i++)
                    newcmpform.comboBox1.Items.Add(combobox1.Items[i]);

                if (lastalgorithm != null) newcmpform.comboBox1.Text = lastalgorithm;
                 newcmpform.Show();
                 
            }
            else
            {
                foreach (string s in droppedfiles)
                {
                    if (System.IO.File.Exists(s) == true)
                    {
                        textBox1.Text = s;
                        read_file(s);
                    }
                }
            }

            this.TopMost=false;

            
        }

        /// <summary>
        /// Every drag is accepted as a copy; DragDrop filters the paths itself.
        /// </summary>
        private void Form1_DragOver(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.Copy;
        }

        /// <summary>
        /// Only shows or hides the main window.
        /// </summary>
        private void calculateHashToolStripMenuItem_Click(object sender, EventArgs e)
        {
            toggle_minimize();
            
            
        }

        /// <summary>
        /// A Windows shutdown always closes for real. Otherwise the close goes through only after
        /// Exit; any other close is cancelled and turned into hiding, and settings are saved only
        /// on a real close.
        /// </summary>
        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.WindowsShutDown)
            {
                canclose = true;
            }

            if (canclose == true)
            {
                save_settings_to_registry();
            }
            else
            {
                e.Cancel = true;
                toggle_minimize();
            }
            
        }

        /// <summary>
        /// The download window gets the same algorithm list and, when known, the last used
        /// algorithm.
        /// </summary>
        private void downloadValidateFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            dlg_dlvf download_verify = new dlg_dlvf();
            for (int x = 0; x < combobox1.Items.Count; x++)
                download_verify.comboBox1.Items.Add(combobox1.Items[x]);

            
            if (lastalgorithm != null) download_verify.comboBox1.Text = lastalgorithm;
            download_verify.Show();
        }

        /// <summary>
        /// Restores the multi-hash window from its own mh_* values. A missing value throws, and the
        /// catch skips every later value, so the size or position may stay at their defaults.
        /// StartPosition is set to Manual before Left and Top so the position is kept.
        /// </summary>
        private void compareFilesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string formstate="";
            // Fallback used when mh_lastalgorithm cannot be read.
            string last_alg = lastalgorithm;
            compare newcmpform = new compare();
            for (int x = 0; x < combobox1.Items.Count; x++)
                newcmpform.comboBox1.Items.Add(combobox1.Items[x]);

             try
            {
                RegistryKey software_key = Microsoft.Win32.Registry.CurrentUser.CreateSubKey("Software\\FenriZo\\HashTray\\");
                if (software_key != null)
                {

                    formstate = software_key.GetValue("mh_formstate").ToString();
                    last_alg = software_key.GetValue("mh_lastalgorithm").ToString();

                    if (formstate == "Maximized") newcmpform.WindowState = FormWindowState.Maximized;

                    newcmpform.StartPosition = FormStartPosition.Manual;
                    newcmpform.Left = Convert.ToInt32(software_key.GetValue("mh_formposx").ToString());
                    newcmpform.Top = Convert.ToInt32(software_key.GetValue("mh_formposy").ToString());
                    newcmpform.Height = Convert.ToInt32(software_key.GetValue("mh_formheight").ToString());
                    newcmpform.Width = Convert.ToInt32(software_key.GetValue("mh_formwidth").ToString());

                    
                }
                software_key.Close();
            }
            catch (Exception)
            {
            }

            if (last_alg != null) newcmpform.comboBox1.Text = last_alg;
            newcmpform.Show();
                if (formstate == "Maximized") newcmpform.WindowState = FormWindowState.Maximized; 
        }



     

        /// <summary>
        /// Decodes license.dat into "name=value" lines and checks them against the stored checksum.
        /// If the read fails, it shows the registration dialog. A trial license is then checked
        /// against its expiry date.
        /// </summary>
        private void read_license_info()
        {
            reg_name = null;
            reg_key = null;
            reg_expiredate = null;
            reg_iu = null;
            reg_type = null;
            reg_hash = null;
            bool err_license = false;

            try
            {
                htcore.encoder encodea = new htcore.encoder();
                string[] vals = encodea.read_data_file(System.Windows.Forms.Application.StartupPath + "\\license.dat", lic_file_key);

                // Each line matches at most one prefix, and the value is the text after it, e.g.
                // "type=trial" gives "trial". A repeated prefix overwrites the earlier value.
                foreach (string lic_line in vals)
                {
                    if (lic_line.StartsWith("name="))
                        reg_name = lic_line.Substring(5, lic_line.Length - 5);
                    else
                    {
                        if (lic_line.StartsWith("expire="))
                            reg_expiredate = lic_line.Substring(7, lic_line.Length - 7);
                        else
                        {
                            if (lic_line.StartsWith("iu="))
                                reg_iu = lic_line.Substring(3, lic_line.Length - 3);
                            else
                            {
                                if (lic_line.StartsWith("key="))
                                    reg_key = lic_line.Substring(4, lic_line.Length - 4);
                                else
                                {
                                    if (lic_line.StartsWith("type="))
                                        reg_type = lic_line.Substring(5, lic_line.Length - 5);
                                    else
                                    {
                                        if (lic_line.StartsWith("hash="))
                                            reg_hash = lic_line.Substring(5, lic_line.Length - 5);
                                    }
                                }
                            }
                        }
                    }

                }

                vals=null;
            }
            catch (Exception)
            {
                err_license = true;
            }
            finally
            {

                // Runs even after a read error. Null fields join as empty strings, so with no file
                // every field is null and the computed hash cannot equal a null reg_hash.
                string craphash=basefunction.hash_string(reg_key +
                "LICENSE_SALT_PLACEHOLDER_1" +
                reg_name +
                reg_type +
                "LICENSE_SALT_PLACEHOLDER_2" +
                reg_expiredate +
                reg_iu);

                // A mismatch clears the identity fields but keeps reg_expiredate and reg_hash. A
                // match without a key line ends the UI thread.
                if (reg_hash != craphash)
                {
                    reg_key = null;
                    reg_iu = null;
                    reg_name = null;
                    reg_type = null;
                }
                else
                    if (reg_key == null)
                    {
                        System.Windows.Forms.MessageBox.Show("you license is corrupt! you need to re-register this product.");
                        System.Windows.Forms.Application.ExitThread();
                    }

            }

            // Once a trial has run ("notrial" is "1"), the dialog opens with the password and
            // email fields enabled, and button1, three labels and linkLabel1 disabled.
            if (err_license == true)
            {
                hashtray.registrationdlg reg = new hashtray.registrationdlg();
                if (read_regkey("notrial") == "1")
                {
                    reg.reg_pass.Enabled = true;
                    reg.reg_email.Enabled = true;
                    reg.button1.Enabled = false;
                    reg.label4.Enabled = false;
                    reg.label5.Enabled = false;
                    reg.label9.Enabled = false;
                    reg.linkLabel1.Enabled = false;
                }
                reg.Text = " " + this.appname + " - Please Register";
                reg.ShowDialog();

            }

            // expire holds "year-month-day". The license counts as expired when today's year is
            // later, or the year matches and the month is later, or both match and the day is
            // later, so the expiry day itself still passes.
            if (reg_type == "trial")
            {
                bool expired = false;
                // Written on every start with a trial license, before the expiry check.
                write_regkey("notrial", "1");
                
                string[] expdate = reg_expiredate.Split('-');
                if (DateTime.Today.Year > Convert.ToInt16(expdate[0])) { expired = true; }
                if (DateTime.Today.Year == Convert.ToInt16(expdate[0]))
                {
                    if (DateTime.Today.Month > Convert.ToInt16(expdate[1])) expired = true;
                    if (DateTime.Today.Month == Convert.ToInt16(expdate[1]))
                        if (DateTime.Today.Day > Convert.ToInt16(expdate[2])) expired = true;
                }

                // An expired trial deletes license.dat, so the next start reads no license, then
                // shows the registration dialog modally.
                if (expired)
                {
                    if (System.IO.File.Exists(System.Windows.Forms.Application.StartupPath + "\\license.dat") == true)
                    System.IO.File.Delete(System.Windows.Forms.Application.StartupPath + "\\license.dat");
                    System.Windows.Forms.MessageBox.Show("Your 30 day trial period has expired, please register at www.fenrizo.example");

                    hashtray.registrationdlg reg = new hashtray.registrationdlg();
                    reg.reg_pass.Enabled=true;
                    reg.label4.Enabled = false;
                                        
                    reg.ShowDialog();
                }

            }
        }

        /// <summary>
        /// A trial license replaces the registration text and blanks the registered name.
        /// </summary>
        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            hashtray.about a= new hashtray.about();
            a.label2.Text = "version " + this.appversion;
            a.regname.Text = "registered to: " + this.reg_name;
            if (reg_type == "trial") 
            { a.reglabel.Text = "free 30-day trial version"; a.regname.Text = ""; }
            a.Show();
        }

        private void registrationToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The radio buttons and the enabled state of the combo follow whether a fixed default
        /// algorithm is set. The autostart box is only ever cleared here, never set.
        /// </summary>
        private void settingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            settings sett= new settings();
            sett.comboBox1.Items.Clear();
            for (int x = 0; x < alglist.Count; x++)
                sett.comboBox1.Items.Add(alglist[x]);

            sett.comboBox1.Text = this.get_default_algorithm();

            if (defaultalgorithm == null)
            {
                sett.rd_alwaysuse.Checked = false;
                sett.rd_remberlastused.Checked = true;
                sett.comboBox1.Enabled = false;
            }
            else
            {
                sett.rd_alwaysuse.Checked = true;
                sett.rd_remberlastused.Checked = false;
                sett.comboBox1.Enabled = true;
            }

            if (autostart_enabled() == false)
                sett.chk_autostart.Checked = false;

            sett.Show();
        }

        /// <summary>
        /// True only when the HKCU Run entry named HashTray holds the path of an existing file. A
        /// missing entry throws and the method returns false.
        /// </summary>
        private bool autostart_enabled()
        {
            bool returnval = false;
            try
            {
                RegistryKey software_key = Microsoft.Win32.Registry.CurrentUser.CreateSubKey("Software\\Microsoft\\Windows\\CurrentVersion\\Run\\");
                if (software_key != null)
                {
                    if (System.IO.File.Exists(software_key.GetValue("HashTray").ToString())== true) returnval = true;
                    software_key.Close();
                }
            }
            catch (Exception)
            {

            }

            return returnval;

        }

        /// <summary>
        /// Shared by the copy button and the Ctrl+C menu item; selecting everything first makes
        /// Copy take the whole hash text.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            this.txt_hash.SelectAll();
            this.txt_hash.Focus();
            this.txt_hash.Copy();
        }

        private void selectAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.txt_hash.SelectAll();
        }

        /// <summary>
        /// FileMode.Create replaces any existing file. The text is written as ASCII, so characters
        /// outside ASCII become '?'.
        /// </summary>
        private void btn_hashsave_Click(object sender, EventArgs e)
        {
            SaveFileDialog save = new SaveFileDialog();
            save.Filter = "All Files (.*)|*";
            if (save.ShowDialog() == DialogResult.OK)
            {
                FileStream fs = new FileStream(save.FileName, FileMode.Create, FileAccess.Write, FileShare.ReadWrite);
                StreamWriter sw = new StreamWriter(fs, System.Text.Encoding.ASCII);
                sw.Write(this.txt_hash.Text);
                sw.Flush();
                sw.Close();
                fs.Close();
            }
            else textBox1.Focus();
 
        }

        /// <summary>
        /// Wired to the Compare Hash menu item and opens smallhashcmp as a modal window.
        /// </summary>
        private void btn_hashcomp_Click(object sender, EventArgs e)
        {
            smallhashcmp cmpf = new smallhashcmp();
            cmpf.ShowDialog();
        }

        private void Form1_Activated(object sender, EventArgs e)
        {

        }




    }
}
