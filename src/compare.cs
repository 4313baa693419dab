/*
 * Shows a list of files, hashes each one on a background thread with the algorithm chosen in
 * comboBox1, and can compare the results against expected hashes read from .sfv or .hfv files and
 * save them back to either format. Files arrive by drag and drop, the add and import dialogs, or
 * open_files, and become rows whose Tag holds a state: "2" waiting, "1" generating, "0" done.
 * updatehashlist marks rows and starts up to maxthreads worker threads. Each worker runs
 * create_hash, which passes its result to update_hash on the UI thread, and that call starts the
 * next waiting row through start_new_hashjob. The list-changing controls stay disabled while jobs
 * run, and a third "Check Hash" column, present only after a verification file is loaded, drives
 * the red mismatch colouring.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;

using htcore;

namespace HashTray
{
	/// <summary>
	/// multiple files gui
	/// </summary>
	public class compare : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
		private System.Windows.Forms.ToolStripMenuItem removeSelectedToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem removeAllToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem addFilesToolStripMenuItem;

		/// <summary>
		/// True until the first Activated event, so compare_Activated hashes rows loaded before the
		/// form was shown just once.
		/// </summary>
		private bool newform = true;
		private System.Windows.Forms.ToolStrip toolStrip1;
		private System.Windows.Forms.ToolStripButton toolStripButton1;
		private System.Windows.Forms.ToolStripButton toolStripButton2;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripButton toolStripButton3;
		private System.Windows.Forms.ToolStripButton toolStripButton4;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripLabel toolStripLabel1;
		public System.Windows.Forms.ToolStripComboBox comboBox1;
		private System.Windows.Forms.ToolStripMenuItem selectAllToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
		private System.Windows.Forms.ImageList imageList1;
		private System.Windows.Forms.ToolStripButton btn_stopgen;
		private System.Windows.Forms.ToolStripButton toolStripButton5;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.ColumnHeader columnHeader2;

		
		/// <summary>
		/// Number of running hash threads; read and changed only on the UI thread, by
		/// updatehashlist, update_hash and start_new_hashjob.
		/// </summary>
		int activethreads = 0;
		/// <summary>
		/// Cap on concurrent hash threads; with 1, rows are hashed one at a time in list order.
		/// </summary>
		int maxthreads = 1;
		/// <summary>
		/// Set by the stop button or by form closing; start_new_hashjob starts no new job while it
		/// is true, and updatehashlist clears it.
		/// </summary>
		bool stopgen = false;

		/// <summary>
		/// Rows: Text is the file path, SubItems[1] the generated hash, SubItems[2] the expected
		/// hash when a third column exists, and Tag the job state string.
		/// </summary>
		public ListViewNF filelist;

		private System.Windows.Forms.ToolStripButton btn_rehash;

		public compare()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Accepts any drag as a copy; the drop handler reads only the file-drop format.
		/// </summary>
		private void filelist_DragOver(object sender, System.Windows.Forms.DragEventArgs e)
		{
				e.Effect = DragDropEffects.Copy;
		}

		private void filelist_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
		{
			string[] droppedfiles = (string[])e.Data.GetData(DataFormats.FileDrop);

			open_files(droppedfiles);
		}

		/// <summary>
		/// Three cases: one .sfv file, one .hfv file, or plain files. The first two clear the list,
		/// add the Check Hash column and fill rows with expected hashes; plain files are appended
		/// and the column is dropped. In every case the columns are refit and only rows still
		/// tagged "2" are hashed.
		/// </summary>
		public void open_files(string[] files)
		{

			if(files.Length == 1 && (files[0].EndsWith("sfv") || files[0].EndsWith("SFV")))
			{
				filelist.Items.Clear();
				if(filelist.Columns.Count != 3)
					filelist.Columns.Add("Check Hash");
				comboBox1.Text = "CRC32";


				simplefileverification sfv = new simplefileverification();
				string[] files2 = sfv.read_filenames_from_file(files[0]);

				// Folder of the verification file, used to resolve relative names. Example:
				// "D:\x\list.sfv" gives "D:\x", so the entry "sub\a.bin" becomes "D:\x\sub\a.bin",
				// while "C:\a.bin" is kept as is.
				string filepath = files[0].Substring(0, files[0].LastIndexOf("\\"));

				foreach (string newfile in files2)
				{
					if (newfile != null)
					{

						// Entries from read_filenames_from_file are split on '|' with the name
						// first and the expected hash second; null entries are skipped and only
						// existing files become rows.
						string[] filesplit = newfile.Split(new Char[] { '|' });

						string thisfile = filesplit[0];
						if (thisfile.Length < 3 || thisfile.Substring(1, 2) != ":\\")
						{
							thisfile = filepath + "\\" + thisfile;
						}

						if (File.Exists(thisfile))
						{
							add_item_to_list(thisfile, filesplit[1]);
						}
					}
				}

			}
			else if (files.Length == 1 && (files[0].EndsWith("hfv") || files[0].EndsWith("HFV")))
			{
				filelist.Items.Clear();
				string headeralg = "MD5";


				if(filelist.Columns.Count != 3)
					filelist.Columns.Add("Check Hash");

				string filepath = files[0].Substring(0, files[0].LastIndexOf("\\"));
				// Unlike the .sfv branch, names are added without a File.Exists check, so a
				// missing file still gets a row.
				StreamReader sr = File.OpenText(files[0]);

				string hashln = sr.ReadLine();
				while (hashln != null)
				{
					if (!hashln.StartsWith(";") && hashln.IndexOf(";") < hashln.LastIndexOf(";"))
					{
						// An .hfv line is "name;algorithm;hash"; lines starting with ';' and lines
						// without two ';' (a blank line, say) are skipped. The algorithm of the
						// last data line read sets the combo box.
						// Example: "a.bin;MD5;d41d..." gives name "a.bin", algorithm "MD5", hash
						// "d41d...".
						int sep1 = hashln.IndexOf(";");
						int sep2 = hashln.LastIndexOf(";");
						string filename = hashln.Substring(0, sep1);
						headeralg = hashln.Substring(sep1 + 1, sep2 - sep1 - 1);
						string cmphash = hashln.Substring(sep2 + 1, hashln.Length - sep2 - 1);

						if (filename.Length < 3 || filename.Substring(1, 2) != ":\\")
						{
							filename = filepath + "\\" + filename;
						}

						add_item_to_list(filename, cmphash);
					}
				
					hashln = sr.ReadLine();
				}
				
				sr.Close();

				// Set after the loop so the algorithm of the last data line wins; MD5 stays if no
				// data line was read.
				comboBox1.Text = headeralg;

			}
			else
			{

				// Plain files carry no expected hash, so the Check Hash column is dropped while
				// existing rows are kept.
				if (filelist.Columns.Count == 3)
					filelist.Columns.Remove(filelist.Columns[2]);

				foreach (String newfile in files)
				{
					if (File.Exists(newfile))
						add_item_to_list(newfile, null);
				}
			}
			auto_resize_form();
			updatehashlist(false);

		}

		/// <summary>
		/// Hashes synchronously on the calling thread, unlike the list jobs, which run on worker
		/// threads.
		/// </summary>
		public string generate_hash(string filename, string selalg)
		{
			hashwrap hw = new hashwrap();
			return hw.generate_hash(filename, selalg);
		}



		/// <summary>
		/// Called off the UI thread, it reposts itself with BeginInvoke and returns at once. With
		/// fullupdate every row is reset to "2" so all are rehashed; otherwise only rows still "2"
		/// are touched. Rows beyond the thread cap are shown as "waiting" and picked up one by one
		/// by start_new_hashjob.
		/// </summary>
		public void updatehashlist(bool fullupdate)
		{

			if (this.InvokeRequired)
			{
				update_hashlistDelegate d = new update_hashlistDelegate(updatehashlist);
				this.BeginInvoke(d, new object[] { fullupdate});
			}
			else
			{
	
	
			if(filelist.Items.Count > 0)
			{
				// A new run clears an earlier stop request; the controls that change the list or
				// algorithm stay disabled until start_new_hashjob finds no job left.
				stopgen = false;
				comboBox1.Enabled = false;
				contextMenuStrip1.Enabled = false;
				toolStripButton1.Enabled = false;
				toolStripButton2.Enabled = false;
				toolStripButton3.Enabled = false;
				toolStripButton4.Enabled = false;
				toolStripButton5.Enabled = false;
				btn_rehash.Enabled = false;
				btn_stopgen.Enabled = true;
	
				for (int i = 0; i < filelist.Items.Count; i++)
				{
					//tag 2: waiting for hash
					if (fullupdate)
						filelist.Items[i].Tag = "2";

					if (filelist.Items[i].Tag.ToString() == "2" && activethreads < maxthreads)
					{
						filelist.Items[i].Tag = "1";
						filelist.Items[i].SubItems[1].ForeColor = System.Drawing.Color.Navy;
						filelist.Items[i].SubItems[1].Text = "generating...";
						ParameterizedThreadStart newthreadp = new ParameterizedThreadStart(this.create_hash);
						Thread newthread = new Thread(newthreadp);
						newthread.Priority = ThreadPriority.Lowest;
						newthread.IsBackground = true;
						// The worker gets path, algorithm and row index in one string, such as
						// "C:\a.bin|MD5|4", which create_hash splits on '|'; the index lets
						// update_hash find the row.
						object vals = filelist.Items[i].Text + "|" + comboBox1.Text + "|" + i.ToString();
						newthread.Start(vals);
						activethreads++;
					}
					else if (filelist.Items[i].Tag.ToString() == "2")
					{
						filelist.Items[i].SubItems[1].ForeColor = Color.Gray;
						filelist.Items[i].SubItems[1].Text = "waiting";
					}

				}
			}
					}




		}

		/// <summary>
		/// Runs on a worker thread and touches no controls; update_hash switches to the UI thread
		/// before writing the result.
		/// </summary>
		private void create_hash(object vals)
		{


			string[] valsarr = vals.ToString().Split(new Char[] { '|' });
            hashwrap hw = new hashwrap();
			string hash = hw.generate_hash(valsarr[0], valsarr[1]);
			update_hash(hash, Convert.ToInt32(valsarr[2]));
		}

		/// <summary>
		/// Writes one finished hash into its row on the UI thread, colours it, then starts the next
		/// job.
		/// </summary>
		private void update_hash(string hash, int listid)
		{



			if (this.InvokeRequired)
			{
				update_hashDelegate d = new update_hashDelegate(update_hash);
				this.BeginInvoke(d, new object[] { hash, listid});
			}
			else
			{


				// A list dropped while the hash ran replaces the rows, so the row at listid no
				// longer waits for this result ("1"): the result is dropped and the next job starts.
				if (listid < filelist.Items.Count && filelist.Items[listid].Tag.ToString() == "1")
				{
					// Black for a match or when there is no check column, red when the expected
					// hash differs, orange-red when hashwrap returned "*error*". The error test
					// comes after the compare, so it overrides red.
					Color forecolor = Color.Black;

					if (filelist.Columns.Count == 3 && filelist.Items[listid].SubItems[2].Text != hash)
						forecolor = Color.Red;

					if (hash == "*error*")
					{
						hash = "*error reading file*";
						forecolor = Color.OrangeRed;
					}


					filelist.Items[listid].SubItems[1].ForeColor = forecolor;
					if (filelist.Columns.Count == 3)
						filelist.Items[listid].SubItems[2].ForeColor = forecolor;

					filelist.Items[listid].SubItems[1].Text = hash;
					// Done; the row is not hashed again unless a full update resets it to "2".
					filelist.Items[listid].Tag = "0";
					activethreads--;

					start_new_hashjob(listid);
				}
				else
				{
					activethreads--;
					start_new_hashjob(0);
				}
			}

		}

		/// <summary>
		/// Starts at most one waiting row per call, scanning forward from startid + maxthreads - 1,
		/// which with maxthreads 1 is the row just finished. When nothing is started and no thread
		/// runs, the run is over and the controls are enabled again; while threads still run they
		/// stay disabled until the last one reports.
		/// </summary>
		private void start_new_hashjob(int startid)
		{
			bool startednew = false;
			if (!stopgen)
			{
				for(int i = startid + (maxthreads - 1); i < filelist.Items.Count; i++)
				{
					if (!startednew && filelist.Items[i].Tag.ToString() == "2" && activethreads < maxthreads)
					{
						startednew = true;
						activethreads++;

						//tag = 1 = creating.
						filelist.Items[i].Tag = "1";
						filelist.Items[i].SubItems[1].ForeColor = Color.Navy;
						filelist.Items[i].SubItems[1].Text = "generating...";
						ParameterizedThreadStart newthreadp = new ParameterizedThreadStart(this.create_hash);
						Thread newthread = new Thread(newthreadp);
						newthread.Priority = ThreadPriority.Lowest;
						newthread.IsBackground = true;
						object vals = filelist.Items[i].Text + "|" + comboBox1.Text + "|" + i.ToString();
						newthread.Start(vals);
					}
				}
			}

			//generating finished.
			if (!startednew && activethreads == 0)
			{
				comboBox1.Enabled = true;
				contextMenuStrip1.Enabled = true;
				toolStripButton1.Enabled = true;
				toolStripButton2.Enabled = true;
				toolStripButton3.Enabled = true;
				toolStripButton4.Enabled = true;
				toolStripButton5.Enabled = true;
				btn_rehash.Enabled = true;
				btn_stopgen.Enabled = false;
			}

		}

		/// <summary>
		/// Appends the chosen files and hashes rows still tagged "2", which include the new ones.
		/// </summary>
		private void button2_Click(object sender, System.EventArgs e)
		{
			OpenFileDialog OpenFile = new OpenFileDialog();
			OpenFile.Title = "Add Files";
			OpenFile.Filter = "All Files (.*)|*";
			OpenFile.Multiselect = true;
			if (OpenFile.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				if (filelist.Columns.Count == 3)
					filelist.Columns.Remove(filelist.Columns[2]);
				String[] Files =  OpenFile.FileNames;

				foreach (String newfile in Files)
				{
					if (File.Exists(newfile))
						add_item_to_list(newfile, null);
				}
				updatehashlist(false);
			}
		}

		/// <summary>
		/// Posts itself to the UI thread when called from the import thread. New rows start as "2"
		/// with an empty generated-hash cell; UseItemStyleForSubItems is off so each cell keeps its
		/// own colour.
		/// </summary>
		private void add_item_to_list(string filename, string cmphash)
		{
			if (this.InvokeRequired)
			{
				add_item_to_listDelegate d = new add_item_to_listDelegate(add_item_to_list);
				this.BeginInvoke(d, new object[] { filename, cmphash});
			}
			else
			{

			ListViewItem lvid = new ListViewItem();
			lvid.Text = filename;
			lvid.Tag = "2";
			lvid.UseItemStyleForSubItems = false;
			lvid.SubItems.Add("");
			if (cmphash != null)
			{
				// Spaces, carriage returns and tabs are stripped so the expected hash can equal
				// the generated text compared in update_hash.
				cmphash = cmphash.Replace(" ", "");
				cmphash = cmphash.Replace("\r", "");
				cmphash = cmphash.Replace("\t", "");
				lvid.SubItems.Add(cmphash);
			}
			filelist.Items.Add(lvid);

			}

		}

		private void removeSelectedToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			if (MessageBox.Show("Do you want to remove the selected items from the list ?", "Remove", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
			{
				// Clear is used when every row is selected; otherwise SelectedItems[0] is removed
				// repeatedly, since the selection shrinks after each removal, using the count
				// taken beforehand.
				if (filelist.SelectedItems.Count == filelist.Items.Count)
				{
					filelist.Items.Clear();
					btn_rehash.Enabled = false;
				}
				else
				{
					int totalitems = filelist.SelectedItems.Count;
					for (int i = 0; i < totalitems; i++)
					{
						filelist.Items.Remove(filelist.SelectedItems[0]);
					}
				}
				// Re-runs the selection handler so the remove controls follow the now-empty
				// selection.
				this.filelist_SelectedIndexChanged(sender, e);

			}

		}

		private void removeAllToolStripMenuItem_Click(object sender, System.EventArgs e)
		{

			
			if (MessageBox.Show("Do you want to remove all items from the list ?", "Remove", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
			{
				filelist.SuspendLayout();
				filelist.Items.Clear();
			}
		}

		private void compare_Activated(object sender, System.EventArgs e)
		{
			// Only the first activation hashes rows added before the form appeared; later
			// activations do nothing.
			if (filelist.Items.Count > 0 && newform)
			{
				this.updatehashlist(true);
			}
			newform = false;
		}

		private void compare_SizeChanged(object sender, System.EventArgs e)
		{
			auto_resize_form();
		}

		/// <summary>
		/// With rows and no check column, the name column fits its content and the hash column
		/// takes the rest less 30. Otherwise the name column takes half; one hash column gets half
		/// less 20, or two get a quarter less 20 each. Example: width 670 with three columns gives
		/// 335, 147 and 147.
		/// </summary>
		private void auto_resize_form()
		{
			if (filelist.Items.Count > 0 && filelist.Columns.Count == 2)
			{
				filelist.Columns[0].AutoResize(ColumnHeaderAutoResizeStyle.ColumnContent);
				filelist.Columns[1].Width = filelist.Width - filelist.Columns[0].Width - 30;
			}
			else
			{
				filelist.Columns[0].Width = filelist.Width / 2;

				if (filelist.Columns.Count == 2)
					filelist.Columns[1].Width = filelist.Width / 2 - 20;
				else
				{
					filelist.Columns[1].Width = filelist.Width / 2 / 2 - 20;
					filelist.Columns[2].Width = filelist.Width / 2 / 2 - 20;
				}
			}

		}

		private void button3_Click(object sender, System.EventArgs e)
		{
			SaveFileDialog sfd = new SaveFileDialog();
			sfd.Filter = "HashTray File Verification (.hfv)|*.hfv|Simple File Verification (.sfv)|*.sfv";
			sfd.AddExtension = true;
			sfd.SupportMultiDottedExtensions = true;
			if (sfd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				// Folder of the target file; it is removed from each row path so entries are
				// relative to the saved list, which open_files rejoins on load. Example: saving to
				// "D:\x\list.hfv" writes "D:\x\sub\a.bin" as "sub\a.bin".
				string baseloc = sfd.FileName.Substring(0, sfd.FileName.LastIndexOf('\\'));
				if (sfd.FilterIndex == 1)
				{

					if (!sfd.FileName.EndsWith(".hfv"))
						sfd.FileName = sfd.FileName + ".hfv";

					ArrayList strar = new ArrayList(filelist.Items.Count);
					for (int i = 0; i < filelist.Items.Count; i++)
					{
						string filename = filelist.Items[i].Text;
						filename = filename.Replace(baseloc + "\\", "");
						// Same "name;algorithm;hash" layout that the .hfv branch of open_files
						// reads back.
						strar.Add(filename
							+ ";" + comboBox1.Text + ";" + filelist.Items[i].SubItems[1].Text);
					}

					fileverification fv = new fileverification();
					fv.save_hfv(sfd.FileName, strar);
				}

				if (sfd.FilterIndex == 2)
				{
					if (!sfd.FileName.EndsWith(".sfv"))
						sfd.FileName = sfd.FileName + ".sfv";

					// SFV is written only for CRC32, one "name hash" line per row; other
					// algorithms get an error message and no file.
					if (comboBox1.Text == "CRC32")
					{
						FileStream fs1 = new FileStream(sfd.FileName, System.IO.FileMode.Create, System.IO.FileAccess.Write);
						StreamWriter m_streamWriter = new StreamWriter(fs1);
					
						for (int i = 0; i < filelist.Items.Count; i++)
						{
							string filename = filelist.Items[i].Text;
							filename = filename.Replace(baseloc + "\\", "");

							m_streamWriter.WriteLine(filename + " " + filelist.Items[i].SubItems[1].Text);
						}


						m_streamWriter.Close();
						fs1.Close();
					}
					else
						MessageBox.Show("Simple File Verification only supports CRC32 hashes.\nuse the HashTray File Verification format (.hfv) for other hash types.", "Error",
							MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}

		private void closeToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		private void compare_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			// Stops new jobs from starting; running workers are background threads and do not keep
			// the process alive.
			stopgen = true;
		}

		private void compare_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
		{
			try
			{
				// Stores the last algorithm and the window position, size and state under the
				// current user's key; any exception is swallowed so a registry failure does not
				// surface while closing.
				RegistryKey appkey = Registry.CurrentUser.CreateSubKey("Software\\FenriZo\\HashTray\\");
				if (appkey != null)
				{
					appkey.SetValue("mh_lastalgorithm", comboBox1.Text);
					appkey.SetValue("mh_formposx", this.Left);
					appkey.SetValue("mh_formposy", this.Top);
					appkey.SetValue("mh_formwidth", this.Width);
					appkey.SetValue("mh_formheight", this.Height);
					appkey.SetValue("mh_formstate", this.WindowState.ToString());
				}
				appkey.Close();
			}
			catch (Exception)
			{
			}
		}

		private void selectAllToolStripMenuItem_Click(object sender, EventArgs e)
		{
			for (int i = 0; i < filelist.Items.Count; i++)
				filelist.Items[i].Selected = true;
		}

		private void toolStripButton1_Click(object sender, EventArgs e)
		{
			OpenFileDialog OpenFile = new OpenFileDialog();
			OpenFile.Title = "Open Verification File";
			OpenFile.Filter = "All Supported Files (.hfv;.sfv)|*.sfv;*.hfv|HashTray File Verification (.hfv)|*.hfv|Simple File Verification (.sfv)|*.sfv";
			if (OpenFile.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				this.open_files(OpenFile.FileNames);

			}
		}

		/// <summary>
		/// Running jobs still finish and fill their rows, but no new ones start; the controls
		/// return when the last one ends.
		/// </summary>
		private void btn_stopgen_Click(object sender, EventArgs e)
		{
			this.btn_stopgen.Enabled = false;
			this.stopgen = true;

		}

		private void filelist_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (filelist.SelectedItems.Count > 0)
			{
				this.removeSelectedToolStripMenuItem.Enabled = true;
				this.toolStripButton5.Enabled = true;
			}
			else
			{
				this.removeSelectedToolStripMenuItem.Enabled = false;
				this.toolStripButton5.Enabled = false;
			}
		}

		private void filelist_DrawItem(object sender, DrawListViewItemEventArgs e)
		{
			if (filelist.Items.Count > 0)
			{
				e.DrawBackground();
				e.Graphics.DrawString(filelist.Items[e.ItemIndex].ToString(), e.Item.Font, new SolidBrush(filelist.ForeColor), new PointF(e.Bounds.X, e.Bounds.Y));
			}
			filelist_DrawItem(sender, e);
		}

		/// <summary>
		/// Runs the import on its own thread so the directory walk does not block the form. The
		/// argument packs folder, recursion flag and comma-separated extensions, e.g.
		/// "D:\x|True|txt,log"; the filter stays empty unless the filter option is chosen.
		/// </summary>
		private void toolStripButton4_Click(object sender, EventArgs e)
		{
			importdir impdir = new importdir();
			impdir.ShowDialog();
			if (impdir.edit_location.Text != "")
			{
				if (filelist.Columns.Count == 3)
					filelist.Columns.Remove(filelist.Columns[2]);

				ParameterizedThreadStart newthreadp = new ParameterizedThreadStart(this.StartImporting);
				Thread newthread = new Thread(newthreadp);
				newthread.Priority = ThreadPriority.Normal;

				string customfilter = "";
				if (impdir.radio_import_filter.Checked)
				{
					customfilter = impdir.edt_customfilter.Text;
				}

				object vals = impdir.edit_location.Text + "|" + impdir.chk_recursive.Checked + "|" + customfilter;
				newthread.Start(vals);

			}
		}

		/// <summary>
		/// Splits on the first and last '|', adds matching files, then rehashes everything. The
		/// updatehashlist post is queued after all the add_item_to_list posts, so it runs once
		/// those rows exist.
		/// </summary>
		private void StartImporting(object vals)
		{
			int firstsep = vals.ToString().IndexOf('|');
			int lastsep = vals.ToString().LastIndexOf('|');
			string sDir = vals.ToString().Substring(0, firstsep);
			string recString = vals.ToString().Substring(firstsep + 1, lastsep - firstsep - 1);
			string filterext = vals.ToString().Substring(lastsep + 1, vals.ToString().Length - lastsep - 1);
			bool recursive = false;
			if (recString == "True")
				recursive = true;

			DirSearch(sDir, recursive, filterext);
			updatehashlist(true);
		}

		/// <summary>
		/// Adds each file in sDir whose name ends with "." plus one of the extensions, or every
		/// file when the filter is empty, then recurses into subfolders if asked. An exception,
		/// such as an unreadable folder, stops the walk of that folder and its subfolders, while
		/// the caller's loop over sibling folders goes on.
		/// </summary>
		public void DirSearch(string sDir, bool recursive, string filterext)
		{
			string[] exts = filterext.Split(new Char[] { ',' });
			bool matchesfilter;
			try
			{
				foreach (string f in Directory.GetFiles(sDir, "*.*"))
				{
					matchesfilter = false;

					if (filterext.Length > 0)
					{
						for (int i = 0; i < exts.Length; i++)
						{
							if (f.EndsWith("." + exts[i]))
							{
								matchesfilter = true;
							}
						}
					}
					else
					{
						matchesfilter = true;

					}

					if (matchesfilter)
					{
						add_item_to_list(f, null);
					}
				}

				if (recursive)
				{
					foreach (string d in Directory.GetDirectories(sDir))
					{
						DirSearch(d, recursive, filterext);
					}
				}
			}
			catch (System.Exception)
			{
			}
		}

		/// <summary>
		/// Also wired to the rehash button, so both an algorithm change and a refresh rehash every
		/// row.
		/// </summary>
		private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.updatehashlist(true);
		}

		private void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
		{
		}
	

		#region Windows Form Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(compare));
			this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.selectAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
			this.removeSelectedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.removeAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
			this.addFilesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStrip1 = new System.Windows.Forms.ToolStrip();
			this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
			this.toolStripButton2 = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripButton3 = new System.Windows.Forms.ToolStripButton();
			this.toolStripButton4 = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.btn_rehash = new System.Windows.Forms.ToolStripButton();
			this.comboBox1 = new System.Windows.Forms.ToolStripComboBox();
			this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
			this.toolStripButton5 = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.btn_stopgen = new System.Windows.Forms.ToolStripButton();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.filelist = new ListViewNF();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.contextMenuStrip1.SuspendLayout();
			this.toolStrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// contextMenuStrip1
			// 
			this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.selectAllToolStripMenuItem,
            this.toolStripMenuItem2,
            this.removeSelectedToolStripMenuItem,
            this.removeAllToolStripMenuItem,
            this.toolStripMenuItem1,
            this.addFilesToolStripMenuItem});
			this.contextMenuStrip1.Name = "contextMenuStrip1";
			this.contextMenuStrip1.ShowImageMargin = false;
			this.contextMenuStrip1.Size = new System.Drawing.Size(166, 104);
			this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
			// 
			// selectAllToolStripMenuItem
			// 
			this.selectAllToolStripMenuItem.Name = "selectAllToolStripMenuItem";
			this.selectAllToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.A)));
			this.selectAllToolStripMenuItem.Size = new System.Drawing.Size(165, 22);
			this.selectAllToolStripMenuItem.Text = "Select All";
			this.selectAllToolStripMenuItem.Click += new System.EventHandler(this.selectAllToolStripMenuItem_Click);
			// 
			// toolStripMenuItem2
			// 
			this.toolStripMenuItem2.Name = "toolStripMenuItem2";
			this.toolStripMenuItem2.Size = new System.Drawing.Size(162, 6);
			// 
			// removeSelectedToolStripMenuItem
			// 
			this.removeSelectedToolStripMenuItem.Name = "removeSelectedToolStripMenuItem";
			this.removeSelectedToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Delete;
			this.removeSelectedToolStripMenuItem.Size = new System.Drawing.Size(165, 22);
			this.removeSelectedToolStripMenuItem.Text = "Remove Selected";
			this.removeSelectedToolStripMenuItem.Click += new System.EventHandler(this.removeSelectedToolStripMenuItem_Click);
			// 
			// removeAllToolStripMenuItem
			// 
			this.removeAllToolStripMenuItem.Name = "removeAllToolStripMenuItem";
			this.removeAllToolStripMenuItem.Size = new System.Drawing.Size(165, 22);
			this.removeAllToolStripMenuItem.Text = "Remove All";
			this.removeAllToolStripMenuItem.Click += new System.EventHandler(this.removeAllToolStripMenuItem_Click);
			// 
			// toolStripMenuItem1
			// 
			this.toolStripMenuItem1.Name = "toolStripMenuItem1";
			this.toolStripMenuItem1.Size = new System.Drawing.Size(162, 6);
			// 
			// addFilesToolStripMenuItem
			// 
			this.addFilesToolStripMenuItem.Name = "addFilesToolStripMenuItem";
			this.addFilesToolStripMenuItem.Size = new System.Drawing.Size(165, 22);
			this.addFilesToolStripMenuItem.Text = "Add Files";
			this.addFilesToolStripMenuItem.Click += new System.EventHandler(this.button2_Click);
			// 
			// toolStrip1
			// 
			this.toolStrip1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.toolStrip1.AutoSize = false;
			this.toolStrip1.Dock = System.Windows.Forms.DockStyle.None;
			this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton1,
            this.toolStripButton2,
            this.toolStripSeparator1,
            this.toolStripButton3,
            this.toolStripButton4,
            this.toolStripSeparator2,
            this.btn_rehash,
            this.comboBox1,
            this.toolStripLabel1,
            this.toolStripButton5,
            this.toolStripSeparator3,
            this.btn_stopgen});
			this.toolStrip1.Location = new System.Drawing.Point(0, 0);
			this.toolStrip1.Name = "toolStrip1";
			this.toolStrip1.Padding = new System.Windows.Forms.Padding(2, 0, 1, 0);
			this.toolStrip1.Size = new System.Drawing.Size(671, 27);
			this.toolStrip1.TabIndex = 204;
			this.toolStrip1.Text = "toolStrip1";
			// 
			// toolStripButton1
			// 
			this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButton1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton1.Image")));
			this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButton1.Name = "toolStripButton1";
			this.toolStripButton1.Size = new System.Drawing.Size(23, 24);
			this.toolStripButton1.Text = "Open Verification File";
			this.toolStripButton1.Click += new System.EventHandler(this.toolStripButton1_Click);
			// 
			// toolStripButton2
			// 
			this.toolStripButton2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButton2.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton2.Image")));
			this.toolStripButton2.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButton2.Name = "toolStripButton2";
			this.toolStripButton2.Size = new System.Drawing.Size(23, 24);
			this.toolStripButton2.Text = "Save as...";
			this.toolStripButton2.Click += new System.EventHandler(this.button3_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(6, 27);
			// 
			// toolStripButton3
			// 
			this.toolStripButton3.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButton3.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton3.Image")));
			this.toolStripButton3.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButton3.Name = "toolStripButton3";
			this.toolStripButton3.Size = new System.Drawing.Size(23, 24);
			this.toolStripButton3.Text = "Add Files";
			this.toolStripButton3.Click += new System.EventHandler(this.button2_Click);
			// 
			// toolStripButton4
			// 
			this.toolStripButton4.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButton4.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton4.Image")));
			this.toolStripButton4.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButton4.Name = "toolStripButton4";
			this.toolStripButton4.Size = new System.Drawing.Size(23, 24);
			this.toolStripButton4.Text = "Import Directory";
			this.toolStripButton4.Click += new System.EventHandler(this.toolStripButton4_Click);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(6, 27);
			// 
			// btn_rehash
			// 
			this.btn_rehash.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.btn_rehash.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btn_rehash.Enabled = false;
			this.btn_rehash.Image = ((System.Drawing.Image)(resources.GetObject("btn_rehash.Image")));
			this.btn_rehash.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btn_rehash.Name = "btn_rehash";
			this.btn_rehash.Size = new System.Drawing.Size(23, 24);
			this.btn_rehash.Text = "Refresh Hashes";
			this.btn_rehash.Click += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
			// 
			// comboBox1
			// 
			this.comboBox1.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox1.Margin = new System.Windows.Forms.Padding(3);
			this.comboBox1.Name = "comboBox1";
			this.comboBox1.Size = new System.Drawing.Size(121, 21);
			this.comboBox1.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
			// 
			// toolStripLabel1
			// 
			this.toolStripLabel1.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.toolStripLabel1.Name = "toolStripLabel1";
			this.toolStripLabel1.Size = new System.Drawing.Size(56, 24);
			this.toolStripLabel1.Text = "Algorithm:";
			// 
			// toolStripButton5
			// 
			this.toolStripButton5.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButton5.Enabled = false;
			this.toolStripButton5.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton5.Image")));
			this.toolStripButton5.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButton5.Name = "toolStripButton5";
			this.toolStripButton5.Size = new System.Drawing.Size(23, 24);
			this.toolStripButton5.Text = "Remove Selected Files";
			this.toolStripButton5.Click += new System.EventHandler(this.removeSelectedToolStripMenuItem_Click);
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new System.Drawing.Size(6, 27);
			// 
			// btn_stopgen
			// 
			this.btn_stopgen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btn_stopgen.Enabled = false;
			this.btn_stopgen.Image = ((System.Drawing.Image)(resources.GetObject("btn_stopgen.Image")));
			this.btn_stopgen.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btn_stopgen.Name = "btn_stopgen";
			this.btn_stopgen.Size = new System.Drawing.Size(23, 24);
			this.btn_stopgen.Text = "Stop Generating";
			this.btn_stopgen.Click += new System.EventHandler(this.btn_stopgen_Click);
			// 
			// imageList1
			// 
			this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
			this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// filelist
			// 
			this.filelist.AllowDrop = true;
			this.filelist.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.filelist.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
			this.filelist.ContextMenuStrip = this.contextMenuStrip1;
			this.filelist.FullRowSelect = true;
			this.filelist.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.filelist.Location = new System.Drawing.Point(0, 27);
			this.filelist.Name = "filelist";
			this.filelist.Size = new System.Drawing.Size(670, 328);
			this.filelist.TabIndex = 1;
			this.filelist.UseCompatibleStateImageBehavior = false;
			this.filelist.View = System.Windows.Forms.View.Details;
			this.filelist.DrawItem += new System.Windows.Forms.DrawListViewItemEventHandler(this.filelist_DrawItem);
			this.filelist.SelectedIndexChanged += new System.EventHandler(this.filelist_SelectedIndexChanged);
			this.filelist.DragDrop += new System.Windows.Forms.DragEventHandler(this.filelist_DragDrop);
			this.filelist.DragOver += new System.Windows.Forms.DragEventHandler(this.filelist_DragOver);
			// 
			// columnHeader1
			// 
			this.columnHeader1.Text = "FileName";
			this.columnHeader1.Width = 371;
			// 
			// columnHeader2
			// 
			this.columnHeader2.Text = "Generated Hash";
			this.columnHeader2.Width = 246;
			// 
			// compare
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(670, 355);
			this.Controls.Add(this.toolStrip1);
			this.Controls.Add(this.filelist);
            this.DoubleBuffered = true;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "compare";
			this.ShowIcon = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "HashTray - Multiple Files";
			this.SizeChanged += new System.EventHandler(this.compare_SizeChanged);
			this.Activated += new System.EventHandler(this.compare_Activated);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.compare_FormClosed);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.compare_FormClosing);
			this.contextMenuStrip1.ResumeLayout(false);
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Lets update_hash repost itself to the UI thread with BeginInvoke.
		/// </summary>
		private delegate void update_hashDelegate(string hash, int listid);

		/// <summary>
		/// Lets updatehashlist repost itself to the UI thread with BeginInvoke.
		/// </summary>
		private delegate void update_hashlistDelegate(bool fullupdate);

		/// <summary>
		/// Lets add_item_to_list repost itself to the UI thread with BeginInvoke.
		/// </summary>
		private delegate void add_item_to_listDelegate(string filename, string cmphash);
	}
}
