using System;
using System.Diagnostics;
using Microsoft.Win32;

namespace RemoteHandler
{
    /// <summary>
    /// Registers a file extension for the current user (HKCU\Software\Classes), so that opening such
    /// a file starts the program with the file as argument. Mono keeps the registry in its own store.
    /// </summary>
    public static class FileAssociation
    {
        private const string Classes = @"Software\Classes\";

        public static void Associate(string extension, string progId, string description, string iconPath, string exePath)
        {
            using (RegistryKey ext = Registry.CurrentUser.CreateSubKey(Classes + extension))
                ext.SetValue("", progId);
            using (RegistryKey prog = Registry.CurrentUser.CreateSubKey(Classes + progId))
            {
                prog.SetValue("", description);
                using (RegistryKey icon = prog.CreateSubKey("DefaultIcon"))
                    icon.SetValue("", "\"" + iconPath + "\",0");
                using (RegistryKey command = prog.CreateSubKey(@"shell\open\command"))
                    command.SetValue("", "\"" + exePath + "\" \"%1\"");
            }
        }

        /// <summary>Removes the program ID, and the extension's entry when it still points to it.</summary>
        public static void RemoveAssociation(string extension, string progId)
        {
            using (RegistryKey ext = Registry.CurrentUser.OpenSubKey(Classes + extension))
            {
                if (ext != null && progId.Equals(ext.GetValue("")))
                {
                    ext.Close();
                    Registry.CurrentUser.DeleteSubKeyTree(Classes + extension, false);
                }
            }
            Registry.CurrentUser.DeleteSubKeyTree(Classes + progId, false);
        }

        /// <summary>
        /// Opens a file, folder or address with the program the desktop associates with it. Mono's
        /// Process.Start cannot hand a document or folder to the desktop on Linux (it throws), so there
        /// the path goes to xdg-open, with the backslashes that MONO_IOMAP maps for file access.
        /// </summary>
        public static void Open(string path)
        {
            if (Environment.OSVersion.Platform == PlatformID.Unix)
                Process.Start("xdg-open", "\"" + path.Replace('\\', '/') + "\"");
            else
                Process.Start(path);
        }
    }
}
