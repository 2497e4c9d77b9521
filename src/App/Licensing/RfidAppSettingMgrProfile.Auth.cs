/*
 * Reads a 64-hex-character license file, decrypts it with DES, and accepts it only if it names a
 * CPU ID and a MAC address found on this machine. It then keeps the license's issue and expiry
 * dates. One lazily created instance also counts seconds against the license, carried across runs
 * through a registry value. The constructor resumes that count, LoadLicense or SaveLicense fills
 * in the dates, and IsLicenseValid checks the clock and the count and saves the count at most
 * every 600 seconds.
 */
using System;
using DrataVel.Reader.Api.Utils;


using DrataVel.Reader.Demo.Helper;
using DrataVel.Reader.Demo.Config;

namespace App.Licensing
{
    /// <summary>
    /// 软件授权管理
    /// </summary>
    internal class LicenseManager
    {
        static LicenseManager instance;
        /// <summary>
        /// Hex key text from resources, used by Des3EncodeECB to build the DES key for each license
        /// file.
        /// </summary>
        string keyHex;
        DateTime expiryTime;
        DateTime issueTime;
        /// <summary>
        /// Start point of the count; the constructor moves it back by the stored seconds so that
        /// counting goes on from earlier runs.
        /// </summary>
        DateTime lastCheck;
        /// <summary>
        /// Time of the last registry write of the count, used to space out writes.
        /// </summary>
        DateTime lastSave;
        RegUtils registry;

        public static LicenseManager GetInstance()
        {
            if (instance == null)
            {
                instance = new LicenseManager();
            }
            return instance;
        }

        public DateTime GetExpiryTime()
        {
            return this.expiryTime;
        }

        public void SetExpiryTime(DateTime c)
        {
            this.expiryTime = c;
        }

        public DateTime GetIssueTime()
        {
            return this.issueTime;
        }

        public void SetIssueTime(DateTime c)
        {
            this.issueTime = c;
        }

        public DateTime GetLastCheck()
        {
            return this.lastCheck;
        }

        public void SetLastCheck(DateTime c)
        {
            this.lastCheck = c;
        }

        public LicenseManager()
        {
            this.keyHex = ResourceStrings.Lookup.GetString(102972);
            this.lastCheck = DateTime.Now;
            this.lastSave = DateTime.Now;
            this.registry = new RegUtils(Microsoft.Win32.Registry.LocalMachine, ResourceStrings.Lookup.GetString(15870));
            long num = 0;
            try
            {
                // Any failure to read or convert the stored value leaves lastCheck at the current
                // time, so the count restarts from zero.
                num = Convert.ToInt64(this.registry[ResourceStrings.Lookup.GetString(103040)]);
                // Zero or negative stored values are ignored.
                if (num > 0)
                {
                    this.lastCheck = this.lastCheck.AddSeconds(-num);
                }
            }
            catch
            {
            }
        }

