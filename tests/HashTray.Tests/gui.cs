using System;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace HashTray.Tests
{
    /// <summary>Test helpers: reaching the forms' private members, pumping messages, answering dialogs.</summary>
    static class gui
    {
        const BindingFlags all = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

        public static Form1 open_main()
        {
            Program.firstcreate = false;
            Form1 main = new Form1();
            main.Show();
            return main;
        }

        /// <summary>Exits the program as the tray menu's Exit does, saving its settings.</summary>
        public static void exit(Form1 main)
        {
            call(main, "exitToolStripMenuItem_Click", null, EventArgs.Empty);
        }

        public static T open_form<T>() where T : Form
        {
            foreach (Form f in Application.OpenForms)
                if (f is T) return (T)f;
            throw new InvalidOperationException(typeof(T).Name + " is not open");
        }

        public static object call(object target, string method, params object[] args)
        {
            return target.GetType().GetMethod(method, all).Invoke(target, args);
        }

        public static T get<T>(object target, string field)
        {
            return (T)target.GetType().GetField(field, all).GetValue(target);
        }

        /// <summary>Pumps the message queue until done() holds, failing after 20 seconds.</summary>
        public static void pump_until(Func<bool> done)
        {
            DateTime end = DateTime.Now.AddSeconds(20);
            while (!done())
            {
                Assert.True(DateTime.Now < end, "timed out");
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        /// <summary>
        /// Once a form that match() accepts is open, hands it to answer() (which closes it); the
        /// returned list collects the text of each message box closed that way.
        /// </summary>
        public static System.Collections.Generic.List<string> answer(Func<Form, bool> match, Action<Form> answer)
        {
            var seen = new System.Collections.Generic.List<string>();
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 100;
            timer.Tick += delegate
            {
                foreach (Form f in Application.OpenForms)
                    if (f.Visible && match(f))
                    {
                        timer.Stop();
                        FieldInfo text = f.GetType().GetField("msgbox_text", all);
                        seen.Add(text != null ? (string)text.GetValue(f) : f.Text);
                        answer(f);
                        return;
                    }
            };
            timer.Start();
            return seen;
        }

        public static bool is_message_box(Form f)
        {
            return f.GetType().Name == "MessageBoxForm";
        }

        public static bool is_file_dialog(Form f)
        {
            return f.GetType().Name == "DialogForm";
        }

        /// <summary>Types path into a file dialog, picks the filter (from 1) and presses Save (or Open).</summary>
        public static Action<Form> save_as(string path, int filterindex)
        {
            return delegate (Form f)
            {
                foreach (Control c in f.Controls)
                {
                    if (c.GetType() == typeof(ComboBox) && ((ComboBox)c).DropDownStyle == ComboBoxStyle.DropDownList)
                        ((ComboBox)c).SelectedIndex = filterindex - 1;
                    else if (c.GetType() == typeof(ComboBox))
                        c.Text = path;
                }
                foreach (Control c in f.Controls)
                    if (c is Button && (c.Text == "Save" || c.Text == "Open"))
                        ((Button)c).PerformClick();
            };
        }

        /// <summary>A new folder under the temp folder, as a Windows path (backslashes).</summary>
        public static string temp_dir()
        {
            string dir = Path.Combine(Path.GetTempPath(), "hashtray-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir.Replace('/', '\\');
        }

        public static string write(string dir, string name, string text)
        {
            string path = dir + "\\" + name;
            File.WriteAllText(path, text);
            return path;
        }
    }
}
