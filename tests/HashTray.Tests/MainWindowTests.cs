/*
 * Drives the main window and its dialogs through the gui helpers. Each test opens a form and fills
 * its controls or calls its handlers by name. Any modal message box or file dialog is answered by
 * a handler registered before the click that shows it. The tests pump messages until background
 * work is done. Two tests clear the program's registry key first, so that what the next start
 * reads back comes only from the current run.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace HashTray.Tests
{
    public class MainWindowTests
    {
        [Fact]
        public void an_opened_file_shows_its_hash_name_and_size()
        {
            Form1 main = gui.open_main();
            gui.get<ComboBox>(main, "combobox1").Text = "SHA1";
            string file = gui.write(gui.temp_dir(), "data file.txt", "123456789");

            gui.call(main, "read_file", file);
            // Hashing runs in the background while the box shows the placeholder text, so messages
            // are pumped until that text changes.
            gui.pump_until(() => main.txt_hash.Text != "generating...");

            Assert.Equal("f7c3bc1d808e04732adf679965ccc34ca7ae3441", main.txt_hash.Text);
            Assert.Equal("data file.txt", gui.get<Label>(main, "lbl_filename").Text);
            // The 9-character text file is 9 bytes, and the size is shown with the unit spelled
            // out.
            Assert.Equal("9 Bytes", gui.get<Label>(main, "str_filesize").Text);

            // Two files dropped and hashed one by one: the hash shown is the last one's, even
            // when the first takes longer.
            string big = file.Replace("data file.txt", "big.bin");
            // 64 << 20 is 67,108,864 zero bytes, large enough that hashing it takes visibly longer
            // than hashing the 9-byte file.
            File.WriteAllBytes(big, new byte[64 << 20]);
            DateTime start = DateTime.Now;
            new htcore.hashwrap().generate_hash(big, "SHA1");
            // Times one SHA1 pass over the big file and then waits twice that time plus one
            // second. For example, a 0.5-second pass sets the deadline 2 seconds after the pass
            // ends.
            DateTime done = DateTime.Now.AddTicks(2 * (DateTime.Now - start).Ticks).AddSeconds(1);
            // Any message box shown while the drop is handled is answered No.
            gui.answer(gui.is_message_box, f => f.DialogResult = DialogResult.No);
            gui.call(main, "Form1_DragDrop", null, new DragEventArgs(new DataObject(DataFormats.FileDrop, new[] { big, file }), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));
            gui.pump_until(() => DateTime.Now > done);
            Assert.Equal(file, main.textBox1.Text);
            // The big file is listed first in the drop, so the path and hash shown must be those
            // of the small file dropped after it.
            Assert.Equal("f7c3bc1d808e04732adf679965ccc34ca7ae3441", main.txt_hash.Text);
            File.Delete(big);
            main.Dispose();
        }

        [Fact]
        public void without_a_licence_the_registration_dialog_opens_and_the_hash_items_stay_disabled()
        {
            // Precondition: no licence file sits beside the executable.
            Assert.False(File.Exists(Application.StartupPath + "\\license.dat"));
            // The registration dialog is closed as soon as it appears, and the returned collection
            // records each time it is matched.
            var shown = gui.answer(f => f is hashtray.registrationdlg, f => f.Close());
            Program.firstcreate = true;
            Form1 main = new Form1();
            main.Show();
            Application.DoEvents();

            Assert.Single(shown);
            // All three hash menu items must stay disabled without a licence.
            foreach (string item in new[] { "calculateHashToolStripMenuItem", "compareFilesToolStripMenuItem", "downloadValidateFileToolStripMenuItem" })
                Assert.False(gui.get<ToolStripMenuItem>(main, item).Enabled, item);
            main.Dispose();
        }

        [Fact]
        public void registration_is_refused_and_writes_no_licence()
        {
            hashtray.registrationdlg reg = new hashtray.registrationdlg();
            reg.Show();
            Button register = gui.get<Button>(reg, "btn_register");

            // Each answer is registered before its click because MessageBox.Show blocks until the
            // box is closed. The first click has both fields empty and gets the warning.
            var empty = gui.answer(gui.is_message_box, f => f.Close());
            register.PerformClick();
            reg.reg_email.Text = "user@example.com";
            reg.reg_pass.Text = "secret";
            var registered = gui.answer(gui.is_message_box, f => f.Close());
            register.PerformClick();
            var trial = gui.answer(gui.is_message_box, f => f.Close());
            reg.button1.PerformClick();

            Assert.StartsWith("Please enter", empty[0]);
            Assert.Contains("refused the register request", registered[0]);
            Assert.Contains("refused the trial request", trial[0]);
            Assert.False(File.Exists(Application.StartupPath + "\\license.dat"));
            reg.Dispose();
        }

        [Fact]
        public void saving_a_hash_replaces_a_longer_file()
        {
            Form1 main = gui.open_main();
            main.txt_hash.Text = "abcd";
            string file = gui.write(gui.temp_dir(), "hash.txt", "0123456789abcdef");

            // The save dialog is answered with the existing 16-character file, and the overwrite
            // question is answered Yes.
            gui.answer(gui.is_file_dialog, gui.save_as(file, 1));
            var replace = gui.answer(gui.is_message_box, f => f.DialogResult = DialogResult.Yes);
            gui.call(main, "btn_hashsave_Click", null, EventArgs.Empty);

            Assert.Single(replace);
            // Saving "abcd" over "0123456789abcdef" must leave exactly "abcd", not the four new
            // characters followed by the old tail.
            Assert.Equal("abcd", File.ReadAllText(file));
            main.Dispose();
        }

        [Fact]
        public void the_window_place_and_last_algorithm_are_read_back_at_the_next_start()
        {
            // Passing false lets the delete succeed when the key does not exist.
            Registry.CurrentUser.DeleteSubKeyTree("Software\\FenriZo\\HashTray", false);
            Form1 main = gui.open_main();
            gui.get<ComboBox>(main, "combobox1").Text = "CRC32";
            main.Left = 123;
            main.Top = 45;
            // The values are checked only in a second window opened after this exit.
            gui.exit(main);

            Form1 next = gui.open_main();
            Assert.Equal("CRC32", gui.get<ComboBox>(next, "combobox1").Text);
            Assert.Equal(123, next.Left);
            Assert.Equal(45, next.Top);
            next.Dispose();
        }

        [Fact]
        public void settings_ok_sets_the_algorithm_of_the_next_start()
        {
            Registry.CurrentUser.DeleteSubKeyTree("Software\\FenriZo\\HashTray", false);
            Form1 main = gui.open_main();
            gui.call(main, "settingsToolStripMenuItem_Click", null, EventArgs.Empty);
            settings sett = gui.open_form<settings>();
            sett.rd_alwaysuse.Checked = true;
            sett.comboBox1.Text = "SHA512";
            sett.chk_autostart.Checked = false;
            gui.get<Button>(sett, "btn_ok").PerformClick();
            gui.exit(main);

            // CreateSubKey opens the Run key if it exists, and GetValue gives null for a missing
            // value, so null means unchecking autostart removed the entry.
            Assert.Null(Registry.CurrentUser.CreateSubKey("Software\\Microsoft\\Windows\\CurrentVersion\\Run\\").GetValue("HashTray"));
            Form1 next = gui.open_main();
            Assert.Equal("SHA512", gui.get<ComboBox>(next, "combobox1").Text);
            next.Dispose();
        }

        [Fact]
        public void compare_hash_says_whether_two_hashes_match()
        {
            Form1 main = gui.open_main();
            var results = new System.Collections.Generic.List<string>();
            // The handler runs while the compare dialog is shown. " ABCDEF " against "abcdef" must
            // match, and "abcdee", which differs in the last letter, must not.
            gui.answer(f => f is smallhashcmp, delegate (Form f)
            {
                gui.get<TextBox>(f, "txt_hash1").Text = " ABCDEF ";
                gui.get<TextBox>(f, "txt_hash2").Text = "abcdef";
                results.Add(gui.get<Label>(f, "lbl_result").Text);
                gui.get<TextBox>(f, "txt_hash2").Text = "abcdee";
                results.Add(gui.get<Label>(f, "lbl_result").Text);
                f.Close();
            });

            gui.get<ToolStripMenuItem>(main, "compareHashToolStripMenuItem").PerformClick();

            Assert.Equal(new[] { "The hashes match.", "The hashes do not match." }, results);
            main.Dispose();
        }

        [Fact]
        public void download_and_verify_checks_the_downloaded_file_against_the_expected_hash()
        {
            // Binding a listener to port 0 makes the system pick a free port, which is read and
            // then released so that HttpListener can serve on it.
            System.Net.Sockets.TcpListener probe = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
            probe.Start();
            string url = "http://127.0.0.1:" + ((System.Net.IPEndPoint)probe.LocalEndpoint).Port + "/";
            probe.Stop();
            System.Net.HttpListener server = new System.Net.HttpListener();
            server.Prefixes.Add(url);
            server.Start();
            server.BeginGetContext(serve, server);

            Form1 main = gui.open_main();
            gui.call(main, "downloadValidateFileToolStripMenuItem_Click", null, EventArgs.Empty);
            dlg_dlvf dlg = gui.open_form<dlg_dlvf>();
            dlg.comboBox1.Text = "CRC32";
            Button download = gui.get<Button>(dlg, "btn_download");
            Label status = gui.get<Label>(dlg, "lbl_status");
            string dir = gui.temp_dir();

            // Clicking Download with no address must give the warning.
            var empty = gui.answer(gui.is_message_box, f => f.Close());
            download.PerformClick();
            Assert.StartsWith("Please enter the address", empty[0]);

            // Case 0 gives the expected hash in upper case with a space and must match. Case 1
            // downloads the same file against a wrong value. Case 2 asks for a path that the
            // server answers with 404.
            string[] files = { "check.txt", "check.txt", "missing.txt" };
            string[] expected = { "CBF4 3926", "00000000", "" };
            string[] said = new string[3];
            for (int i = 0; i < 3; i++)
            {
                gui.get<TextBox>(dlg, "txt_url").Text = url + files[i];
                gui.get<TextBox>(dlg, "txt_hash").Text = expected[i];
                gui.answer(gui.is_file_dialog, gui.save_as(dir + "\\download" + i + ".txt", 1));
                download.PerformClick();
                // The button is disabled while the download runs, so pumping until it is enabled
                // again waits for the status text.
                Assert.False(download.Enabled);
                gui.pump_until(() => download.Enabled);
                said[i] = status.Text;
            }
            Assert.Equal("CRC32: cbf43926\nThe hash matches.", said[0]);
            Assert.Equal("CRC32: cbf43926\nThe hash does not match.", said[1]);
            Assert.StartsWith("download failed:", said[2]);
            Assert.Equal("123456789", File.ReadAllText(dir + "\\download0.txt"));
            server.Close();
            main.Dispose();
        }

        /// <summary>
        /// Serves every request with the body "123456789". Any path other than /check.txt gets
        /// status 404 first, so the download reports a failure.
        /// </summary>
        static void serve(IAsyncResult ar)
        {
            System.Net.HttpListener server = (System.Net.HttpListener)ar.AsyncState;
            System.Net.HttpListenerContext context = server.EndGetContext(ar);
            // Accepting the next request starts before this one is answered, so each of the three
            // downloads in the loop is served.
            server.BeginGetContext(serve, server);
            if (context.Request.Url.AbsolutePath != "/check.txt")
                context.Response.StatusCode = 404;
            byte[] body = System.Text.Encoding.ASCII.GetBytes("123456789");
            context.Response.OutputStream.Write(body, 0, body.Length);
            context.Response.Close();
        }
    }
}
