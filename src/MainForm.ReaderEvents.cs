/*
 * Handles events raised by the reader API: tag reads from several protocol families, end-of-read
 * notices, temperature, alarm and GPI logs, connection changes and application messages. Each
 * tag-read handler follows the same pattern. It checks isReading2 and Result, beeps, and then,
 * under inventoryLock, builds a TagRow, writes it to file, bumps Counter.ReadCount and either
 * creates a grid row keyed by PrimaryKey in dicTagViewRow or reuses the stored one. The row then
 * goes to Echo as a new or repeated tag. Most other handlers join localized text pieces and values
 * into one log line and hand it to OnApiLogMsg or to Echo as ApiLog. The connection handlers keep
 * clientConn as the single current client.
 */
using DevComponents.DotNetBar.Metro;
using DrataVel.Reader.Api.DAL;
using DrataVel.Reader.Api.Protocol.Gx;
using DrataVel.Reader.Api.Utils;
using DrataVel.Reader.Demo.Entity;
using DrataVel.Reader.Language;
using Newtonsoft.Json;
using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace DrataVel.Reader.Demo
{
    public partial class MainForm : MetroAppForm
    {
        /// <summary>
        /// Logs an MCU temperature report as a timestamp, the raw message bytes in hex and the
        /// Temperature value. It then passes the same logBaseMcuTemperature object to Echo as
        /// McuTemperature, so the display and the log see one report. A null msg does nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void delegateEncapedMcuTemperature(EncapedLogBaseMcuTemperature msg)
        {
            if (msg != null)
            {
                OnApiLogMsg((DateTimeUtils.Now + ResourceStrings.Lookup.B31xGN2Rb4x(1810) + Util.ConvertByteArrayToHexString(msg.logBaseMcuTemperature.msgData) + ResourceStrings.Lookup.B31xGN2Rb4x(1816) + msg.logBaseMcuTemperature.Temperature + ResourceStrings.Lookup.B31xGN2Rb4x(1826)));
                Echo(new InvokeData(eDisplayType.McuTemperature, msg.logBaseMcuTemperature));
            }
        }

        /// <summary>
        /// Logs the raw bytes in hex and the EasRT value of an NXP EAS alarm. Unlike the
        /// temperature handler, nothing is sent to Echo, so the alarm shows only in the API log.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void delegateEncapedNxpEasAlarm(EncapedLogBaseNxpEasAlarm msg)
        {
            if (msg != null) OnApiLogMsg((DateTimeUtils.Now + ResourceStrings.Lookup.B31xGN2Rb4x(1810) + Util.ConvertByteArrayToHexString(msg.logBaseNxpEasAlarm.msgData) + ResourceStrings.Lookup.B31xGN2Rb4x(1816) + msg.logBaseNxpEasAlarm.EasRT + ResourceStrings.Lookup.B31xGN2Rb4x(1860)));
        }
        /// <summary>
        /// Handles one 6b tag record. The Gb, GJb, Tl and 6d handlers below repeat this flow with
        /// their own record type, so a change to the gate, lock or row logic here usually belongs
        /// in all five.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void OnEncapedTag6bLog(EncapedLogBase6bInfo msg)
        {
            // The record is dropped entirely when reading is not active, msg is null or Result is
            // nonzero. That means no beep, no count, no file entry and no CRC log. Only records
            // with Result 0 go on.
            if (!isReading2 || msg == null || msg.logBase6bInfo.Result != 0) return;
            // The beep runs before the lock is taken, so it does not wait for another tag handler
            // that holds inventoryLock.
            ReadBeep();
            DataGridViewRow viewRow = null;
            // inventoryLock is shared by every tag handler in this file. It serializes their
            // access to dicTagViewRow and the counters, so two records with the same key cannot
            // both pass the ContainsKey check and add two rows.
            lock (inventoryLock)
            {
                if (msg != null)
                {
                    // Any exception while building or registering the row is caught and discarded.
                    // The handler still goes on to the CRC log after the lock.
                    try
                    {
                        var tagData = new TagRow(msg.reader, msg.logBase6bInfo);
                        // The record is written to file before the duplicate check, so each repeat
                        // read of the same tag also gets its own file entry.
                        LogTagToFile(tagData);

                        // ReadCount counts every accepted read, repeats included, while AddTag
                        // below runs only for keys new to the grid. For example, three reads of
                        // one tag give ReadCount 3 but only one AddTag call.
                        DrataVel.Reader.Demo.Entity.Counter.ReadCount++;
                        string primaryKey = tagData.PrimaryKey;
                        // A key not yet in dicTagViewRow gets a new row. A key seen before reuses
                        // the row stored at its first read.
                        if (!this.dicTagViewRow.ContainsKey(primaryKey) && primaryKey != null)
                        {
                            viewRow = new DataGridViewRow();
                            // Values are passed in the grid's column order. Adding, removing or
                            // moving a column in tagGrid needs the same change in this call and in
                            // every other tag handler's CreateCells call.
                            viewRow.CreateCells((DataGridView)tagGrid, tagData.ReaderName, tagData.Type, tagData.Icon, tagData.ChipType
                                ,tagData.CtesiusLTU27
                                ,tagData.CtesiusLTU31
                                ,tagData.TemperatureCelsius
                                ,tagData.Humidity
                                ,tagData.Epc, tagData.Tid, tagData.Userdata, tagData.Reserved
                                , tagData.EpcBlock, tagData.AllAnt, tagData.Ant1, tagData.Ant2, tagData.Ant3, tagData.Ant4, tagData.Ant5, tagData.Ant6, tagData.Ant7, tagData.Ant8, tagData.Ant9, tagData.Ant10, tagData.Ant11, tagData.Ant12, tagData.Ant13, tagData.Ant14, tagData.Ant15, tagData.Ant16, tagData.Rssi, tagData.RssiDBm, tagData.EpcCrc, tagData.Frequency, tagData.Phase, tagData.LastTime, tagData.Epc2v2Challenge, tagData.Epc2v2TagResponse, tagData.DesktopLabelstate);

                            // dicTagViewRow keeps one row per PrimaryKey, which lets later reads
                            // of the same tag find and update that row instead of adding another.
                            this.dicTagViewRow.Add(primaryKey, viewRow);

                            DrataVel.Reader.Demo.Entity.Counter.AddTag(tagData.PrimaryKey);
                            // Tag holds the TagRow behind the row. It is set here for the first
                            // read and replaced on every repeat read in the else branch.
                            viewRow.Tag = tagData;

                            // The new row is handed to Echo as ShowNewTag. This method builds the
                            // row but does not add it to tagGrid itself.
                            this.Echo(new InvokeData(eDisplayType.ShowNewTag, (object)viewRow));
                        }
                        else
                        {
                            // For a repeat, the existing row object receives the fresh TagRow in
                            // Tag and goes to Echo as ShowRepeatedTag. Its cells are not rewritten
                            // here.
                            viewRow = this.dicTagViewRow[primaryKey];
                            viewRow.Tag = tagData;

                            this.Echo(new InvokeData(eDisplayType.ShowRepeatedTag, (object)viewRow));
                        }
                    }
                    catch { }
                }
            }
            // When crcCheck is ticked, the raw message bytes are logged in hex after the lock is
            // released. This runs even if the row work above threw.
            if (crcCheck.Checked) OnApiLogMsg(ResourceStrings.Lookup.B31xGN2Rb4x(1898) + Util.BytesToHexString(msg.logBase6bInfo.msgData) + ResourceStrings.Lookup.B31xGN2Rb4x(584));

            
        }

        /// <summary>
        /// Called when a 6b read ends. E3jeit9lu runs first, even for a null msg, and then the
        /// reader name is logged. The Gb, GJb, Tl and 6d end handlers have the same shape and
        /// differ only in the closing text.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void delegateEncapedTag6bOver(EncapedLogBase6bOver msg)
        {
            E3jeit9lu();
            if (msg != null) OnApiLogMsg((DateTimeUtils.Now + ResourceStrings.Lookup.B31xGN2Rb4x(1700) + msg.reader + ResourceStrings.Lookup.B31xGN2Rb4x(1928)));
        }

        /// <summary>
        /// Same flow as the 6b handler, reading from logBaseGbInfo. The comments there cover the
        /// gate, the lock, the counters and the new-versus-repeated row rules.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void OnEncapedTagGbLog(EncapedLogBaseGbInfo msg)
        {
            if (!isReading2 || msg == null || msg.logBaseGbInfo.Result != 0) return;
            ReadBeep();
            DataGridViewRow viewRow = null;
            lock (inventoryLock)
            {
                if (msg != null)
                {
                    try
                    {
                        var tagData = new TagRow(msg.reader, msg.logBaseGbInfo);
                        LogTagToFile(tagData);
                        
                        DrataVel.Reader.Demo.Entity.Counter.ReadCount++;
                        string primaryKey = tagData.PrimaryKey;
                        // Same key rule as the 6b handler: an unseen PrimaryKey creates and
                        // registers a row, a known one reuses it.
                        if (!this.dicTagViewRow.ContainsKey(primaryKey) && primaryKey != null)
                        {
                            viewRow = new DataGridViewRow();
                            viewRow.CreateCells((DataGridView)tagGrid, tagData.ReaderName, tagData.Type, tagData.Icon, tagData.ChipType
                                , tagData.CtesiusLTU27
                                , tagData.CtesiusLTU31
                                , tagData.TemperatureCelsius
                                , tagData.Humidity
                                , tagData.Epc, tagData.Tid, tagData.Userdata, tagData.Reserved, tagData.EpcBlock, tagData.AllAnt, tagData.Ant1, tagData.Ant2, tagData.Ant3, tagData.Ant4, tagData.Ant5, tagData.Ant6, tagData.Ant7, tagData.Ant8, tagData.Ant9, tagData.Ant10, tagData.Ant11, tagData.Ant12, tagData.Ant13, tagData.Ant14, tagData.Ant15, tagData.Ant16, tagData.Rssi, tagData.RssiDBm, tagData.EpcCrc, tagData.Frequency, tagData.Phase, tagData.LastTime, tagData.Epc2v2Challenge, tagData.Epc2v2TagResponse, tagData.DesktopLabelstate);

                            this.dicTagViewRow.Add(primaryKey, viewRow);

                            DrataVel.Reader.Demo.Entity.Counter.AddTag(tagData.PrimaryKey);
                            viewRow.Tag = tagData;

                            this.Echo(new InvokeData(eDisplayType.ShowNewTag, (object)viewRow));
                        }
                        else
                        {
                            viewRow = this.dicTagViewRow[primaryKey];
                            viewRow.Tag = tagData;
                            this.Echo(new InvokeData(eDisplayType.ShowRepeatedTag, (object)viewRow));
                        }
                    }
                    catch { }
                }
            }
            // The CRC log uses the same leading text as the GJb handler, which differs from the
            // text the 6b handler uses.
            if (crcCheck.Checked) OnApiLogMsg(ResourceStrings.Lookup.B31xGN2Rb4x(1954) + Util.BytesToHexString(msg.logBaseGbInfo.msgData) + ResourceStrings.Lookup.B31xGN2Rb4x(584));
        }

        /// <summary>
        /// Ends a Gb read: runs E3jeit9lu unconditionally, then logs the reader name with the Gb
        /// closing text.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void delegateEncapedTagGbOver(EncapedLogBaseGbOver msg)
        {
            E3jeit9lu();
            if (msg != null) OnApiLogMsg((DateTimeUtils.Now + ResourceStrings.Lookup.B31xGN2Rb4x(1700) + msg.reader + ResourceStrings.Lookup.B31xGN2Rb4x(1984)));
        }

        /// <summary>
        /// Logs the antenna id and each byte field of a Gb authentication record as hex, joined by
        /// localized separators. It is not gated on isReading2 and touches neither the grid nor the
        /// counters.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void OnEncapedTagGbAuth(EncapedLogBaseGbAuth msg)
        {
            if (msg != null) OnApiLogMsg((DateTimeUtils.Now + ResourceStrings.Lookup.B31xGN2Rb4x(2010) + msg.logBaseGbAuth.AntId + ResourceStrings.Lookup.B31xGN2Rb4x(2060) + Util.ConvertByteArrayToHexString(msg.logBaseGbAuth.AuthParam) + ResourceStrings.Lookup.B31xGN2Rb4x(2082) + Util.ConvertByteArrayToHexString(msg.logBaseGbAuth.TagSecId) + ResourceStrings.Lookup.B31xGN2Rb4x(2106) + Util.ConvertByteArrayToHexString(msg.logBaseGbAuth.Randeom) + ResourceStrings.Lookup.B31xGN2Rb4x(2126) + Util.ConvertByteArrayToHexString(msg.logBaseGbAuth.Token2) + ResourceStrings.Lookup.B31xGN2Rb4x(2146) + Util.ConvertByteArrayToHexString(msg.logBaseGbAuth.DataEncry) + ResourceStrings.Lookup.B31xGN2Rb4x(2172) + Util.ConvertByteArrayToHexString(msg.logBaseGbAuth.Tid) + ResourceStrings.Lookup.B31xGN2Rb4x(2192) + Util.ConvertByteArrayToHexString(msg.logBaseGbAuth.Rt32) + ResourceStrings.Lookup.B31xGN2Rb4x(584)));
        }

        /// <summary>
        /// GJb version of the shared tag flow, reading from logBaseGJbInfo with the same gate, lock
        /// and row rules as the 6b handler.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void OnEncapedTagGJbLog(EncapedLogBaseGJbInfo msg)
        {
            if (!isReading2 || msg == null || msg.logBaseGJbInfo.Result != 0) return;
            ReadBeep();
            DataGridViewRow viewRow = null;
            lock (inventoryLock)
            {
                if (msg != null)
                {
                    try
                    {
                        var tagData = new TagRow(msg.reader, msg.logBaseGJbInfo);
                        LogTagToFile(tagData);
                        
                        DrataVel.Reader.Demo.Entity.Counter.ReadCount++;
                        string primaryKey = tagData.PrimaryKey;
                        if (!this.dicTagViewRow.ContainsKey(primaryKey) && primaryKey != null)
                        {
                            viewRow = new DataGridViewRow();
                            viewRow.CreateCells((DataGridView)tagGrid, tagData.ReaderName, tagData.Type, tagData.Icon, tagData.ChipType
                                , tagData.CtesiusLTU27
                                , tagData.CtesiusLTU31
                                , tagData.TemperatureCelsius
                                , tagData.Humidity
                                , tagData.Epc, tagData.Tid, tagData.Userdata, tagData.Reserved, tagData.EpcBlock, tagData.AllAnt, tagData.Ant1, tagData.Ant2, tagData.Ant3, tagData.Ant4, tagData.Ant5, tagData.Ant6, tagData.Ant7, tagData.Ant8, tagData.Ant9, tagData.Ant10, tagData.Ant11, tagData.Ant12, tagData.Ant13, tagData.Ant14, tagData.Ant15, tagData.Ant16, tagData.Rssi, tagData.RssiDBm, tagData.EpcCrc, tagData.Frequency, tagData.Phase, tagData.LastTime, tagData.Epc2v2Challenge, tagData.Epc2v2TagResponse, tagData.DesktopLabelstate);

                            this.dicTagViewRow.Add(primaryKey, viewRow);

                            DrataVel.Reader.Demo.Entity.Counter.AddTag(tagData.PrimaryKey);
                            viewRow.Tag = tagData;

                            this.Echo(new InvokeData(eDisplayType.ShowNewTag, (object)viewRow));
                        }
                        else
                        {
                            viewRow = this.dicTagViewRow[primaryKey];
                            viewRow.Tag = tagData;
                            this.Echo(new InvokeData(eDisplayType.ShowRepeatedTag, (object)viewRow));
                        }
                    }
                    catch { }
                }
            }
            // The CRC log here reuses the Gb handler's leading text, so the two record types
            // cannot be told apart by that prefix alone.
            if (crcCheck.Checked) OnApiLogMsg(ResourceStrings.Lookup.B31xGN2Rb4x(1954) + Util.BytesToHexString(msg.logBaseGJbInfo.msgData) + ResourceStrings.Lookup.B31xGN2Rb4x(584));
        }

        /// <summary>
        /// Ends a GJb read: runs E3jeit9lu unconditionally, then logs the reader name with the GJb
        /// closing text.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void delegateEncapedTagGJbOver(EncapedLogBaseGJbOver msg)
        {
            E3jeit9lu();
            if (msg != null) OnApiLogMsg((DateTimeUtils.Now + ResourceStrings.Lookup.B31xGN2Rb4x(1700) + msg.reader + ResourceStrings.Lookup.B31xGN2Rb4x(2214)));
        }

        /// <summary>
        /// Tl version of the shared tag flow, reading from logBaseTlInfo.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void OnEncapedTagTlLog(EncapedLogBaseTlInfo msg)
        {
            if (!isReading2 || msg == null || msg.logBaseTlInfo.Result != 0) return;
            ReadBeep();
            DataGridViewRow viewRow = null;
            lock (inventoryLock)
            {
                if (msg != null)
                {
                    try
                    {
                        var tagData = new TagRow(msg.reader, msg.logBaseTlInfo);
                        LogTagToFile(tagData);
                        
                        DrataVel.Reader.Demo.Entity.Counter.ReadCount++;
                        string primaryKey = tagData.PrimaryKey;
                        if (!this.dicTagViewRow.ContainsKey(primaryKey) && primaryKey != null)
                        {
                            viewRow = new DataGridViewRow();
                            viewRow.CreateCells((DataGridView)tagGrid, tagData.ReaderName, tagData.Type, tagData.Icon, tagData.ChipType
                                , tagData.CtesiusLTU27
                                , tagData.CtesiusLTU31
                                , tagData.TemperatureCelsius
                                , tagData.Humidity
                                , tagData.Epc, tagData.Tid, tagData.Userdata, tagData.Reserved, tagData.EpcBlock, tagData.AllAnt, tagData.Ant1, tagData.Ant2, tagData.Ant3, tagData.Ant4, tagData.Ant5, tagData.Ant6, tagData.Ant7, tagData.Ant8, tagData.Ant9, tagData.Ant10, tagData.Ant11, tagData.Ant12, tagData.Ant13, tagData.Ant14, tagData.Ant15, tagData.Ant16, tagData.Rssi, tagData.RssiDBm, tagData.EpcCrc, tagData.Frequency, tagData.Phase, tagData.LastTime, tagData.Epc2v2Challenge, tagData.Epc2v2TagResponse, tagData.DesktopLabelstate);

                            this.dicTagViewRow.Add(primaryKey, viewRow);

                            DrataVel.Reader.Demo.Entity.Counter.AddTag(tagData.PrimaryKey);
                            viewRow.Tag = tagData;

                            this.Echo(new InvokeData(eDisplayType.ShowNewTag, (object)viewRow));
                        }
                        else
                        {
                            viewRow = this.dicTagViewRow[primaryKey];
                            viewRow.Tag = tagData;
                            this.Echo(new InvokeData(eDisplayType.ShowRepeatedTag, (object)viewRow));
                        }
                    }
                    catch { }
                }
            }
            // The Tl and 6d CRC logs share one leading text, which differs from the 6b and Gb/GJb
            // ones.
            if (crcCheck.Checked) OnApiLogMsg(ResourceStrings.Lookup.B31xGN2Rb4x(2242) + Util.BytesToHexString(msg.logBaseTlInfo.msgData) + ResourceStrings.Lookup.B31xGN2Rb4x(584));
        }

        /// <summary>
        /// Ends a Tl read: runs E3jeit9lu unconditionally, then logs the reader name with the Tl
        /// closing text.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void delegateEncapedTagTlOver(EncapedLogBaseTlOver msg)
        {
            E3jeit9lu();
            if (msg != null) OnApiLogMsg((DateTimeUtils.Now + ResourceStrings.Lookup.B31xGN2Rb4x(1700) + msg.reader + ResourceStrings.Lookup.B31xGN2Rb4x(2272)));
        }

        /// <summary>
        /// 6d version of the shared tag flow, reading from logBase6dInfo. It differs from the
        /// others only in the values passed to CreateCells.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void OnEncapedTag6dLog(EncapedLogBase6dInfo msg)
        {
            if (!isReading2 || msg == null || msg.logBase6dInfo.Result != 0) return;
            ReadBeep();
            DataGridViewRow viewRow = null;
            lock (inventoryLock)
            {

                if (msg != null)
                {
                    try
                    {
                        var tagData = new TagRow(msg.reader, msg.logBase6dInfo);
                        LogTagToFile(tagData);
                        
                        DrataVel.Reader.Demo.Entity.Counter.ReadCount++;
                        string primaryKey = tagData.PrimaryKey;
                        if (!this.dicTagViewRow.ContainsKey(primaryKey) && primaryKey != null)
                        {
                            viewRow = new DataGridViewRow();
                            // Unlike the other tag handlers, the 6d row is created without the
                            // Epc2v2Challenge, Epc2v2TagResponse and DesktopLabelstate values, so
                            // those trailing cells keep their default contents.
                            viewRow.CreateCells((DataGridView)tagGrid, tagData.ReaderName, tagData.Type, tagData.Icon, tagData.ChipType
                                , tagData.CtesiusLTU27
                                , tagData.CtesiusLTU31
                                , tagData.TemperatureCelsius
                                , tagData.Humidity
                                , tagData.Epc, tagData.Tid, tagData.Userdata, tagData.Reserved, tagData.EpcBlock, tagData.AllAnt, tagData.Ant1, tagData.Ant2, tagData.Ant3, tagData.Ant4, tagData.Ant5, tagData.Ant6, tagData.Ant7, tagData.Ant8, tagData.Ant9, tagData.Ant10, tagData.Ant11, tagData.Ant12, tagData.Ant13, tagData.Ant14, tagData.Ant15, tagData.Ant16, tagData.Rssi, tagData.RssiDBm, tagData.EpcCrc, tagData.Frequency, tagData.Phase, tagData.LastTime);

                            this.dicTagViewRow.Add(primaryKey, viewRow);

                            DrataVel.Reader.Demo.Entity.Counter.AddTag(tagData.PrimaryKey);
                            viewRow.Tag = tagData;

                            this.Echo(new InvokeData(eDisplayType.ShowNewTag, (object)viewRow));
                        }
                        else
                        {
                            viewRow = this.dicTagViewRow[primaryKey];
                            viewRow.Tag = tagData;
                            this.Echo(new InvokeData(eDisplayType.ShowRepeatedTag, (object)viewRow));
                        }
                    }
                    catch { }
                }
            }
            if (crcCheck.Checked) OnApiLogMsg(ResourceStrings.Lookup.B31xGN2Rb4x(2242) + Util.BytesToHexString(msg.logBase6dInfo.msgData) + ResourceStrings.Lookup.B31xGN2Rb4x(584));
        }

        /// <summary>
        /// Ends a 6d read: runs E3jeit9lu unconditionally, then logs the reader name with the 6d
        /// closing text.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void delegateEncapedTag6dOver(EncapedLogBase6dOver msg)
        {
            E3jeit9lu();
            if (msg != null) OnApiLogMsg((DateTimeUtils.Now + ResourceStrings.Lookup.B31xGN2Rb4x(1700) + msg.reader + ResourceStrings.Lookup.B31xGN2Rb4x(2298)));
        }
        /// <summary>
        /// Logs a GPI start trigger only when gpiEventsCheckBox is ticked. The line holds the
        /// reader name, the port, a level text and TriggerTime formatted with a looked-up format
        /// string. A Level of 0 picks one level text; any other value picks the other.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void OnEncapedGpiStart(EncapedLogBaseGpiStart msg)
        {
            if (msg != null && gpiEventsCheckBox.Checked) OnApiLogMsg((ResourceStrings.Lookup.B31xGN2Rb4x(1810) + msg.reader + ResourceStrings.Lookup.B31xGN2Rb4x(2324) + msg.logBaseGpiStart.GpiPort + ResourceStrings.Lookup.B31xGN2Rb4x(2340) + ((msg.logBaseGpiStart.Level == 0) ? ResourceStrings.Lookup.B31xGN2Rb4x(2372) : ResourceStrings.Lookup.B31xGN2Rb4x(2360)) + ResourceStrings.Lookup.B31xGN2Rb4x(576) + msg.logBaseGpiStart.TriggerTime.ToString(ResourceStrings.Lookup.B31xGN2Rb4x(2382)) + ResourceStrings.Lookup.B31xGN2Rb4x(584)));
        }

        /// <summary>
        /// Builds the same line as the start handler except for the text after the port. The level
        /// choice, the time format and the checkbox gate match the start handler.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void OnEncapedGpiOver(EncapedLogBaseGpiOver msg)
        {
            if (msg != null && gpiEventsCheckBox.Checked) OnApiLogMsg((ResourceStrings.Lookup.B31xGN2Rb4x(1810) + msg.reader + ResourceStrings.Lookup.B31xGN2Rb4x(2324) + msg.logBaseGpiOver.GpiPort + ResourceStrings.Lookup.B31xGN2Rb4x(2432) + ((msg.logBaseGpiOver.Level == 0) ? ResourceStrings.Lookup.B31xGN2Rb4x(2372) : ResourceStrings.Lookup.B31xGN2Rb4x(2360)) + ResourceStrings.Lookup.B31xGN2Rb4x(576) + msg.logBaseGpiOver.TriggerTime.ToString(ResourceStrings.Lookup.B31xGN2Rb4x(2382)) + ResourceStrings.Lookup.B31xGN2Rb4x(584)));
        }

        /// <summary>
        /// Logs the state of all GPI inputs as a base-2 string. For GpiAllState 5,
        /// Convert.ToString(5, 2) gives "101", and leading zero bits are not shown, so the string
        /// length depends on the highest set bit.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void OnEncapedGpiAll(EncapedLogBaseGpiAll msg)
        {
            if (msg != null && gpiEventsCheckBox.Checked) OnApiLogMsg((ResourceStrings.Lookup.B31xGN2Rb4x(1810) + msg.reader + ResourceStrings.Lookup.B31xGN2Rb4x(2450) + Convert.ToString((long)msg.logBaseGpiAll.GpiAllState, 2) + ResourceStrings.Lookup.B31xGN2Rb4x(584)));
        }

        /// <summary>
        /// Reacts only when the disconnected reader's name equals the current clientConn's name.
        /// Disconnects reported for any other name are ignored.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void OnTcpDisconnected(string readerName)
        {
            if (clientConn.Name.Equals(readerName))
            {
                this.Echo(new InvokeData(eDisplayType.TcpDisconnected, null));
            }
        }

        /// <summary>
        /// A USB HID removal is reported with the same TcpDisconnected display type, so the display
        /// treats it like a lost TCP connection.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void OnUsbHidRemoved(string readerName)
        {
            if (clientConn.Name.Equals(readerName)) this.Echo(new InvokeData(eDisplayType.TcpDisconnected, null));
        }

        /// <summary>
        /// Takes a newly connected client as the current connection. If one is already held, the
        /// user chooses whether to replace it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void OnClientConnected(GClient client)
        {
            if (null != clientConn)
            {
                // The question shows the new client's name. Only an OK answer replaces the current
                // connection.
                if(System.Windows.Forms.DialogResult.OK == this.ShowQuestion(ResourceStrings.Lookup.B31xGN2Rb4x(1810) + client.Name + ResourceStrings.Lookup.B31xGN2Rb4x(584) + RCL.Val(ResourceStrings.Lookup.B31xGN2Rb4x(2484))))
                {
                    // CloseConn runs while clientConn still refers to the old client. Subscribe
                    // runs only after clientConn has been set to the new one.
                    CloseConn();
                    clientConn = client;
                    Subscribe();
                    this.Echo(new InvokeData(eDisplayType.IsOnline, true));
                    this.EnableButton(eReaderState.Connected);
                }
                else
                {
                    // Declining keeps the current connection and closes the incoming client.
                    client.Close();
                }
            }
            else
            {
                // With no current client, the new one is taken directly and goes through the same
                // subscribe, online and button steps as the OK path.
                clientConn = client;
                Subscribe();
                this.Echo(new InvokeData(eDisplayType.IsOnline, true));
                this.EnableButton(eReaderState.Connected);
            }
        }

        /// <summary>
        /// Reports the end of cached data for the named reader through Echo as ApiLog. A null or
        /// empty name is ignored.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void OnEncapedCacheOver(string readerName)
        {
            if (!string.IsNullOrEmpty(readerName))
            {
                this.Echo(new InvokeData(eDisplayType.ApiLog, ResourceStrings.Lookup.B31xGN2Rb4x(1810) + readerName + ResourceStrings.Lookup.B31xGN2Rb4x(2542)));
            }
        }

        /// <summary>
        /// Logs KeyCode and KeyValue of an IO key message through Echo as ApiLog rather than
        /// through OnApiLogMsg, and adds no timestamp prefix.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void OnEncapedIoKey(EncapedLogIoKey msg)
        {
            if (msg != null) this.Echo(new InvokeData(eDisplayType.ApiLog, ResourceStrings.Lookup.B31xGN2Rb4x(2574) + msg.logAppIoKey.KeyCode.ToString() + ResourceStrings.Lookup.B31xGN2Rb4x(2602) + msg.logAppIoKey.KeyValue.ToString() + ResourceStrings.Lookup.B31xGN2Rb4x(584)));
        }

        /// <summary>
        /// Logs the Index and the TransportData bytes in hex of a transport message through Echo as
        /// ApiLog. A null msg is ignored.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void OnEncapedNTransport(EncapedLogNTransport msg)
        {
            if (msg != null) this.Echo(new InvokeData(eDisplayType.ApiLog, ResourceStrings.Lookup.B31xGN2Rb4x(2622) + msg.logAppNTransport.Index.ToString() + ResourceStrings.Lookup.B31xGN2Rb4x(2658) + Util.ConvertByteArrayToHexString(msg.logAppNTransport.TransportData) + ResourceStrings.Lookup.B31xGN2Rb4x(584)));
        }

        /// <summary>
        /// Serializes logAppJdChannel with Json.NET's default settings and sends the JSON text
        /// through Echo as ApiLog.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void OnEncapedJdChannel(EncapedLogJdChannel msg)
        {
            if (msg != null) this.Echo(new InvokeData(eDisplayType.ApiLog, JsonConvert.SerializeObject(msg.logAppJdChannel)));
        }

    }
}
