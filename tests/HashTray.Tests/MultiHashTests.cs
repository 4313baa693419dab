/*
 * Drives the multi hash window through its UI handlers and checks its file list, hash columns and
 * colours. Each test opens the window through the main form's handler in open_multi, then adds
 * files with open_files or with dialogs that are answered automatically. It then pumps messages
 * until toolStripButton3 is enabled again, which the tests treat as the end of hashing. Each
 * gui.answer timer must be registered before the click that shows its dialog. Tests that touch
 * files write into a fresh temp folder.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace HashTray.Tests
{
    public class MultiHashTests
    {
        /// <summary>
        /// Expected hash column text, with MD5 selected, for the files these tests fill with
        /// "123456789"; the hfv lists also carry it as the stored value.
        /// </summary>
        const string md5_of_digits = "25f9e794323b453885f5181f1b624d0b";

        /// <summary>
        /// The multi hash window as the tray item "Hash Multiple Files" opens it, set to algorithm
        /// unless that is null.
        /// </summary>
        static compare open_multi(string algorithm)
        {
            // Runs the main form's menu handler and then disposes the main form; the multi hash
            // window is looked up in Application.OpenForms afterwards, so it must stay open after
            // its opener is gone.
            Form1 main = gui.open_main();
            gui.call(main, "compareFilesToolStripMenuItem_Click", null, EventArgs.Empty);
            main.Dispose();
            compare multi = gui.open_form<compare>();
            // Passing null keeps whatever algorithm the window came up with, which lets a test see
            // the one it remembered.
            if (algorithm != null)
                multi.comboBox1.Text = algorithm;
            return multi;
        }

        static ToolStripButton button(compare multi, string name)
        {
            return gui.get<ToolStripButton>(multi, name);
        }

        static void wait_for_hashes(compare multi)
        {
            // The tests treat toolStripButton3 turning enabled as the end of hashing; pump_until
            // fails the test after 20 seconds.
            gui.pump_until(() => button(multi, "toolStripButton3").Enabled);
        }

        static string[] column(compare multi, int index)
        {
            // Reads one subitem per row, in list order: index 0 is the path, 1 the computed hash
            // text, and 2 the column a loaded list adds, which the tests compare with column 1.
            return multi.filelist.Items.Cast<ListViewItem>().Select(item => item.SubItems[index].Text).ToArray();
        }

        [Fact]
        public void added_files_are_hashed_one_at_a_time_with_the_toolbar_disabled()
        {
            compare multi = open_multi("CRC32");
            string dir = gui.temp_dir();

            multi.open_files(new[] { gui.write(dir, "a.txt", "123456789"), gui.write(dir, "b.txt", "abc") });

            // Right after open_files, the first row is already being hashed and the second is
            // queued, so rows are hashed one at a time.
            Assert.Equal(new[] { "generating...", "waiting" }, column(multi, 1));
            Assert.False(button(multi, "toolStripButton1").Enabled);
            wait_for_hashes(multi);
            // "cbf43926" is the CRC32 these tests expect for "123456789" and "352441c2" the one
            // for "abc"; rows keep the order the files were passed in.
            Assert.Equal(new[] { "cbf43926", "352441c2" }, column(multi, 1));
            multi.Dispose();
        }

        [Fact]
        public void import_directory_takes_the_filtered_files_of_the_folder_and_its_subfolders()
        {
            compare multi = open_multi("CRC32");
            string dir = gui.temp_dir();
            Directory.CreateDirectory(dir + "\\sub");
            foreach (string name in new[] { "a.jpg", "b.txt", "sub\\c.png", "sub\\d.txt" })
                gui.write(dir, name, "123456789");
            ToolStripButton import = button(multi, "toolStripButton4");

            // This first answer fills in the folder but presses cancel, so the list must stay
            // empty.
            gui.answer(f => f is importdir, delegate (Form f)
            {
                ((importdir)f).edit_location.Text = dir;
                gui.get<Button>(f, "btn_cancel").PerformClick();
            });
            import.PerformClick();
            Assert.Empty(multi.filelist.Items);

            gui.answer(f => f is importdir, delegate (Form f)
            {
                importdir dlg = (importdir)f;
                dlg.edit_location.Text = dir;
                // With the filter "jpg,png" and recursion on, a.jpg and sub\c.png match, while
                // b.txt and sub\d.txt are left out.
                dlg.radio_import_filter.Checked = true;
                dlg.edt_customfilter.Text = "jpg,png";
                dlg.chk_recursive.Checked = true;
                gui.get<Button>(f, "btn_ok").PerformClick();
            });
            import.PerformClick();
            // Pumps until both rows exist and each holds the CRC32 of "123456789".
            gui.pump_until(() => multi.filelist.Items.Count == 2 && column(multi, 1).All(h => h == "cbf43926"));

            // Paths are turned to backslashes and sorted, so neither the slash style nor the order
            // of the folder walk affects the check.
            Assert.Equal(new[] { dir + "\\a.jpg", dir + "\\sub\\c.png" }, column(multi, 0).Select(n => n.Replace('/', '\\')).OrderBy(n => n));
            multi.Dispose();
        }

        [Fact]
        public void an_hfv_list_marks_wrong_and_unreadable_files()
        {
            compare multi = open_multi("CRC32");
            string dir = gui.temp_dir();
            gui.write(dir, "right.txt", "123456789");
            gui.write(dir, "wrong.txt", "123456789");
            // The list has a comment line, a right and a wrong MD5 entry, a blank line, a line
            // with no separator and an entry for a file that does not exist; only three rows are
            // expected, so the blank line and the line without a separator add none.
            string hfv = gui.write(dir, "list.hfv", "; HashTray File Verification\r\nright.txt;MD5;" + md5_of_digits
                + "\r\nwrong.txt;MD5;00000000000000000000000000000000\r\n\r\nno separator\r\nmissing.txt;MD5;00\r\n");
            string other = gui.write(dir, "other.hfv", "missing.txt;MD5;00\r\n");

            // A list dropped while the hash of the list before still runs, an empty one too.
            multi.open_files(new[] { other });
            multi.open_files(new[] { gui.write(dir, "empty.hfv", "; no files\r\n") });
            wait_for_hashes(multi);
            // other.hfv is loaded again just before list.hfv; the three expected rows show that
            // the last list replaces the earlier one rather than adding to it.
            multi.open_files(new[] { other });
            multi.open_files(new[] { hfv });
            wait_for_hashes(multi);

            // Opening an hfv list switches the algorithm to the one it names, here MD5 instead of
            // the CRC32 the window started with.
            Assert.Equal("MD5", multi.comboBox1.Text);
            Assert.Equal(3, multi.filelist.Columns.Count);
            Assert.Equal(new[] { md5_of_digits, md5_of_digits, "*error reading file*" }, column(multi, 1));
            // Black marks a matching hash, Red a stored hash that differs (wrong.txt) and
            // OrangeRed a file that could not be read.
            Assert.Equal(new[] { Color.Black, Color.Red, Color.OrangeRed }, multi.filelist.Items.Cast<ListViewItem>().Select(item => item.SubItems[1].ForeColor));
            multi.Dispose();
        }

        [Fact]
        public void files_added_or_imported_into_an_opened_list_are_hashed()
        {
            compare multi = open_multi("CRC32");
            string dir = gui.temp_dir();
            gui.write(dir, "a.txt", "123456789");
            string hfv = gui.write(dir, "list.hfv", "a.txt;CRC32;cbf43926\r\n");
            multi.open_files(new[] { hfv });
            wait_for_hashes(multi);
            // button2_Click shows a file dialog; the answer types b.txt and presses its button,
            // adding the file to the opened list, where it is hashed with the list's CRC32.
            gui.answer(gui.is_file_dialog, gui.save_as(gui.write(dir, "b.txt", "abc"), 1));
            gui.call(multi, "button2_Click", null, EventArgs.Empty);
            wait_for_hashes(multi);
            Assert.Equal(new[] { "cbf43926", "352441c2" }, column(multi, 1));

            // Reopening the list brings it back to its single row, so the import below must raise
            // the count to exactly 2.
            multi.open_files(new[] { hfv });
            wait_for_hashes(multi);
            Directory.CreateDirectory(dir + "\\sub");
            gui.write(dir, "sub\\c.txt", "abc");
            gui.answer(f => f is importdir, delegate (Form f)
            {
                ((importdir)f).edit_location.Text = dir + "\\sub";
                gui.get<Button>(f, "btn_ok").PerformClick();
            });
            button(multi, "toolStripButton4").PerformClick();
            gui.pump_until(() => multi.filelist.Items.Count == 2 && button(multi, "toolStripButton3").Enabled);
            Assert.Equal(new[] { "cbf43926", "352441c2" }, column(multi, 1));
            multi.Dispose();
        }

        [Fact]
        public void a_list_saved_as_sfv_or_hfv_names_files_relative_and_reads_back()
        {
            compare multi = open_multi("CRC32");
            string dir = gui.temp_dir();
            multi.open_files(new[] { gui.write(dir, "a.txt", "123456789"), gui.write(dir, "b.txt", "abc") });
            wait_for_hashes(multi);
            ToolStripButton save = button(multi, "toolStripButton2");

            // A file already sits at list.sfv; the message box shown during this save is answered
            // Yes, and the later read proves the old contents were replaced.
            gui.write(dir, "list.sfv", new string('x', 100));
            // Filter index 2 gives an sfv file and index 1 an hfv file, as the contents checked
            // below show.
            gui.answer(gui.is_file_dialog, gui.save_as(dir + "\\list.sfv", 2));
            gui.answer(gui.is_message_box, f => f.DialogResult = DialogResult.Yes);
            save.PerformClick();
            gui.answer(gui.is_file_dialog, gui.save_as(dir + "\\list.hfv", 1));
            save.PerformClick();
            // Sfv lines are "name hash" and hfv lines "name;algorithm;hash", with names relative
            // to the list's folder.
            Assert.Equal(new[] { "a.txt cbf43926", "b.txt 352441c2" }, File.ReadAllLines(dir + "\\list.sfv"));
            Assert.Equal(new[] { "a.txt;CRC32;cbf43926", "b.txt;CRC32;352441c2" }, File.ReadAllLines(dir + "\\list.hfv"));

            // MD5 is selected and hashed first, so reading the sfv back must switch the algorithm
            // back to CRC32 and match every row in black.
            multi.comboBox1.Text = "MD5";
            wait_for_hashes(multi);
            multi.open_files(new[] { dir + "\\list.sfv" });
            wait_for_hashes(multi);
            Assert.Equal("CRC32", multi.comboBox1.Text);
            Assert.Equal(column(multi, 2), column(multi, 1));
            Assert.All(multi.filelist.Items.Cast<ListViewItem>(), item => Assert.Equal(Color.Black, item.SubItems[1].ForeColor));

            multi.comboBox1.Text = "MD5";
            wait_for_hashes(multi);
            // Saving an sfv while MD5 is selected must be refused with a message box and must
            // write no file.
            gui.answer(gui.is_file_dialog, gui.save_as(dir + "\\md5.sfv", 2));
            // error collects the message box text, read from a msgbox_text field when the form has
            // one, else from its title.
            var error = gui.answer(gui.is_message_box, f => f.Close());
            save.PerformClick();
            Assert.StartsWith("Simple File Verification only supports CRC32", error[0]);
            Assert.False(File.Exists(dir + "\\md5.sfv"));
            multi.Dispose();
        }

        [Fact]
        public void changing_the_algorithm_rehashes_every_row_and_stop_leaves_the_rest_waiting()
        {
            compare multi = open_multi("CRC32");
            string dir = gui.temp_dir();
            multi.open_files(new[] { gui.write(dir, "a.txt", "123456789"), gui.write(dir, "b.txt", "123456789") });
            wait_for_hashes(multi);

            // Setting only the combo box text triggers the rehash of both rows.
            multi.comboBox1.Text = "MD5";
            wait_for_hashes(multi);
            Assert.Equal(new[] { md5_of_digits, md5_of_digits }, column(multi, 1));

            // Stop pressed straight after rehash lets the row in progress finish while the second
            // row stays "waiting".
            button(multi, "btn_rehash").PerformClick();
            button(multi, "btn_stopgen").PerformClick();
            wait_for_hashes(multi);
            Assert.Equal(new[] { md5_of_digits, "waiting" }, column(multi, 1));
            multi.Dispose();
        }

        [Fact]
        public void rows_are_removed_only_after_a_yes()
        {
            compare multi = open_multi("CRC32");
            string dir = gui.temp_dir();
            multi.open_files(new[] { gui.write(dir, "a.txt", "1"), gui.write(dir, "b.txt", "2"), gui.write(dir, "c.txt", "3") });
            wait_for_hashes(multi);
            multi.filelist.Items[1].Selected = true;

            // The No answer must leave all three rows; the Yes answer then removes only the
            // selected b.txt.
            gui.answer(gui.is_message_box, f => f.DialogResult = DialogResult.No);
            gui.call(multi, "removeSelectedToolStripMenuItem_Click", null, EventArgs.Empty);
            Assert.Equal(3, multi.filelist.Items.Count);
            gui.answer(gui.is_message_box, f => f.DialogResult = DialogResult.Yes);
            gui.call(multi, "removeSelectedToolStripMenuItem_Click", null, EventArgs.Empty);
            Assert.Equal(new[] { dir + "\\a.txt", dir + "\\c.txt" }, column(multi, 0));

            // Select all, then remove all answered Yes, empties the list.
            gui.call(multi, "selectAllToolStripMenuItem_Click", null, EventArgs.Empty);
            Assert.Equal(2, multi.filelist.SelectedItems.Count);
            gui.answer(gui.is_message_box, f => f.DialogResult = DialogResult.Yes);
            gui.call(multi, "removeAllToolStripMenuItem_Click", null, EventArgs.Empty);
            Assert.Empty(multi.filelist.Items);
            multi.Dispose();
        }

        [Fact]
        public void the_next_window_opens_where_the_last_one_closed()
        {
            compare multi = open_multi("SHA1");
            // The bounds and the SHA1 choice set here are expected back on the next window, which
            // is opened with no algorithm given.
            multi.Bounds = new Rectangle(40, 50, 500, 300);
            multi.Close();

            compare next = open_multi(null);
            Assert.Equal(new Rectangle(40, 50, 500, 300), next.Bounds);
            Assert.Equal("SHA1", next.comboBox1.Text);
            next.Dispose();
        }

        [Fact]
        public void a_list_given_to_the_program_opens_in_a_multi_hash_window()
        {
            string dir = gui.temp_dir();
            gui.write(dir, "a.txt", "123456789");
            string hfv = gui.write(dir, "list.hfv", "a.txt;MD5;" + md5_of_digits + "\r\n");
            string[] shown = null;
            // While Main runs, each timer tick returns early until the window has finished
            // hashing. It then records both hash columns, closes the window and exits through the
            // main form.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Tick += delegate
            {
                compare multi = gui.open_form<compare>();
                if (!button(multi, "toolStripButton3").Enabled)
                    return;
                timer.Stop();
                // Columns 1 and 2 are joined; both must equal the MD5 stored for a.txt.
                shown = column(multi, 1).Concat(column(multi, 2)).ToArray();
                multi.Dispose();
                gui.exit(gui.open_form<Form1>());
            };
            timer.Start();

            // firstcreate is cleared as open_main does before making a Form1; Main is private and
            // static, so it is found by reflection and given the hfv path as its only argument.
            Program.firstcreate = false;
            typeof(Program).GetMethod("Main", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).Invoke(null, new object[] { new[] { hfv } });

            Assert.Equal(new[] { md5_of_digits, md5_of_digits }, shown);
        }
    }
}
