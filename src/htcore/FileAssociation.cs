using System;
using System.Collections;
using Microsoft.Win32;

namespace htcore
{
    /// <summary>
    /// Registers a file extension with the shell: ".ext" names a ProgID ("extfile") whose verbs
    /// run the commands added with AddCommand.
    /// </summary>
    public class FileAssociation
    {
        public string Extension { get; set; }
        public string ContentType { get; set; }
        public string FullName { get; set; }
        public string ProperName { get; set; }

        private ArrayList commands = new ArrayList();

        /// <summary>Adds a shell verb, such as "open", and the command line it runs.</summary>
        public void AddCommand(string verb, string command)
        {
            commands.Add(new string[] { verb, command });
        }

        /// <summary>
        /// Writes the association under HKEY_CLASSES_ROOT. Without the rights to write there
        /// nothing is written and no error is raised.
        /// </summary>
        public void Create()
        {
            string progid = Extension + "file";
            try
            {
                RegistryKey ext_key = Registry.ClassesRoot.CreateSubKey("." + Extension);
                ext_key.SetValue("", progid);
                ext_key.SetValue("Content Type", ContentType);
                ext_key.Close();

                RegistryKey prog_key = Registry.ClassesRoot.CreateSubKey(progid);
                prog_key.SetValue("", FullName);
                prog_key.SetValue("FriendlyTypeName", ProperName);
                foreach (string[] command in commands)
                {
                    RegistryKey command_key = prog_key.CreateSubKey("shell\\" + command[0] + "\\command");
                    command_key.SetValue("", command[1]);
                    command_key.Close();
                }
                prog_key.Close();
            }
            catch (Exception)
            {
            }
        }
    }
}
