using System;
using System.Windows.Forms;

namespace HashTray
{
    static class Program
    {
        /// <summary>
        /// True until the first Form1 is created; Form1's constructor reads and clears it, so only
        /// that first window runs the licence check and starts minimised.
        /// </summary>
        public static bool firstcreate = true;

        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Form1 mainform = new Form1();

            // The .hfv association starts "HashTray.exe %1": the paths given are opened in a
            // multi hash window, as Form1 does for dropped files.
            if (args.Length > 0)
            {
                compare newcmpform = new compare();
                foreach (object alg in new htcore.basefunk().hash_types)
                    newcmpform.comboBox1.Items.Add(alg);
                newcmpform.Show();
                newcmpform.open_files(args);
            }

            Application.Run(mainform);
        }
    }
}