        //解密授权信息
        public void LoadLicense()
        {
            string text = "";
            try
            {
                text = FileUtils.ReadFile(AppConfigControl.Instance.RootPath + ResourceStrings.Lookup.GetString(103056));
            }
            catch (Exception)
            {
                throw new Exception(ResourceStrings.Lookup.GetString(103082));
            }
            // 64 hex characters give 32 bytes, read as four 8-byte blocks.
            if (text.Length != 64)
            {
                throw new Exception(ResourceStrings.Lookup.GetString(103110));
            }
            byte[] array = HexUtils.HexStringToBytes(text);
            byte[] array2 = new byte[8];
            byte[] array3 = new byte[8];
            byte[] array4 = new byte[8];
            byte[] array5 = new byte[8];
            // Block layout: bytes 0-7 MAC, 8-15 CPU ID, 16-23 dates, 24-31 a clear seed for the
            // key.
            Array.Copy(array, 0, array4, 0, 8);
            Array.Copy(array, 8, array5, 0, 8);
            Array.Copy(array, 16, array3, 0, 8);
            Array.Copy(array, 24, array2, 0, 8);
            // The DES key is the seed block encrypted with keyHex, so each license file carries
            // its own key.
            byte[] array6 = DESUtils.Des3EncodeECB(HexUtils.HexStringToBytes(this.keyHex), null, array2);
            array4 = DESUtils.DesDecodeECB(array6, null, array4);
            array5 = DESUtils.DesDecodeECB(array6, null, array5);
            array3 = DESUtils.DesDecodeECB(array6, null, array3);
            // Only the first 6 bytes of the MAC block are used, giving 12 hex characters.
            string text2 = HexUtils.BytesToHexString(array4, 0, 6);
            string text3 =  HexUtils.BytesToHexString(array5);
            // Expiry comes from bytes 4-7 as year, month and day joined by a separator string;
            // e.g. bytes 20 25 12 31 give "2025", "12", "31". The issue date is built the same way
            // from bytes 0-3.
            string text4 = HexUtils.BytesToHexString(array3, 4, 2) + ResourceStrings.Lookup.GetString(91680) + HexUtils.BytesToHexString(array3, 6, 1) + ResourceStrings.Lookup.GetString(91680) + HexUtils.BytesToHexString(array3, 7, 1);
            string text5 = HexUtils.BytesToHexString(array3, 0, 2) + ResourceStrings.Lookup.GetString(91680) + HexUtils.BytesToHexString(array3, 2, 1) + ResourceStrings.Lookup.GetString(91680) + HexUtils.BytesToHexString(array3, 3, 1);
            System.Collections.Generic.List<string> cpuID = SystemUtils.GetCpuID();
            System.Collections.Generic.List<string> macByNetworkInterface = SystemUtils.GetMacByNetworkInterface();
            bool flag = false;
            bool flag2 = false;
            // A null list leaves its flag false, which rejects the license.
            if (cpuID != null)
            {
                foreach (string text6 in cpuID)
                {
                    if (string.Compare(text6, text3, true) == 0)
                    {
                        flag2 = true;
                        break;
                    }
                }
            }
            if (macByNetworkInterface != null)
            {
                foreach (string text7 in macByNetworkInterface)
                {
                    if (string.Compare(text7, text2, true) == 0)
                    {
                        flag = true;
                        break;
                    }
                }
            }
            // Both the CPU ID and the MAC must match.
            if (!flag || !flag2)
            {
                throw new Exception(ResourceStrings.Lookup.GetString(103140));
            }
            // The dates are set only after the hardware check passes; Parse throws on text that is
            // not a date.
            this.expiryTime = DateTime.Parse(text4);
            this.issueTime = DateTime.Parse(text5);
        }

        public void SaveLicense(string c)
        {
            // The file is written before it is checked; if LoadLicense throws, the file stays on
            // disk and lastCheck and the registry are unchanged.
            FileUtils.SaveFile(AppConfigControl.Instance.RootPath + ResourceStrings.Lookup.GetString(103056), c);
            LoadLicense();
            this.lastCheck = DateTime.Now;
            // Resets the stored count to a resource value.
            this.registry[ResourceStrings.Lookup.GetString(103040)] = ResourceStrings.Lookup.GetString(8512);
        }

        public bool IsLicenseValid()
        {
            DateTime now = DateTime.Now;
            if (now > this.expiryTime)
            {
                return false;
            }
            // Seconds since lastCheck, including the count carried from earlier runs, checked
            // against the license's issue-to-expiry span.
            long num = DateTimeUtils.ElapseS(this.lastCheck);
            if (num > DateTimeUtils.Duration(this.expiryTime, this.issueTime))
            {
                return false;
            }
            // Saves the count to the registry at most once per 600 seconds.
            if (DateTimeUtils.ElapseS(this.lastSave) > 600L)
            {
                this.registry[ResourceStrings.Lookup.GetString(103040)] = num.ToString();
                this.lastSave = DateTime.Now;
            }
            return true;
        }
    }
}
