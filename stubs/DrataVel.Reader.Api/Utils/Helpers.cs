// Stands in for the reader SDK's small helpers: API log, dates, hex, DES, files, host ids and registry.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.NetworkInformation;
using System.Security.Cryptography;
using System.Text;
using Microsoft.Win32;

namespace DrataVel.Reader.Api.Utils
{
    public delegate void delegateApiLog(string msg);

    /// <summary>Traffic of the reader links (every line sent and received), for whoever subscribes.</summary>
    public static class Log
    {
        public static event delegateApiLog OnApiLog;

        internal static void Write(string msg)
        {
            try
            {
                OnApiLog?.Invoke(msg);
            }
            catch (Exception)
            {
            }
        }
    }

    public static class DateTimeUtils
    {
        public static string Now
        {
            get { return DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff"); }
        }

        /// <summary>Whole seconds since the time.</summary>
        public static long ElapseS(DateTime since)
        {
            return (long)(DateTime.Now - since).TotalSeconds;
        }

        /// <summary>Whole seconds from start to end.</summary>
        public static long Duration(DateTime end, DateTime start)
        {
            return (long)(end - start).TotalSeconds;
        }
    }

    public static class HexUtils
    {
        public static string BytesToHexString(byte[] data)
        {
            return Util.BytesToHexString(data);
        }

        public static string BytesToHexString(byte[] data, int start, int len)
        {
            byte[] part = new byte[len];
            Array.Copy(data, start, part, 0, len);
            return Util.BytesToHexString(part);
        }

        public static byte[] HexStringToBytes(string hex)
        {
            return Util.ConvertHexStringToByteArray(hex);
        }
    }

    /// <summary>DES and triple DES in ECB mode, zero padded; the IV is not used by ECB.</summary>
    public static class DESUtils
    {
        public static byte[] Des3EncodeECB(byte[] key, byte[] iv, byte[] data)
        {
            return Run(new TripleDESCryptoServiceProvider(), key, data, true);
        }

        public static byte[] Des3DecodeECB(byte[] key, byte[] iv, byte[] data)
        {
            return Run(new TripleDESCryptoServiceProvider(), key, data, false);
        }

        public static byte[] DesDecodeECB(byte[] key, byte[] iv, byte[] data)
        {
            return Run(new DESCryptoServiceProvider(), key, data, false);
        }

        private static byte[] Run(SymmetricAlgorithm alg, byte[] key, byte[] data, bool encrypt)
        {
            using (alg)
            {
                alg.Mode = CipherMode.ECB;
                alg.Padding = PaddingMode.Zeros;
                byte[] iv = new byte[alg.BlockSize / 8];
                using (ICryptoTransform t = encrypt ? alg.CreateEncryptor(key, iv) : alg.CreateDecryptor(key, iv))
                {
                    return t.TransformFinalBlock(data, 0, data.Length);
                }
            }
        }
    }

    public static class FileUtils
    {
        public static string ReadFile(string path)
        {
            return File.ReadAllText(path);
        }

        public static void SaveFile(string path, string text)
        {
            File.WriteAllText(path, text);
        }
    }

    public static class SystemUtils
    {
        /// <summary>Processor ids the machine reports (WMI ProcessorId, or "Serial" lines of /proc/cpuinfo); empty if it reports none.</summary>
        public static List<string> GetCpuID()
        {
            List<string> ids = new List<string>();
            try
            {
                using (System.Management.ManagementObjectSearcher s = new System.Management.ManagementObjectSearcher("select ProcessorId from Win32_Processor"))
                {
                    foreach (System.Management.ManagementBaseObject o in s.Get())
                    {
                        string id = o["ProcessorId"]?.ToString();
                        if (!string.IsNullOrEmpty(id))
                        {
                            ids.Add(id.Trim());
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
            try
            {
                if (ids.Count == 0 && File.Exists("/proc/cpuinfo"))
                {
                    foreach (string line in File.ReadAllLines("/proc/cpuinfo"))
                    {
                        int i = line.IndexOf(':');
                        if (i > 0 && line.Substring(0, i).Trim() == "Serial")
                        {
                            ids.Add(line.Substring(i + 1).Trim());
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
            return ids;
        }

        /// <summary>The MAC addresses of the network interfaces (loopback excluded), as 12 hex digits.</summary>
        public static List<string> GetMacByNetworkInterface()
        {
            List<string> macs = new List<string>();
            foreach (NetworkInterface ni in NetworkInterface.GetAllNetworkInterfaces())
            {
                byte[] mac = ni.NetworkInterfaceType == NetworkInterfaceType.Loopback ? null : ni.GetPhysicalAddress().GetAddressBytes();
                if (mac != null && mac.Length == 6)
                {
                    macs.Add(Util.BytesToHexString(mac));
                }
            }
            return macs;
        }
    }

    /// <summary>Values under one registry key; a value that cannot be read is null, a failed write is dropped.</summary>
    public class RegUtils
    {
        private readonly RegistryKey root;
        private readonly string subKey;

        public RegUtils(RegistryKey root, string subKey)
        {
            this.root = root;
            this.subKey = subKey;
        }

        public string this[string name]
        {
            get
            {
                try
                {
                    using (RegistryKey k = root.OpenSubKey(subKey))
                    {
                        return k?.GetValue(name)?.ToString();
                    }
                }
                catch (Exception)
                {
                    return null;
                }
            }
            set
            {
                try
                {
                    using (RegistryKey k = root.CreateSubKey(subKey))
                    {
                        k.SetValue(name, value);
                    }
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>The licence-server check. There is no licence server, so it always refuses.</summary>
        public static bool TryAuth()
        {
            return false;
        }
    }
}
