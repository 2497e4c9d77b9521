/*
 * Turns one reader report into a display row and lets rows for the same tag be combined. Each
 * constructor copies one report type into the shared fields and marks the antenna that reported
 * the read. Every constructor starts the read count at 1 except the group report one, which takes
 * the report's own counts. Only the Epc report constructor looks up a chip vendor from the Tid,
 * using two static prefix tables, and derives temperature and humidity text from the user and
 * reserved bytes. PrimaryKey builds a key from the EPC and TID text, plusChildAntId adds another
 * row's read into this one, and InitChildAntId resets counts 1 to 16 to a single child antenna.
 * The Epc getter decodes the stored bytes by Encode each time it is read, so changing Encode
 * changes the text without rebuilding the row.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using DrataVel.Reader.Api.Protocol.Gx;
using DrataVel.Reader.Api.Utils;

namespace DrataVel.Reader.Demo.Entity
{
    /// <summary>
    /// One display row per tag read. Constructors map each reader report type onto shared fields,
    /// and the plusChildAntId and InitChildAntId methods let a caller fold repeat reads of the same
    /// tag into one row.
    /// </summary>
    public class TagRow : ICloneable
    {
        private string _readerName;
        /// <summary>
        /// Each constructor sets this to a fixed label, such as "Epc", "6b" or "TL", that names the
        /// report type behind the row; a row built with the parameterless constructor keeps it
        /// null.
        /// </summary>
        private string _type;
        /// <summary>
        /// No constructor sets this, so it stays null until a caller assigns Icon, and Clone shares
        /// the same object with the copy.
        /// </summary>
        private object _icon;
        /// <summary>
        /// Only SetChipTypeByTid fills this, and only the Epc report constructor calls that method,
        /// so rows of every other type keep ChipType null.
        /// </summary>
        private string _chipType;
        /// <summary>
        /// Raw EPC text from the report. PrimaryKey always uses it as stored, while the Epc getter
        /// returns it only when _bEpc is null or Encode is not one of the three text modes.
        /// </summary>
        private string _epc;
        /// <summary>
        /// Raw EPC bytes, assigned directly by the constructors. No property exposes or replaces
        /// them, so after construction they change only when Clone copies the reference.
        /// </summary>
        private byte[] _bEpc;
        /// <summary>
        /// For TL rows this holds the report's ViewData, so PrimaryKey for those rows is built from
        /// that value too.
        /// </summary>
        private string _tid;
        private string _userdata;
        /// <summary>
        /// Raw user bytes, set only by constructors and exposed by no property. In the Epc report
        /// constructor, a length of exactly two bytes selects the temperature branches and a null
        /// value selects the humidity branch.
        /// </summary>
        private byte[] _bUser;
        private string _reserved;
        /// <summary>
        /// Raw reserved bytes behind Breserved. Only the Epc report and group report constructors
        /// set them; every other row type keeps null.
        /// </summary>
        private byte[] _bRes;
        private string _epcBlock;
        private byte[] _bEpcBlock;
        /// <summary>
        /// Antenna number as a byte. The group report constructor never sets it, so it stays 0 for
        /// those rows, and SetAntCount marks a count only for values 1 to 16.
        /// </summary>
        private byte _antId;
        /// <summary>
        /// Total reads combined into this row. It starts at 1, the group report constructor
        /// replaces it with the report's cycle count, and each plusChildAntId call adds one.
        /// </summary>
        private long _allAnt;
        /// <summary>
        /// Child antenna of this read, set only by the Epc report constructor. plusChildAntId reads
        /// it from the row being added, so a row of another type, where it stays 0, adds to the
        /// total but to no antenna count.
        /// </summary>
        private long _childAnt;
        /// <summary>
        /// Per-antenna read counts. SetAntCount, the group report constructor, InitChildAntId and
        /// plusChildAntId touch only counts 1 to 16.
        /// </summary>
        private long _ant1;
        private long _ant2;
        private long _ant3;
        private long _ant4;
        private long _ant5;
        private long _ant6;
        private long _ant7;
        private long _ant8;
        private long _ant9;
        private long _ant10;
        private long _ant11;
        private long _ant12;
        private long _ant13;
        private long _ant14;
        private long _ant15;
        private long _ant16;
        /// <summary>
        /// No method in this class changes counts 17 to 32; only their property setters assign
        /// them, and Clone copies them.
        /// </summary>
        private long _ant17;
        private long _ant18;
        private long _ant19;
        private long _ant20;
        private long _ant21;
        private long _ant22;
        private long _ant23;
        private long _ant24;
        private long _ant25;
        private long _ant26;
        private long _ant27;
        private long _ant28;
        private long _ant29;
        private long _ant30;
        private long _ant31;
        private long _ant32;
        /// <summary>
        /// Raw signal strength byte. After the first plusChildAntId call it holds an average, not
        /// the value of any single read.
        /// </summary>
        private byte _rssi;
        /// <summary>
        /// Only the Epc report constructor sets this. Other row types keep 0, and plusChildAntId
        /// does not average it.
        /// </summary>
        private short _rssiDBm;
        /// <summary>
        /// Hex text of the CRC bytes, set only by the Epc report constructor.
        /// </summary>
        private string _epcCrc;
        /// <summary>
        /// Frequency point copied from the report. 6b and group report rows leave it at 0.
        /// </summary>
        private uint _frequency;
        /// <summary>
        /// Phase in radians as text with six decimals. 6b and group report rows carry no phase, so
        /// it stays null for them.
        /// </summary>
        private string _phase;
        /// <summary>
        /// Read through FristTime, but no constructor sets it, so it stays null unless a caller
        /// assigns it.
        /// </summary>
        private string _firstTime;
        /// <summary>
        /// Only the Epc report constructor sets this from the report's time text, and
        /// plusChildAntId does not update it when reads are combined.
        /// </summary>
        private string _lastTime;
        /// <summary>
        /// These derived text fields start as empty strings, not null. Each is replaced only when
        /// its raw source passes the checks in the Epc report constructor.
        /// </summary>
        private string _humidity;
        private string _ctesiusLTU27;
        private string _ctesiusLTU31;
        private string _temperatureCelsius;
        private string _ilian;
        private string _epc2v2Challenge;
        private string _epc2v2TagResponse;
        /// <summary>
        /// Copied only from Epc reports, so it stays 0 for every other row type.
        /// </summary>
        private byte _desktopLabelstate;
        /// <summary>
        /// No constructor sets this, so it holds the default value of TagEncodeMode until Encode is
        /// assigned. The Epc getter reads it on every call.
        /// </summary>
        private TagEncodeMode _encode;

        /// <summary>
        /// Sets the starting read count and the empty-string defaults. Every constructor except the
        /// group report one chains here; that one repeats these assignments itself, so a new
        /// default must be added in both places.
        /// </summary>
        public TagRow()   
        {
            // A new row counts as one read, so the first plusChildAntId call raises the total to
            // 2.
            _allAnt = 1;//TagReadCountByCycle  
            _humidity = "";
            _ctesiusLTU27 = "";
            _ctesiusLTU31 = "";
            _temperatureCelsius = "";
            _ilian = "";
            _epc2v2Challenge = "";
            _epc2v2TagResponse = "";
        }

        /// <summary>
        /// LogBaseEpcInfo tag
        /// </summary>
        public TagRow(string readerName, LogBaseEpcInfo tag):this()
        {
            ReaderName = readerName;
            Type = "Epc";

            // The text goes through the setter into _epc and the bytes go straight into _bEpc.
            // Both are stored because the Epc getter prefers the bytes in the three text modes.
            Epc = tag.Epc;
            _bEpc = tag.BEpc;
            Tid = tag.Tid;
            Userdata = tag.Userdata;
            _bUser = tag.BUser;
            Reserved = tag.Reserved;
            AntId = tag.AntId;
            // This is the only constructor that copies a child antenna, so only rows built from
            // Epc reports add to an antenna count when plusChildAntId merges them into another
            // row.
            ChildAnt = tag.ChildAntId;
            // Breserved and _bUser must be set before the derived-value blocks below, because
            // those blocks read them rather than the report.
            Breserved = tag.BRes;
            //
            BEpcBlock = tag.BEpcBlock;
            // Both the text and byte forms of the EPC block are kept here. The Gb and Gj
            // constructors store only the text form.
            EpcBlock = tag.EpcBlock;
            //
            Rssi = tag.Rssi;
            RssiDBm = tag.RssiDBm;
            // BitConverter writes the CRC in machine byte order, which is little-endian on
            // Windows, so the hex text shows the low byte first.
            EpcCrc = Util.ConvertByteArrayToHexString(BitConverter.GetBytes(tag.EpcCrc));
            Frequency = tag.FrequencyPoint;
            // The raw phase is scaled from a 0..128 range to radians. For example, a raw value of
            // 64 gives 64/128*2*pi = 3.141593, and 32 gives 1.570796. The same formula appears in
            // every constructor that reports phase, so change them all together.
            Phase = ((tag.Phase / 128.0) * 2 * 3.141592653).ToString("#0.000000");
            // LastTime is the only time field filled here; FristTime stays null.
            LastTime = tag.StrUtc;
            DesktopLabelstate = tag.DesktopLabelstate;

            // SetAntCount only marks antennas 1 to 16. A higher AntId leaves every per-antenna
            // count at zero while AllAnt stays 1.
            this.SetAntCount(tag.AntId);
            // The vendor lookup runs only on the Tid string. A null or short Tid leaves ChipType
            // null.
            this.SetChipTypeByTid(tag.Tid);
            #region AX0237
            //  温度转换
            if (tag.Tid == null && _bUser != null && _bUser.Length == 2)
            {
                // The same offset variable is passed by reference to both CalculateVal calls, so
                // the second read starts wherever the first one leaves it.
                int offset = 0;
                byte tempvalue = 0;
                byte batterythreshold = 0;
                // The two user bytes are turned into one bit array, and both fields are read from
                // it.
                BitArray t_array = Util.ConvertByteArrayToBitArray(_bUser);
                tempvalue = (byte)(ulong)Util.CalculateVal(ref t_array, ref offset, 8);
                batterythreshold = (byte)(ulong)Util.CalculateVal(ref t_array, ref offset, 8);

                // Raw values 0 and 1 are skipped, so no temperature is shown for them.
                if (tempvalue != 0 && tempvalue != 1)
                {
                    // The integer part and the fraction in hundredths are added as numbers. For
                    // example, bytes 70 and 128 give 25 + 0.50, which is 25.50. If tempvalue is
                    // below 45, the fraction still adds to the negative integer part, so bytes
                    // 42 and 128 give -2.50.
                    double temperature = (tempvalue - 45)
                                    + (ushort)((batterythreshold / 255.0) * 100) / 100.0;
                    // Ilian is set only here. For any other shape of user data it keeps its empty
                    // default.
                    Ilian = temperature.ToString("#0.00");
                }
            }

            // 2014-9-28 AX0237湿度转换
            if (_bUser == null && Breserved != null && Breserved.Length == 2)
            {
                int offset = 0;
                ushort tempvalue = 0;
                BitArray t_array = Util.ConvertByteArrayToBitArray(Breserved);
                // The two reserved bytes are read as one 16-bit field starting at offset 0.
                tempvalue = (ushort)(ulong)Util.CalculateVal(ref t_array, ref offset, 16);

                // Below 20, the displayed text is a fixed label with the raw value appended to it,
                // not a number formatted to one decimal place. For example, 7 shows as "＜10.07".
                if (tempvalue < 10)
                {
                    Humidity = "＜10.0" + tempvalue.ToString();
                }
                else if (tempvalue < 20)
                {
                    // For example, 15 shows as "＜20.015".
                    Humidity = "＜20.0" + tempvalue.ToString();
                }
                else
                {
                    // Values of 20 or more get the leading mark with no fixed prefix, so 45 shows
                    // as "＜45".
                    Humidity = "＜" + tempvalue.ToString();
                }
            }

            // 2014-10-16 温度转换
            if (Breserved != null && Breserved.Length == 2 && _bUser != null && _bUser.Length == 2)
            {
                // This block does not depend on the two above. A read with no Tid and two-byte
                // user and reserved data sets both Ilian and TemperatureCelsius. It never runs
                // together with the humidity block, which needs _bUser to be null.
                int currentTemp = 0;
                int highTemp = 0;
                // User byte 0 is a sign flag, 0 for positive and 1 for negative, and byte 1 is the
                // magnitude. Any other flag leaves currentTemp at 0 and skips the calculation.
                if (_bUser[0] == 0)
                {
                    // For example, flag 1 with magnitude 12 gives currentTemp -12, and flag 0 with
                    // 12 gives 12.
                    currentTemp = _bUser[1];
                }
                else if (_bUser[0] == 1)
                {
                    currentTemp = -1 * _bUser[1];
                }

                // A magnitude of 0 also leaves currentTemp at 0 under either flag. In that case
                // the calculation is skipped and TemperatureCelsius stays empty.
                if (currentTemp != 0)
                {
                    // This reverses the reserved bytes in place, so the array seen later through
                    // Breserved is also reversed. On a little-endian machine, the reversal makes
                    // ToUInt16 read the bytes as big-endian. Only the low 12 bits are kept.
                    Array.Reverse(Breserved);
                    // For example, reserved bytes 0x11 and 0xF4 give 0x11F4 after the reversal,
                    // and the mask leaves 0x1F4, which is 500.
                    highTemp = BitConverter.ToUInt16(Breserved, 0) & 0x0FFF;
                    // A masked value of 0 also skips the calculation, so TemperatureCelsius is set
                    // only when both readings are nonzero.
                    if (highTemp != 0)
                    {
                        // For example, highTemp 500 and currentTemp 10 give 10/5.4817 + 24.9,
                        // which is about 26.72.
                        double temperature = (highTemp + currentTemp - 500) / 5.4817 + 24.9;
                        TemperatureCelsius = temperature.ToString("#0.00");
                    }
                }
            }
            #endregion
            #region LTU温度湿度

            // A value of 65535 marks the field as absent. Otherwise the 16 bits are copied into an
            // oversized buffer, trimmed back to 16 bits, and shown as hex.
            if (tag.CtesiusLTU27 !=65535)
            {
                bool[] b = new bool[8 * 8];
                int num = 0;
                // The 16 bits are copied into the start of the 64-bit buffer, at index num, which
                // is still 0.
                Util.ConvertIntToBitArray((uint)tag.CtesiusLTU27, 16).CopyTo(b, num);
                num += 16;
                bool[] des = new bool[num];
                Array.Copy(b, 0, des, 0, num);
                CtesiusLTU27 =  Util.BytesToHexString(Util.ConvertBitArrayToByteArray(des));
            }

            // A value of 32767 marks the field as absent. Otherwise the reading is in hundredths
            // of a degree, so 2534 becomes "25.34".
            if (tag.CtesiusLTU31 != 32767)
            {
                CtesiusLTU31 = (tag.CtesiusLTU31 / 100.0).ToString("#0.00");
            }
            #endregion

            #region Epc2V2标签字段
            // Presence is tested on the byte fields, but the text values are copied from the
            // string fields.
            if (tag.Epc_2v2_challenge != null)
            {
                Epc2v2Challenge = tag.SEpc_2v2_challenge;
            }
            if (tag.Epc_2v2_tag_response != null)
            {
                Epc2v2TagResponse = tag.SEpc_2v2_tag_response;
            }
            #endregion
        }
        /// <summary>
        /// LogBaseEpcGroupReport tag
        /// </summary>
        public TagRow(string readerName, LogBaseEpcGroupReport tag)
        {
            // This constructor does not chain to the parameterless one, so it repeats those
            // defaults. _allAnt is set to 1 here and then replaced by the report's cycle count
            // below.
            _allAnt = 1;//TagReadCountByCycle  
            _humidity = "";
            _ctesiusLTU27 = "";
            _ctesiusLTU31 = "";
            _temperatureCelsius = "";
            _ilian = "";
            _epc2v2Challenge = "";
            _epc2v2TagResponse = "";

            ReaderName = readerName;
            Type = "EpcGroupReport";

            // No AntId, frequency, phase, CRC, time or chip type is copied, so those stay at zero
            // or null for group rows.
            Epc = tag.Epc;
            _bEpc = tag.BEpc;
            Tid = tag.Tid;
            Userdata = tag.Userdata;
            _bUser = tag.BUser;
            Reserved = tag.Reserved;
            Breserved = tag.BRes;
            Rssi = tag.Rssi;
            // Group reports carry their own cycle count and per-antenna counts 1 to 16. No
            // SetAntCount call is made, and the chip type is not looked up.
            _allAnt = tag.TagReadCountByCycle;
            // Only counts 1 to 16 come from the report; counts 17 to 32 stay 0.
            _ant1 = tag.Ant1;
            _ant2 = tag.Ant2;
            _ant3 = tag.Ant3;
            _ant4 = tag.Ant4;
            _ant5 = tag.Ant5;
            _ant6 = tag.Ant6;
            _ant7 = tag.Ant7;
            _ant8 = tag.Ant8;
            _ant9 = tag.Ant9;
            _ant10 = tag.Ant10;
            _ant11 = tag.Ant11;
            _ant12 = tag.Ant12;
            _ant13 = tag.Ant13;
            _ant14 = tag.Ant14;
            _ant15 = tag.Ant15;
            _ant16 = tag.Ant16;
        }
        /// <summary>
        /// LogBase6bInfo tag
        /// </summary>
        public TagRow(string readerName, LogBase6bInfo tag):this()
        {
            // 6b reports carry no EPC, so _epc and _bEpc both stay null. Epc returns null, and
            // PrimaryKey becomes a dash followed by the TID.
            ReaderName = readerName;
            Type = "6b";

            Tid = tag.Tid;
            Userdata = tag.Userdata;
            _bUser = tag.BUser;
            AntId = tag.AntId;
            Rssi = tag.Rssi;
            // This is the same as SetAntCount(AntId). The field is set by the line above.
            this.SetAntCount(this._antId);
        }
        /// <summary>
        /// LogBaseGbInfo tag
        /// </summary>
        public TagRow(string readerName, LogBaseGbInfo tag)
            : this()
        {
            // The Gb and Gj constructors copy the same fields in the same order and differ only in
            // the Type label.
            ReaderName = readerName;
            Type = "Gb";
            Epc = tag.Epc;
            _bEpc = tag.BEpc;
            Tid = tag.Tid;
            Userdata = tag.Userdata;
            _bUser = tag.BUser;
            AntId = tag.AntId;
            Rssi = tag.Rssi;
            Frequency = tag.FrequencyPoint;
            Phase = ((tag.Phase / 128.0) * 2 * 3.141592653).ToString("#0.000000");
            // Only the text form of the EPC block is stored, so BEpcBlock stays null for these
            // rows.
            _epcBlock = tag.EpcBlock;
            this.SetAntCount(this._antId);
        }
        /// <summary>
        /// LogBaseGJbInfo tag
        /// </summary>
        public TagRow(string readerName, LogBaseGJbInfo tag)
            :this()
        {
            ReaderName = readerName;
            Type = "Gj";

            Epc = tag.Epc;
            _bEpc = tag.BEpc;
            Tid = tag.Tid;
            Userdata = tag.Userdata;
            _bUser = tag.BUser;
            AntId = tag.AntId;
            Rssi = tag.Rssi;
            Frequency = tag.FrequencyPoint;
            Phase = ((tag.Phase / 128.0) * 2 * 3.141592653).ToString("#0.000000");
            _epcBlock = tag.EpcBlock;
            this.SetAntCount(this._antId);
        }
        /// <summary>
        /// LogBaseTlInfo tag
        /// </summary>
        public TagRow(string readerName, LogBaseTlInfo tag)
            :this()
        {
            ReaderName = readerName;
            Type = "TL";

            // TL reports supply no user or reserved data here, so Userdata and Breserved stay
            // null.
            Epc = tag.Epc;
            _bEpc = tag.BEpc;
            AntId = tag.AntId;
            Rssi = tag.Rssi;
            Phase = ((tag.Phase / 128.0) * 2 * 3.141592653).ToString("#0.000000");
            Frequency = tag.FrequencyPoint;
            // For TL tags, the TID column shows the tag's ViewData.
            _tid = tag.ViewData;
            this.SetAntCount(this._antId);
        }
        /// <summary>
        /// LogBase6dInfo tag
        /// </summary>
        public TagRow(string readerName, LogBase6dInfo tag)
            :this()
        {
            ReaderName = readerName;
            Type = "6D";

            // 6D rows have no TID, so PrimaryKey is the EPC text followed by a dash with nothing
            // after it.
            Epc = tag.Epc;
            _bEpc = tag.BEpc;
            AntId = tag.AntId;
            Rssi = tag.Rssi;
            Phase = ((tag.Phase / 128.0) * 2 * 3.141592653).ToString("#0.000000");
            Frequency = tag.FrequencyPoint;
            this.SetAntCount(this._antId);
        }
        /// <summary>
        /// 按TID前缀查找标签所属的厂商
        /// </summary>
        private void SetChipTypeByTid(string writeTid)
        {
            // A Tid shorter than 8 characters returns at once, even though the prefix table has
            // keys as short as 5, so such a Tid is never looked up.
            if (string.IsNullOrEmpty(writeTid) || writeTid.Length < 8)
            {
                return;
            }
            // The 8-character table is tried first, and a match there wins over any prefix-table
            // match. Both lookups compare text with case, so a key written in lowercase matches
            // only lowercase Tid text.
            string prefix = writeTid.Substring(0, 8);
            if (_chipVendorByTid.ContainsKey(prefix))
            {
                ChipType = _chipVendorByTid[prefix];
                return;
            }
            // A Tid of exactly 8 characters starts this loop at length 8. For a longer Tid
            // beginning E2801130F, the 8-character lookup of E2801130 finds nothing, and the loop
            // then matches E2801130F at length 9 before any shorter prefix is tried.
            for (int len = Math.Min(9, writeTid.Length); len >= 5; len--)
            {
                prefix = writeTid.Substring(0, len);
                if (_chipVendorByPrefix.ContainsKey(prefix))
                {
                    // A key mapped to null still counts as a match. The search stops there and
                    // ChipType is set to null.
                    ChipType = _chipVendorByPrefix[prefix];
                    return;
                }
            }
        }


        /// <summary>
        /// Keys of 5 to 9 characters in this table are matched by SetChipTypeByTid, longest first.
        /// </summary>
        private static Dictionary<string, string> _chipVendorByPrefix = new Dictionary<string, string>() 
            { 
            #region 之前的厂商更新
            {"E28050207","Impinj"},{"E28011205","Impinj"},
            {"E28011200","NXP"},{"E28011206","NXP"},
            {"E2801100","IMEC"},
            {"E28011203","NXP"},
            {"E28011303","NXP"},
            {"E28011301","NXP"},{"E2801130F","NXP"},
            {"E28011219","NXP"},{"E28011211","NXP"},{"E28011213","NXP"},{"E28011215","NXP"},
            {"E28011600","STI"},
            {"E28011250","IDS"},
            {"E28011251","IDS"},
            {"E28011242","IDS"},
            {"E28011290","IDS"},
            {"E28050800","嘉丰"},
            {"E2806B8","Alien"},
            #endregion
            #region 更新厂商信息
            {"E280110C","NXP"},{"E2801140","NXP"},
            {"E280118B","Avery"},{"E28011252","IDS"},{"E28011129","SJSY"},{"E2805089","SJSY"},  { "E2801141","Thinflex"}, { "E280600","PKC Electronics AB"},  { "E280800","Magellan Technology Pty Ltd"},  { "E28016B", "MicroConnect"},  { "E28022803", "IDS"},  { "E28011221", "IDS"},  { "E28011294", "IDS"},  { "E282401", "Alien"},  { "E2806B9", "Alien"},  { "E280002", "IMEC"},  { "E280110","IMEC"},  { "E28011218", "NXP"},  { "E28011110", "NXP"},  { "E28011104", "NXP"},  { "E28011214", "NXP"},  { "E28011212", "NXP"},  { "E28011107", "NXP"},  { "E28011115", "NXP"},  { "E28011103", "NXP"},  { "E28011106", "NXP"},  { "E28011109", "NXP"},  { "E28011201", "NXP"},  { "E28011101", "NXP"},  { "E28011204", "NXP"},  { "E28011400", "NXP"},  { "E28011416", "NXP"},  { "E28011401", "NXP"},  { "E28011800", "NXP"},  { "E28011900", "NXP"},  { "E280118F", "NXP"},  { "E280119", "NXP"},
            { "E28010", "Sirit"},  { "E28020", "Sirit"},  { "E28050830", "嘉丰"},  { "E28038", "Philips"},  { "E28068", "Philips"},
            {"E2001",null},{"E20040",null},{"E20039",null},{"E2FC0",null},{"E2200",null},{"E2803",null},
            {"E2805087","SJSY"},
            {"E2805695","SJSY"},
            {"E2805693","SJSY"},
            {"E280569F","SJSY"},
            {"E2805753","SJSY"},
            {"E2805008","嘉丰"},
             {"E2805088","嘉丰"},
             {"E28050862","嘉丰"},
             {"E280553","智融"}
            #endregion
            };
        /// <summary>
        /// Only 8-character keys in this table can be reached by SetChipTypeByTid.
        /// </summary>
        private static Dictionary<string, string> _chipVendorByTid = new Dictionary<string, string>()
            {
                #region
            {"AD000049","文仑"},{"AD000050","文仑"},{"AD000051","文仑"},{"AD000052","文仑"},{"AD000053","文仑"},{"AD000054","文仑"},{"AD000055","文仑"},{"AD000056","文仑"},{"AD000057","文仑"},{"AD000058","文仑"},{"AD000059","文仑"},{"AD000060","文仑"},{"AD000061","文仑"},{"AD000062","文仑"},{"AD000063","文仑"},{"AD000064","文仑"},
            {"6ECF1221","源宇通"},{"E463FC9B","元申"},{"0AD70B7A","源宇通"},{"844B93A8","易年"},{"84202020","可思特"},{"A0F0FFFE","先势"},{"300000E1","鑫威威"},
            {"52000001","日鹏激光"},{"52000002","日鹏激光"},{"52000003","日鹏激光"},{"52000004","日鹏激光"},{"52000005","日鹏激光"},{"52000006","日鹏激光"},{"52000007","日鹏激光"},{"52000008","日鹏激光"},{"52000009","日鹏激光"},
            {"53000090","武汉天喻"},{"45475730","光艺"},{"84216","臻识"},{"31000000","臻识"},{"31202000","众源"},
            {"F2673EDC","集萃"},{"369902BD","月芽"},{"369902C1","月芽"},{"E283410F","吉信"},{"68020130","吉信"},{"55002210","吉信"},{"33200019","吉信"},
            {"E283418A","吉信"},{"32303750","吉信"},{"E28341E0","吉信"},{"E28341E6","吉信"},{"E28341EC","吉信"},{"28000054","吉信"},{"0F3F0EC7","四三九九"},
            {"0F3F0EC6","四三九九"},{"0F3F0ECA","四三九九"},{"0F3F0ECD","四三九九"},{"0F3F0ECE","四三九九"},{"0F3F0ECF","四三九九"},{"0F3F0ED6","四三九九"},
            {"0F3F0ED7","四三九九"},{"0F3F0ED8","四三九九"},{"0F3F0ED9","四三九九"},{"0F3F0EE6","四三九九"},{"0F3F0EE7","四三九九"},{"0F3F0EE8","四三九九"},
            {"0F3F0EE9","四三九九"},{"0F3F0EEA","四三九九"},{"0F3F0EEB","四三九九"},{"04623441","四三九九"},{"0f421f2","四三九九"},{"24545493","四三九九"},
            {"88761010","四三九九"},{"91ccd3dd","四三九九"},{"24317810","四三九九"},{"abc556FF","四三九九"},{"57F76788","四三九九"},{"F6FB8B86","四三九九"},
            {"91112F63","四三九九"},{"22101137","四三九九"},{"8c2c2054","四三九九"},{"65125544","四三九九"},{"2a1087ab","四三九九"},{"E233783D","四三九九"},
            {"C84D4D44","四三九九"},{"74A0976E","未知"},{"e0f43dca","安天芯"},{"e0f43c12","安天芯"},{"e0f43ef4","安天芯"},{"e0f43eba","安天芯"},{"e0f43d56","安天芯"},
            {"e0f43e72","安天芯"},{"e0f43f30","安天芯"},{"e0f43d94","安天芯"},{"e0f43e22","安天芯"},{"e0f43efe","安天芯"},{"e0ffafb6","安天芯"},{"e0ffaef0","安天芯"},
            {"e0ffaf36","安天芯"},{"e0ffae82","安天芯"},{"e0ffafa8","安天芯"},{"e0ffaf5c","安天芯"},{"e0ffae14","安天芯"},{"e0ffaf80","安天芯"},{"e0ffb036","安天芯"},
            {"E473C23F","磁元素"},{"001331FA","凌晨科技"},{"001331F9","凌晨科技"},{"001331F8","凌晨科技"},{"001331F7","凌晨科技"},{"001331F6","凌晨科技"},
            {"001331F3","凌晨科技"},{"001331F2","凌晨科技"},{"001331F1","凌晨科技"},{"001331F5","凌晨科技"},{"7B96226C","浙大中控"},{"7B96226B","浙大中控"},
            {"07031980","担达科技"},{"1f667000","嘉丰"},{"1fc67000","嘉丰"},{"389308c2","可思特"},{"7D738D13","美识"},{"32BE2300","苏州美天施"},{"51200003","合力和"},
            {"22310ab0","浩电"},{"22310a10","浩电"},{"22310a20","浩电"},{"11174040","七星"},{"03170406","深思创"},{"1b31BC70","陆达"},{"D367B9AC","陆达"},
            {"8B12043A","陆达"},{"3B10CF08","陆达"},{"C514ACFC","陆达"},{"72737AE4","陆达"},{"2092CB00","陆达"},{"1931B48A","陆达"},{"ED831C7C","陆达"},
            {"7B798C98","陆达"},{"45887866","陆达"},{"1135F83E","陆达"},{"391737AC","陆达"},{"011B09B7","陆达"},{"E0B0B3BC","陆达"},{"5B9A28E4","陆达"},
            {"A04AE210","陆达"},{"E845F17C","陆达"},{"EBB198E6","陆达"},{"4B235AD7","陆达"},{"3A1A0D36","陆达"},{"0CAA75D7","陆达"},{"DCF5DE38","陆达"},
            {"9A175CC4","陆达"},{"C597E4ED","陆达"},{"3B53C2B6","陆达"},{"18eb1da1","陆达"},{"a1b7cdd3","陆达"},{"1e023f7c","陆达"},{"eb543173","陆达"},
            {"cd2020cc","陆达"},{"4E784293","陆达"},{"2a947ab8","陆达"},{"e9a5b0f9","陆达"},{"ab291bac","陆达"},{"cfd9a00d","陆达"},{"806C1975","Avery"},
            {"2a941b97","陆达"},{"798651A9","陆达"},{"12734DCF","陆达"},{"39C2B7F6","陆达"},{"10194483","陆达"},{"36923309","陆达"},{"02238B38","陆达"},
            {"D350A4FC","陆达"},{"981CF410","陆达"},{"3F85DBBC","陆达"},{"7B861F3E","陆达"},{"786F9627","陆达"},{"T7STAR888","陆达"},{"412FEA28","陆达"},
            {"3CD4D191","陆达"},{"3E51B1F4","陆达"},{"E3327F41","智荣卡"},{"(2YX4ZS","陆达"}, { "01090018", "先施"},{"01090019","先施"},
            {"01090011","先施"},{"0109001D","先施"},{"0109001E","先施"},{"0109001F","先施"},{"01090012","先施"},{"01090016","先施"},{"01090017","先施"},{"0109001A","先施"},
            {"03170386","创鑫"},{"03170287","创鑫"},{"031702DA","创鑫"},{"0F8D70E3","创鑫"},{"03170388","创鑫"},{"0317038A","创鑫"},{"0361770D","深思创瑞"},{"033C90C7","创鑫"},
            {"03170389","创鑫"},{"24151C10","创鑫"},{"F59A6D2B","创鑫"}, { "00080000", "Alien"},{"00080100","Alien"},{"000801FF","Alien"},{"000804","Alien"},{"000807F","Alien"},{"00080080","Alien"},{"00080081","Alien"},
            {"00080082","Alien"},{"00080083","Alien"},{"00080084","Alien"},{"000803F9","Alien"},{"000803FA","Alien"},{"000803FB","Alien"},{"000803FC","Alien"},{"000803FD","Alien"},{"000803FE","Alien"},
            {"399C3A10","陆达"},{"38230C5D","陆达"},{"3A9C0130","陆达"},
            {"4A09DFC8","陆达"},{"410030FE","陆达"},{"41D7F01C","陆达"},{"5C7F9664","陆达"},{"6C56BCB0","陆达"},{"6E35E088","陆达"},
            {"78CEA38A","陆达"},{"79295FE8","陆达"},{"79667D90","陆达"},{"7C55B7BC","陆达"},{"ABB52C08","陆达"},{"ABC4D8D5","陆达"},
            {"B0673DC8","陆达"},{"B767D3C9","陆达"},{"BB52C9BF","陆达"},{"BC3B7E54","陆达"},{"CB153C21","陆达"},
            {"D4BA9C34","陆达"},{"DB28A1FA","陆达"},{"DC0C9977","陆达"},{"E6E754AC","陆达"},{"FC1A08B7","陆达"},{"雅思迪","雅思迪"},
            {"E2803450","Avery"},{"E28077","Avery"},{"E2B3000","志峰"},{"E2B3584","志峰"},{"常德市文华","常德市文华"},{"E200B33","三川智慧"},{"E211007","三川智慧"},{"E2B3B2D","三川智慧"},
            {"E211860","三川智慧"},{"E211B19","三川智慧"},{"E212FC9","三川智慧"},{"E213D9A","三川智慧"},{"E213C69","三川智慧"},{"E213731","三川智慧"},{"E216186","三川智慧"},{"E215B95","三川智慧"},
            {"E214627","三川智慧"},{"E2B4913","三川智慧"},{"E215CFF","三川智慧"},{"E216400","三川智慧"},{"E21843A","三川智慧"},{"E215646","三川智慧"},{"E211140","三川智慧"},{"E212B0215","三川智慧"},
            {"E212503","三川智慧"},{"E214C53","三川智慧"},{"E213A94","三川智慧"},{"E213DB2","三川智慧"},{"E216F2F","三川智慧"},{"E211392","三川智慧"},{"E2B4756","三川智慧"},{"E2115C6","三川智慧"},
            {"E215C79","三川智慧"},{"3FF4181","鑫圣微"},{"3FF40F3","鑫圣微"},{"4014136BF","鑫圣微"},{"3FF40E7","鑫圣微"},{"3FF40E0","鑫圣微"},{"4014139BF","鑫圣微"}, { "401414616","鑫圣微"},{"402416130","鑫圣微"},{"40241675B","鑫圣微"},{"3FF40EE","鑫圣微"},{"40240184A","鑫圣微"},{"D3F84E52","鑫圣微"},{"D3F83C2F","鑫圣微"},{"401415107","鑫圣微"}, { "ECF005DE","西迪思"},{"D3F82A7E","鑫圣微"},{"402401B04","鑫圣微"},{"40240AE30","鑫圣微"},{"E283051A","恒胜达实"},{"300E2","智尚伟业"},{"E28069","Impinj"},{"E28068942000","Impinj"},
            {"E20039","Impinj"},{"E20026","Alien"},{"300E3","智尚伟业"},{"5406C823","鑫圣微"},{"E28019","NXP"},{"E200191","NXP"},{"544541411C520010","上海天蔚"},{"544541411C520020","上海天蔚"},
            {"EE2800B1D09561","深圳佰维信"},{"E2001332","清华"},{"E2000B1A","杭州艾领"},{"E4E5DE34","杭州艾领"},{"E280080930008401","上海天蔚"},{"E280080930000401","上海天蔚"},
            {"E280080930000301","上海天蔚"},{"1500120E","杭州艾领"},{"1500110F","杭州艾领"},{"3500110C","杭州艾领"},{"3D000004","杭州艾领"},{"0531007","杭州艾领"},
            {"030090B","杭州艾领"},{"497D8B51","杭州艾领"},{"4588686E","杭州艾领"},{"0F357047","杭州艾领"},{"6D004C0","杭州艾领"},{"E200191197004F000274722D","杭州艾领"},
            {"E280080920","富汇"},{"E4E3C31E","未知"},{"E280A8E5","霍尔"},{"400010","中卡"},{"3A94F400","Thingmagic"},{"3A94F800","Thingmagic"},
            {"D00629584A000064","迪瓦达实"},{"2F53E5B0","Invengo"},{"201060FA","Invengo"},{"20303A59","Invengo"},{"30312037","Invengo"},{"30321C44","Invengo"},
            {"60311C67","Invengo"},{"30312938","Invengo"},{"30312932","Invengo"},{"40313067","Invengo"},{"3032075B","Invengo"},{"1600CD98","Invengo"},
            {"E28011606000020745950969","英大"},{"E28011606000020745950970","英大"},{"E280110C31383013E0D0006E","英大"},{"E280110C31383013E0D0006C","英大"},
            {"E280110C31353013E0D0006F","英大"},{"E280","Impinj"},{"E281","Avery"},{"E282","Alien"},{"E2B0","维柏"},{"E2B1","SJSY"},{"E2B2","动联"},
            {"E2B3","志峰"},{"E7EE","桑普"},{"E7FC","奥睿科"},{"E201","IMEC"},{"E203","SJSY"},{"E212","三川智慧"},{"3500110107B74012","上海天蔚"},
            {"E28011009","集萃"},{"E28011002","集萃"},{"E28011003","集萃"},{"E28011004","集萃"},{"E28011005","集萃"},{"E28011006","集萃"},{"E28011007","集萃"},
            {"E28011008","集萃"},{"E28011010","集萃"},{"6006C01345114550C553F853","Impinj"}, { "E2C26200C191008700000142","Alien"},
            {"EEEEFF2800B1D01C35EA2490","嘉兴中科微电"}, { "E28011119B1F0079","浙江福文"},{"E28011625317001E4002287E","浙江福文"}, { "E28011632219001838011AC1","英大"},
            {"E9800000000000000baa06b9","富创达"},{"E9800000000000000cac06b9","富创达"},{"E9800000000000000cad06b9","富创达"},{"E9800000000000000cab06b9","富创达"},
            {"E9800000000000000cae06b9","富创达"},{"E9800000000000000caf06b9","富创达"},{"E9800000000000000cb006b9","富创达"},{"E9800000000000008bb206b9","富创达"},
            {"E9800000000000008bb306b9","富创达"},{"E9800000000000008bb406b9","富创达"},{"E9800000000000000d2006b9","富创达"},
            {"E9800000000000000d2106b9","富创达"},{"E9800000000000000d2206b9","富创达"},{"E9800000000000000d2306b9","富创达"},{"E9800000000000000d2406b9","富创达"},
            {"E9800000000000000d2506b9","富创达"},{"E9800000000000000d2606b9","富创达"},{"E9800000000000008a8c06b9","富创达"},{"E9800000000000008cab06b9","富创达"},
            {"E9800000000000008cac06b9","富创达"},{"E9800000000000008cad06b9","富创达"},{"E9800000000000008cb206b9","富创达"},{"E9800000000000008cb306b9","富创达"},
            {"E9800000000000008cb406b9","富创达"},{"E9800000000000009cb006b9","富创达"},{"E9800000000000009ab506b9","富创达"},{"E9800000000000000d2706b9","富创达"},
            {"E9800000000000000d2806b9","富创达"},{"E9800000000000000d2906b9","富创达"},{"E9800000000000000d2a06b9","富创达"},{"E9800000000000000d2b06b9","富创达"},
            {"E9800000000000009ab606b9","富创达"},{"E9800000000000009ab706b9","富创达"},{"E9800000000000009ab806b9","富创达"},{"E9800000000000009ab906b9","富创达"},
            {"E9800000000000009ac206b9","富创达"},{"E9800000000000009ac306b9","富创达"},{"E9800000000000009ac406b9","富创达"},{"E9800000000000009ac506b9","富创达"},
            {"E9800000000000009ac606b9","富创达"},{"E9800000000000009ac706b9","富创达"},{"E9800000000000009ac806b9","富创达"},{"E9800000000000009ac906b9","富创达"},
            {"E9800000000000009aca06b9","富创达"},{"E9800000000000000baf06b9","富创达"},{"E9800000000000000bb006b9","富创达"},{"E9800000000000000bb106b9","富创达"},
            {"E9800000000000000ca606b9","富创达"},{"E9800000000000000ca706b9","富创达"},{"E9800000000000000ca806b9","富创达"},{"E9800000000000000ca906b9","富创达"},
            {"E9800000000000000caa06b9","富创达"},{"E9800000000000009ed306b9","富创达"},{"E9800000000000009ed506b9","富创达"},{"E9800000000000009ed606b9","富创达"},
            {"E9800000000000009ed906b9","富创达"},{"E9800000000000009eda06b9","富创达"},{"E9800000000000009edb06b9","富创达"},{"E9800000000000009edc06b9","富创达"},
            {"E9800000000000009edf06b9","富创达"},{"E9800000000000009ee006b9","富创达"},{"E9800000000000009ee106b9","富创达"},{"E9800000000000009ee206b9","富创达"},
            {"E9800000000000009ee306b9","富创达"},{"E9800000000000009ee406b9","富创达"},{"E9800000000000009ee506b9","富创达"},{"E9800000000000009ee606b9","富创达"},
            {"E9800000000000009cc106b9","富创达"},{"E9800000000000009cc206b9","富创达"},{"E9800000000000009cc306b9","富创达"},{"E9800000000000009cc406b9","富创达"},
            {"E9800000000000009cc506b9","富创达"},{"E9800000000000009cc606b9","富创达"},{"E9800000000000009cc706b9","富创达"},{"E9800000000000009cc806b9","富创达"},
            {"E9800000000000009cc906b9","富创达"},{"E9800000000000009cab06b9","富创达"},{"E9800000000000009cad06b9","富创达"},{"E9800000000000009cae06b9","富创达"},
            {"E9800000000000009cb106b9","富创达"},{"E9800000000000009cb406b9","富创达"},{"E9800000000000009ebc06b9","富创达"},
            {"E9800000000000009ebe06b9","富创达"},{"E9800000000000009ec406b9","富创达"},{"E9800000000000009ed406b9","富创达"},{"E9800000000000009ed706b9","富创达"}, 
            {"E9800000000000007bc006b9","富创达"},{"E9800000000000007b7c06b9","富创达"},{"E9800000000000007bc106b9","富创达"},{"E9800000000000007b7e06b9","富创达"},{"E9800000000000007bc306b9","富创达"},
            {"E9800000000000007bc406b9","富创达"},{"E9800000000000007bc506b9","富创达"},{"E9800000000000007bc606b9","富创达"},{"E9800000000000007be706b9","富创达"},
            {"E9800000000000007be906b9","富创达"},{"E9800000000000007bc706b9","富创达"},{"E9800000000000007be206b9","富创达"},{"E9800000000000007be306b9","富创达"},{"E9800000000000007be406b9","富创达"},
            {"E9800000000000007bed06b9","富创达"},{"E9800000000000007beb06b9","富创达"},{"E9800000000000007bee06b9","富创达"},{"E9800000000000007be506b9","富创达"},
            {"E9800000000000007bd506b9","富创达"},{"E9800000000000007bce06b9","富创达"},{"E9800000000000007bd206b9","富创达"},{"E9800000000000007bcf06b9","富创达"},
            #endregion
            };

        /// <summary>
        /// 按天线号标记该天线读到一次
        /// </summary>
        private void SetAntCount(int antId)
        {
            // Each case sets the count to 1 rather than adding to it, so two calls for the same
            // antenna still give 1. Antenna 0 and anything above 16 fall to the default case and
            // change nothing.
            switch (antId)
            {
                case 1:
                    _ant1 = 1;
                    break;
                case 2:
                    _ant2 = 1;
                    break;
                case 3:
                    _ant3 = 1;
                    break;
                case 4:
                    _ant4 = 1;
                    break;
                case 5:
                    _ant5 = 1;
                    break;
                case 6:
                    _ant6 = 1;
                    break;
                case 7:
                    _ant7 = 1;
                    break;
                case 8:
                    _ant8 = 1;
                    break;
                case 9:
                    _ant9 = 1;
                    break;
                case 10:
                    _ant10 = 1;
                    break;
                case 11:
                    _ant11 = 1;
                    break;
                case 12:
                    _ant12 = 1;
                    break;
                case 13:
                    _ant13 = 1;
                    break;
                case 14:
                    _ant14 = 1;
                    break;
                case 15:
                    _ant15 = 1;
                    break;
                case 16:
                    _ant16 = 1;
                    break;
                default:
                    break;
            }
        }

        #region New Added methods for Row

        /// <summary>
        /// The key reads only _epc and _tid, so changing Encode or the Epc getter's output never
        /// changes it.
        /// </summary>
        public string PrimaryKey
        {
            get
            {
                // A null Epc or Tid concatenates as empty, so reads that differ only by a missing
                // part can share a key. The key uses the raw _epc field, not the decoded Epc
                // getter.
                return _epc + "-" + _tid;
            }
        }

        public string ReaderName
        {
            get { return _readerName; }
            set { _readerName = value; }
        }
        public string Type
        {
            get { return _type; }
            set { _type = value; }
        }
        public object Icon
        {
            get { return _icon; }
            set { _icon = value; }
        }
        public string ChipType
        {
            get { return _chipType; }
            set { _chipType = value; }
        }
        public string Epc
        {
            get
            {
                // In Ascii, Gbk or Utf8 mode the text is decoded from _bEpc, not from _epc. A null
                // _bEpc falls back to _epc, which happens for 6b rows. The GBK encoding must be
                // available at runtime.
                string str = _epc;
                if (_bEpc == null)
                {
                    return str;
                }
                switch (_encode)
                {
                    case TagEncodeMode.Ascii:
                        // ASCII decoding turns each byte above 127 into a question mark rather
                        // than throwing.
                        str = System.Text.Encoding.ASCII.GetString(_bEpc);	//Epc
                        break;
                    case TagEncodeMode.Gbk:
                        str = System.Text.Encoding.GetEncoding("GBK").GetString(_bEpc);
                        break;
                    case TagEncodeMode.Utf8:
                        // Invalid UTF-8 sequences decode to the replacement character rather than
                        // throwing.
                        str = System.Text.Encoding.UTF8.GetString(_bEpc);
                        break;
                    default:
                        break;
                }
                return str;
            }
            set
            {
                // The setter replaces only _epc. While _bEpc is set and Encode is Ascii, Gbk or
                // Utf8, the getter keeps returning the decoded bytes, so an assigned value does
                // not show through Epc.
                _epc = value;
            }
        }
        public string Tid
        {
            get { return _tid; }
            set { _tid = value; }
        }
        public string Userdata
        {
            get { return _userdata; }
            set { _userdata = value; }
        }
        public string Reserved
        {
            get { return _reserved; }
            set { _reserved = value; }
        }
        /// <summary>
        /// The getter returns the stored array itself, so a caller that changes its elements
        /// changes the row and any clone that shares it.
        /// </summary>
        public byte[] Breserved
        {
            get { return _bRes; }
            set { _bRes = value; }
        }

        public string EpcBlock
        {
            get { return _epcBlock; }
            set { _epcBlock = value; }
        }
        /// <summary>
        /// Like Breserved, this hands out the stored array itself rather than a copy of it.
        /// </summary>
        public byte[] BEpcBlock
        {
            get { return _bEpcBlock; }
            set { _bEpcBlock = value; }
        }

        /// <summary>
        /// Assigning AntId after construction marks no antenna count, because only the constructors
        /// call SetAntCount.
        /// </summary>
        public byte AntId
        {
            get { return _antId; }
            set { _antId = value; }
        }
        /// <summary>
        /// Assigning this changes what plusChildAntId counts when this row is later merged into
        /// another one.
        /// </summary>
        public long ChildAnt
        {
            get { return _childAnt; }
            set { _childAnt = value; }
        }
        /// <summary>
        /// Setting this directly replaces the merged total, and plusChildAntId keeps adding one to
        /// whatever value is stored.
        /// </summary>
        public long AllAnt
        {
            get { return _allAnt; }
            set { _allAnt = value; }
        }
        public long Ant1
        {
            get { return _ant1; }
            set { _ant1 = value; }
        }
        public long Ant2
        {
            get { return _ant2; }
            set { _ant2 = value; }
        }
        public long Ant3
        {
            get { return _ant3; }
            set { _ant3 = value; }
        }
        public long Ant4
        {
            get { return _ant4; }
            set { _ant4 = value; }
        }
        public long Ant5
        {
            get { return _ant5; }
            set { _ant5 = value; }
        }
        public long Ant6
        {
            get { return _ant6; }
            set { _ant6 = value; }
        }
        public long Ant7
        {
            get { return _ant7; }
            set { _ant7 = value; }
        }
        public long Ant8
        {
            get { return _ant8; }
            set { _ant8 = value; }
        }
        public long Ant9
        {
            get { return _ant9; }
            set { _ant9 = value; }
        }
        public long Ant10
        {
            get { return _ant10; }
            set { _ant10 = value; }
        }
        public long Ant11
        {
            get { return _ant11; }
            set { _ant11 = value; }
        }
        public long Ant12
        {
            get { return _ant12; }
            set { _ant12 = value; }
        }
        public long Ant13
        {
            get { return _ant13; }
            set { _ant13 = value; }
        }
        public long Ant14
        {
            get { return _ant14; }
            set { _ant14 = value; }
        }
        public long Ant15
        {
            get { return _ant15; }
            set { _ant15 = value; }
        }
        public long Ant16
        {
            get { return _ant16; }
            set { _ant16 = value; }
        }
        public long Ant17
        {
            get { return _ant17; }
            set { _ant17 = value; }
        }
        public long Ant18
        {
            get { return _ant18; }
            set { _ant18 = value; }
        }
        public long Ant19
        {
            get { return _ant19; }
            set { _ant19 = value; }
        }
        public long Ant20
        {
            get { return _ant20; }
            set { _ant20 = value; }
        }
        public long Ant21
        {
            get { return _ant21; }
            set { _ant21 = value; }
        }
        public long Ant22
        {
            get { return _ant22; }
            set { _ant22 = value; }
        }
        public long Ant23
        {
            get { return _ant23; }
            set { _ant23 = value; }
        }
        public long Ant24
        {
            get { return _ant24; }
            set { _ant24 = value; }
        }
        public long Ant25
        {
            get { return _ant25; }
            set { _ant25 = value; }
        }
        public long Ant26
        {
            get { return _ant26; }
            set { _ant26 = value; }
        }
        public long Ant27
        {
            get { return _ant27; }
            set { _ant27 = value; }
        }
        public long Ant28
        {
            get { return _ant28; }
            set { _ant28 = value; }
        }
        public long Ant29
        {
            get { return _ant29; }
            set { _ant29 = value; }
        }
        public long Ant30
        {
            get { return _ant30; }
            set { _ant30 = value; }
        }
        public long Ant31
        {
            get { return _ant31; }
            set { _ant31 = value; }
        }
        public long Ant32
        {
            get { return _ant32; }
            set { _ant32 = value; }
        }

        public byte Rssi
        {
            get { return _rssi; }
            set { _rssi = value; }
        }
        public short RssiDBm
        {
            get { return _rssiDBm; }
            set { _rssiDBm = value; }
        }
        public string EpcCrc
        {
            get { return _epcCrc; }
            set { _epcCrc = value; }
        }

        public uint Frequency
        {
            get { return _frequency; }
            set { _frequency = value; }
        }
        public string Phase
        {
            get { return _phase; }
            set { _phase = value; }

        }
        /// <summary>
        /// No constructor sets the field behind this property, so it returns null unless a caller
        /// assigns it.
        /// </summary>
        public string FristTime
        {
            get { return _firstTime; }
            set { _firstTime = value; }
        }
        public string LastTime
        {
            get { return _lastTime; }
            set { _lastTime = value; }
        }

        public string Humidity
        {
            get
            {
                return _humidity;
            }
            set
            {
                _humidity = value;
            }
        }

        /// <summary>
        /// Only the Epc getter reads this value, and no other field is recomputed when it changes.
        /// </summary>
        public TagEncodeMode Encode
        {
            get
            {
                return _encode;
            }
            set
            {
                _encode = value;
            }
        }
        public string CtesiusLTU27
        {
            get
            {
                return _ctesiusLTU27;
            }
            set
            {
                _ctesiusLTU27 = value;
            }
        }
        public string CtesiusLTU31
        {
            get
            {
                return _ctesiusLTU31;
            }
            set
            {
                _ctesiusLTU31 = value;
            }
        }
        public string TemperatureCelsius
        {
            get
            {
                return _temperatureCelsius;
            }
            set
            {
                _temperatureCelsius = value;
            }
        }
        public string Ilian
        {
            get
            {
                return _ilian;
            }
            set
            {
                _ilian = value;
            }
        }
        public string Epc2v2Challenge
        {
            get
            {
                return _epc2v2Challenge;
            }
            set
            {
                _epc2v2Challenge = value;
            }
        }
        public string Epc2v2TagResponse
        {
            get
            {
                return _epc2v2TagResponse;
            }
            set
            {
                _epc2v2TagResponse = value;
            }
        }
        public byte DesktopLabelstate
        {
            get { return _desktopLabelstate; }
            set { _desktopLabelstate = value; }
        }
        #endregion

        #region 复制出来的方法
        /// <summary>
        /// This clears counts 1 to 16 and marks only the given child antenna with 1. Counts 17 to
        /// 32 and AllAnt are left unchanged.
        /// </summary>
        public void InitChildAntId(long childAntNo)
        {
            // All sixteen counts are cleared before the switch, so a childAntNo outside 1 to 16
            // leaves every one of them at 0.
            _ant1 = 0;
            _ant2 = 0;
            _ant3 = 0;
            _ant4 = 0;
            _ant5 = 0;
            _ant6 = 0;
            _ant7 = 0;
            _ant8 = 0;
            _ant9 = 0;
            _ant10 = 0;
            _ant11 = 0;
            _ant12 = 0;
            _ant13 = 0;
            _ant14 = 0;
            _ant15 = 0;
            _ant16 = 0;

            switch (childAntNo)
            {
                case 1:
                    _ant1 = 1;
                    break;
                case 2:
                    _ant2 = 1;
                    break;
                case 3:
                    _ant3 = 1;
                    break;
                case 4:
                    _ant4 = 1;
                    break;
                case 5:
                    _ant5 = 1;
                    break;
                case 6:
                    _ant6 = 1;
                    break;
                case 7:
                    _ant7 = 1;
                    break;
                case 8:
                    _ant8 = 1;
                    break;
                case 9:
                    _ant9 = 1;
                    break;
                case 10:
                    _ant10 = 1;
                    break;
                case 11:
                    _ant11 = 1;
                    break;
                case 12:
                    _ant12 = 1;
                    break;
                case 13:
                    _ant13 = 1;
                    break;
                case 14:
                    _ant14 = 1;
                    break;
                case 15:
                    _ant15 = 1;
                    break;
                case 16:
                    _ant16 = 1;
                    break;
                default:
                    break;
            }

        }

        /// <summary>
        /// This merges another read of the same tag. The total goes up by one, and the other row's
        /// child antenna count is incremented, but only for antennas 1 to 16.
        /// </summary>
        public void plusChildAntId(TagRow tagRow)
        {
            // The total rises even when the other row's child antenna is outside 1 to 16, so
            // AllAnt can exceed the sum of counts 1 to 16. For example, merging a row whose child
            // antenna is 0 into a fresh row gives AllAnt 2 and leaves every count unchanged. The
            // RSSI sum below is computed as an int, so 200 and 250 give 225 without overflow.
            _allAnt++;
            // Only the other row's child antenna is used. Its AntId, its own counts and its AllAnt
            // are ignored, so merging a group report row adds just one read.
            switch (tagRow._childAnt)
            {
                case 1:
                    _ant1++; break;
                case 2:
                    _ant2++; break;
                case 3:
                    _ant3++; break;
                case 4:
                    _ant4++; break;
                case 5:
                    _ant5++; break;
                case 6:
                    _ant6++; break;
                case 7:
                    _ant7++; break;
                case 8:
                    _ant8++; break;
                case 9:
                    _ant9++; break;
                case 10:
                    _ant10++; break;
                case 11:
                    _ant11++; break;
                case 12:
                    _ant12++; break;
                case 13:
                    _ant13++; break;
                case 14:
                    _ant14++; break;
                case 15:
                    _ant15++; break;
                case 16:
                    _ant16++; break;
                default:
                    break;
            }
            // This is a running pairwise mean, not a true average, so each later read weighs half.
            // For example, 60 then 80 gives 70, and a further 50 gives 60. The integer division
            // rounds down.
            _rssi = (byte)((_rssi + tagRow._rssi) / 2);
        }
        #endregion

        /// <summary>
        /// Counts, RSSI and other value fields are copied, so merging into the clone leaves the
        /// original's totals unchanged. Icon is shared with the original.
        /// </summary>
        public Object Clone()
        {
            // This is a shallow copy. Byte arrays such as _bEpc and _bRes stay shared with the
            // original.
            return MemberwiseClone();
        }

    }
}
