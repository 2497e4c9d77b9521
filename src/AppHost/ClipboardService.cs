/*
 * Wraps three host facilities behind one shared object that is created on first request: the
 * Windows Forms clipboard, one read-only subkey under the current user's registry hive, and an
 * appending text log. The registry and log parts each keep one handle in an instance field, so
 * calls must come in open, use, close order: OpenKey before ReadValue, and Open before Write or
 * Echo_SimLog. The clipboard calls keep no state and, as Windows Forms requires, must run on an
 * STA thread.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;

namespace AppHost
{
    /// <summary>
    /// The program's host services: the clipboard, the key store in the user's registry that
    /// holds the device authorisation keys, and a text log writer.
    /// </summary>
    public class ClipboardService
    {
        private static ClipboardService instance;
        private RegistryKey key;
        private StreamWriter writer;

        /// <summary>
        /// Builds the object on the first call and returns that same object on every later call.
        /// </summary>
        public static ClipboardService GetInstance()
        {
            if (instance == null)
            {
                instance = new ClipboardService();
            }
            return instance;
        }

        public bool HasString(string format)
        {
            return Clipboard.ContainsData(format);
        }

        public string Get()
        {
            return Clipboard.GetText();
        }

        public bool Contains(string text)
        {
            return Clipboard.GetText().Contains(text);
        }

        public void Set(string text)
        {
            Clipboard.SetText(text);
        }

        public void Clear()
        {
            Clipboard.Clear();
        }

        public bool OpenKey(string name)
        {
            // OpenSubKey with one argument opens the key read-only and gives null when the subkey
            // does not exist, so ReadValue then yields an empty string.
            key = Registry.CurrentUser.OpenSubKey(name);
            return key != null;
        }

        public string ReadValue()
        {
            // GetValue("") reads the key's default value, and Convert.ToString turns a missing
            // (null) value into an empty string.
            return key == null ? "" : Convert.ToString(key.GetValue(""));
        }

        public void CloseKey()
        {
            if (key != null)
            {
                key.Close();
                // Clearing the field makes a second CloseKey do nothing.
                key = null;
            }
        }

        /// <summary>
        /// Opens the log file at the address for appending, creating its folder.
        /// </summary>
        public bool Open(string address)
        {
            try
            {
                // A relative address resolves against the current directory, and CreateDirectory
                // does nothing when the folder already exists.
                Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(address)));
                writer = new StreamWriter(address, true);
                // Each line reaches the file as soon as it is written, with no separate flush
                // call.
                writer.AutoFlush = true;
                return true;
            }
            catch
            {
                // Any failure here, such as a bad path or a locked file, is reported only as
                // false.
                return false;
            }
        }

        public void Write(string line)
        {
            // Requires a successful Open first, because writer is null before that and after
            // Close.
            writer.WriteLine(line);
        }

        public void Echo_SimLog(string log)
        {
            // Puts a local timestamp in front of the text, on a 24-hour clock with milliseconds
            // and followed by one space.
            writer.WriteLine(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff") + " " + log);
        }

        public void Close()
        {
            if (writer != null)
            {
                writer.Close();
                writer = null;
            }
        }
    }
}
