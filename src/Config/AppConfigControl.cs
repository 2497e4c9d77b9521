/*
 * Provides one shared settings object whose named string properties each read or write a single
 * item element in a config.xml file. The constructor picks the folder holding that file: a
 * Config_9C subfolder of the application base directory if it exists, otherwise the base directory
 * itself. Every property access goes through Get or Set, which reload the file from disk on each
 * call, so nothing is cached and each Set rewrites the whole file. Two private helpers turn text
 * into triple-DES ciphertext as hex and back, using the key bytes set in the constructor.
 */
using System;
using System.IO;

using System.Xml;
using DrataVel.Reader.Api.Utils;

namespace DrataVel.Reader.Demo.Config
{
    public class AppConfigControl
    {
        /// <summary>
        /// Cipher key handed to DESUtils for both encryption and decryption; assigned once in the
        /// constructor and never changed afterwards.
        /// </summary>
        private byte[] m_keys;

        /// <summary>
        /// Backing field for Instance; stays null until the first read of that property.
        /// </summary>
        private static AppConfigControl m_instance;

        /// <summary>
        /// Always ends with a directory separator, so Get and Set can append "config.xml" with
        /// plain string concatenation.
        /// </summary>
        private string m_rootPath;

        /// <summary>
        /// UTF-8 encodes the text, encrypts it with triple-DES in ECB mode (null passed for the IV
        /// argument) and returns the ciphertext as hex; any exception comes back as an empty string
        /// instead of being thrown.
        /// </summary>
        private string GetEncryptString(string plainText)
        {
            try
            {
                byte[] src = System.Text.Encoding.UTF8.GetBytes(plainText);
                return Util.BytesToHexString(DESUtils.Des3EncodeECB(m_keys, null, src));
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// Reverses GetEncryptString: hex to bytes, decrypt, decode as UTF-8. NUL characters are
        /// then trimmed from both ends of the text. Any exception, such as malformed hex, yields an
        /// empty string.
        /// </summary>
        private string GetDecryptString(string hexText)
        {
            try
            {
                byte[] src = Util.ConvertHexStringToByteArray(hexText);
                byte[] tmp = DESUtils.Des3DecodeECB(m_keys, null, src);
                return System.Text.Encoding.UTF8.GetString(tmp).Trim('\0');
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// Created on first access and returned on every later access; the constructor is public,
        /// so separately built instances can also exist.
        /// </summary>
        public static AppConfigControl Instance
        {
            get
            {
                if (m_instance == null)
                {
                    m_instance = new AppConfigControl();
                }
                return m_instance;
            }
        }

        public AppConfigControl()
        {
            // The ASCII bytes of a fixed string become the key used by both cipher helpers.
            this.m_keys = System.Text.Encoding.ASCII.GetBytes("KEY_PLACEHOLDER_");
            // With a base directory of C:\App\ this gives C:\App\Config_9C\.
            m_rootPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Config_9C") + Path.DirectorySeparatorChar;
            // Any exception raised while checking the folder is swallowed, which leaves the
            // Config_9C path in place.
            try
            {
                if (!Directory.Exists(m_rootPath))
                {
                    // Trimming and then re-adding the separator leaves exactly one at the end
                    // whichever form BaseDirectory has; C:\App\ becomes C:\App and then C:\App\
                    // again.
                    m_rootPath = AppDomain.CurrentDomain.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
                }
            }
            catch { }
        }

        public string RootPath
        {
            get
            {
                return m_rootPath;
            }
        }

        /// <summary>
        /// Each property below maps to one item name and stores its value as text; a getter returns
        /// an empty string when no item has that name, so callers must parse and default values
        /// themselves.
        /// </summary>
        public string RunMode
        {
            get
            {
                return Get("run_mode");
            }
            set
            {
                Set("run_mode", value);
            }
        }

        public string AuthMode
        {
            get
            {
                return Get("auth_mode");
            }
            set
            {
                Set("auth_mode", value);
            }
        }

        public string Language
        {
            get
            {
                return Get("lang");
            }
            set
            {
                Set("lang", value);
            }
        }

        public string Rs232Param
        {
            get
            {
                return Get("rs232_param");
            }
            set
            {
                Set("rs232_param", value);
            }
        }

        public string Rs485Param
        {
            get
            {
                return Get("rs485_param");
            }
            set
            {
                Set("rs485_param", value);
            }
        }

        public string TcpClientParam
        {
            get
            {
                return Get("tcpclient_param");
            }
            set
            {
                Set("tcpclient_param", value);
            }
        }

        public string TcpCheckPing
        {
            get
            {
                return Get("tcp_checkping");
            }
            set
            {
                Set("tcp_checkping", value);
            }
        }

        public string InventoryWaitingForReturn
        {
            get
            {
                return Get("inv_waiting_for_return");
            }
            set
            {
                Set("inv_waiting_for_return", value);
            }
        }

        public string UpBuffSize
        {
            get
            {
                return Get("upbuff_size");
            }
            set
            {
                Set("upbuff_size", value);
            }
        }

        /// <summary>
        /// The stored item name, dcbias_automatic, differs from the property name; renaming either
        /// side would break reads of existing files.
        /// </summary>
        public string DCbiasAutoBindInventory
        {
            get
            {
                return Get("dcbias_automatic");
            } 
            set
            {
                Set("dcbias_automatic", value);
            }
        }

        public string ChipQiTest
        {
            get
            {
                return Get("chipqi");
            }
            set
            {
                Set("chipqi", value);
            }
        }

        
        public string BeforeInventoryStop
        {
            get
            {
                return Get("before_inventory_stop");
            }
            set
            {
                Set("before_inventory_stop", value);
            }
        }

        public string NVM2DType
        {
            get
            {
                return Get("nvm2d_type");
            }
            set
            {
                Set("nvm2d_type", value);
            }
        }

        /// <summary>
        /// These item names match the property names exactly, and the XPath comparison is
        /// case-sensitive, so existing files depend on this casing.
        /// </summary>
        public string MsgBaseInventoryEpc
        {
            get
            {
                return Get("MsgBaseInventoryEpc");
            }
            set
            {
                Set("MsgBaseInventoryEpc", value);
            }
        }

        public string MsgBaseInventory6b
        {
            get
            {
                return Get("MsgBaseInventory6b");
            }
            set
            {
                Set("MsgBaseInventory6b", value);
            }
        }

        public string MsgBaseInventoryGb
        {
            get
            {
                return Get("MsgBaseInventoryGb");
            }
            set
            {
                Set("MsgBaseInventoryGb", value);
            }
        }

        public string MsgBaseInventoryGJb
        {
            get
            {
                return Get("MsgBaseInventoryGJb");
            }
            set
            {
                Set("MsgBaseInventoryGJb", value);
            }
        }

        public string MsgBaseInventoryHybrid
        {
            get
            {
                return Get("MsgBaseInventoryHybrid");
            }
            set
            {
                Set("MsgBaseInventoryHybrid", value);
            }
        }



        public string WelcomeMsg1
        {
            get
            {
                return Get("WelcomeMsg1");
            }
            set
            {
                Set("WelcomeMsg1", value);
            }
        }

        public string WelcomeMsg2
        {
            get
            {
                return Get("WelcomeMsg2");
            }
            set
            {
                Set("WelcomeMsg2", value);
            }
        }

        public string Copyright
        {
            get
            {
                return Get("Copyright");
            }
            set
            {
                Set("Copyright", value);
            }
        }

        /// <summary>
        /// Reads config.xml on every call. A missing file makes Load throw up through the property
        /// getter, and a file without a config root element makes the following lookup throw a
        /// NullReferenceException.
        /// </summary>
        private string Get(string key)
        {
            string ret = "";
            XmlDocument xml = new XmlDocument();
            // With no resolver, Load does not fetch external resources that the XML refers to.
            xml.XmlResolver = null;
            xml.Load(RootPath + "config.xml");
            XmlNode node = xml.SelectSingleNode("config");
            // The // prefix searches the whole document rather than only children of config, and
            // the first matching item wins; for key "lang" the expression is //item[@name='lang'].
            XmlElement element = (XmlElement)node.SelectSingleNode("//item[@name='" + key + "']");
            if (element != null)
            {
                // GetAttribute returns an empty string when the item has no value attribute.
                ret = element.GetAttribute("value");
            }
            return ret;
        }

        /// <summary>
        /// Performs load, modify and save. The item is found by the same document-wide search as
        /// Get, while a missing item is appended directly under the config root element.
        /// </summary>
        private void Set(string key, string value)
        {
            XmlDocument xml = new XmlDocument();
            xml.XmlResolver = null;
            xml.Load(RootPath + "config.xml");
            XmlNode node = xml.SelectSingleNode("config");
            XmlElement ele = (XmlElement)node.SelectSingleNode("//item[@name='" + key + "']");
            if (ele != null)
            {
                ele.SetAttribute("value", value);
            }
            else
            {
                XmlElement ele2 = xml.CreateElement("item");
                ele2.SetAttribute("name", key);
                ele2.SetAttribute("value", value);
                node.AppendChild(ele2);
            }
            // Save writes the whole document back to the same path it was loaded from.
            xml.Save(RootPath + "config.xml");
        }
    }
}
