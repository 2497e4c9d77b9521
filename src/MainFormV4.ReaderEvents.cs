/*
 * Turns reader callbacks into grid rows and log lines, and handles the tag-operation buttons of
 * the main form. The four tag-read handlers (Gb, GJb, Tl, 6d) follow one path: drop the read
 * unless reading is enabled and Result is 0, beep, then under dataLock build a TagRow, log it to
 * the session, count it, and either add a new grid row keyed by PrimaryKey in dicTagViewRow or
 * reuse the existing row, passing it to Echo. Each "Over" handler closes the log session. The
 * connection handlers swap clientConn and resubscribe. The button handlers read
 * inventoryModeControl.Tag and antennaControl.Tag to pick and configure a modal dialog on
 * clientConn.
 */
using System;
using System.Windows.Forms;
using DrataVel.Reader.Api.DAL;
using System.IO.Ports;
using DrataVel.Reader.Api.Utils;
using DrataVel.Reader.Api.Protocol.Gx;
using DrataVel.Reader.Demo;
using DrataVel.Reader.Language;
using DevComponents.DotNetBar.Metro;
using DevComponents.DotNetBar;
using DrataVel.Reader.Demo.Frms;
using DrataVel.Reader.Demo.Entity;
using DevComponents.AdvTree;
namespace DrataVel.Reader.Demo
{
    public partial class MainFormV4 : MetroAppForm
    {
        #region 

        /// <summary>
        /// Ends the current log session when a 6b run finishes.
        /// </summary>
        public void delegateEncapedTag6bOver(EncapedLogBase6bOver msg)
        {
            // Runs before the null check, so even a null message closes the session; a null
            // message only skips the log line.
            CloseLogSession();
            if (msg != null)
            {
                OnApiLogMsg(DateTimeUtils.Now + " " + msg.reader + " Notification(文字描述):Start device is not open 启动设备未启动");
            }
        }
        #endregion



        #region 国标

        /// <summary>
        /// Handles one Gb tag report. It feeds the shared grid and counters in the same way as the
        /// GJb, Tl and 6d handlers, differing only in which info object it passes to TagRow and
        /// reads msgData from.
        /// </summary>
        public void OnEncapedTagGbLog(EncapedLogBaseGbInfo msg)
        {

            // While reading is disabled, reports are dropped before any beep, count or raw-data
            // logging.
            if (isReadingEnabled == false)
            {
                return;
            }
            if (msg == null)
                return;
            // A nonzero Result drops the report before the beep, so failed reads are neither
            // counted nor shown.
            if (msg.logBaseGbInfo.Result != 0)
            {
                return;
            }

            // Beeps outside the lock, once for every accepted report, new tag or repeat.
            ReadBeep();
            DataGridViewRow r = null;
            // Within this file, all four read handlers take dataLock around dicTagViewRow and
            // Counter, so reports arriving together cannot add the same key twice or lose a count.
            lock (dataLock)
            {
                if (msg != null)
                {
                    try
                    {
                        // TagRow turns the reader name and the Gb info into the display values and
                        // the PrimaryKey used to tell tags apart.
                        TagRow tag = new TagRow(msg.reader, msg.logBaseGbInfo);
                        LogTagToSession(tag);
                        // ReadCount grows on every accepted read, repeats included. Counter.AddTag
                        // below runs only for the first read of a key.
                        Counter.ReadCount++;
                        string key = tag.PrimaryKey;
                        // The first report of a key creates a row; later reports of that key reuse
                        // it. Example: the same tag reported three times gives ReadCount 3, one
                        // row, and one AddTag call.
                        if (!dicTagViewRow.ContainsKey(key) && key != null)
                        {

                            r = new DataGridViewRow();
                            // Cell values are positional, so this order must match dataGrid's
                            // column order. The same sequence appears in all four read handlers
                            // and must be changed in all of them together.
                            r.CreateCells(dataGrid, tag.ReaderName,
                                tag.Type,
tag.Icon,
tag.ChipType,
tag.CtesiusLTU27,
tag.CtesiusLTU31,
tag.TemperatureCelsius,
                                tag.Humidity,
                                tag.Epc,
                                tag.Tid,
                                tag.Userdata,
                                tag.Reserved,
                                tag.EpcBlock,
                                tag.AllAnt,
                                tag.Ant1, tag.Ant2,
                                tag.Ant3,
                                tag.Ant4,
                                tag.Ant5,
                                tag.Ant6,
                                tag.Ant7,
                                tag.Ant8,
                                tag.Ant9,
                                tag.Ant10,
                                tag.Ant11,
                                tag.Ant12,
                                tag.Ant13,
                                tag.Ant14,
                                tag.Ant15,
                                tag.Ant16,
                                tag.Ant17, tag.Ant18, tag.Ant19, tag.Ant20, tag.Ant21, tag.Ant22, tag.Ant23, tag.Ant24, tag.Ant25, tag.Ant26, tag.Ant27, tag.Ant28, tag.Ant29, tag.Ant30, tag.Ant31, tag.Ant32,
                                tag.Rssi,
                                tag.RssiDBm, tag.EpcCrc,
                                tag.Frequency,
                                tag.Phase,
                                tag.LastTime);
                            // Stored before Echo so that the next report of this key, under the
                            // same lock, takes the repeat branch.
                            dicTagViewRow.Add(key, r);
                            // AddTag receives each key once, since this branch runs only when the
                            // key is not yet in dicTagViewRow.
                            Counter.AddTag(tag.PrimaryKey);//统计未知卡数
                            // r.Tag keeps the latest TagRow for the row. The repeat branch
                            // replaces it, so dialogs that get the row see the most recent read.
                            r.Tag = tag;
                            Echo(new InvokeData(eDisplayType.ShowNewTag, r));
                        }
                        else
                        {
                            // The existing row's cells are not rewritten here. Only r.Tag is
                            // replaced, and Echo is called with ShowRepeatedTag.
                            r = dicTagViewRow[key];
                            r.Tag = tag;
                            Echo(new InvokeData(eDisplayType.ShowRepeatedTag, r));
                        }
                    }
                    catch
                    {

                    }
                }
            }

            // Runs outside the lock and after the try block, so the raw bytes are still logged if
            // building or showing the row threw.
            if (rawDataLogCheck.Checked)
            {
                OnApiLogMsg("Data(原始数据):" + Util.BytesToHexString(msg.logBaseGbInfo.msgData) + "\r\n");
            }
        }

        /// <summary>
        /// Closes the log session at the end of a Gb read, even when msg is null; a null msg only
        /// skips the notification.
        /// </summary>
        public void delegateEncapedTagGbOver(EncapedLogBaseGbOver msg)
        {
            CloseLogSession();
            if (msg != null)
            {
                OnApiLogMsg(DateTimeUtils.Now + " " + msg.reader + " Notification(文字描述):Read tag Over 读取标签完成");
            }
        }

        /// <summary>
        /// Logs every authentication field as hex in one line. Unlike the read handlers, it ignores
        /// isReadingEnabled. Labels follow values with no separator.
        /// </summary>
        public void OnEncapedTagGbAuth(EncapedLogBaseGbAuth msg)
        {
            if (msg != null)
            {
                OnApiLogMsg(DateTimeUtils.Now + " " + "AntID:" + msg.logBaseGbAuth.AntId + "AuthParam:" + Util.ConvertByteArrayToHexString(msg.logBaseGbAuth.AuthParam) + "TagSecID:" + Util.ConvertByteArrayToHexString(msg.logBaseGbAuth.TagSecId) + "Randeom:" + Util.ConvertByteArrayToHexString(msg.logBaseGbAuth.Randeom) + "Token2:" + Util.ConvertByteArrayToHexString(msg.logBaseGbAuth.Token2) + "DataEncry:"+Util.ConvertByteArrayToHexString(msg.logBaseGbAuth.DataEncry)+"Tid:"+Util.ConvertByteArrayToHexString(msg.logBaseGbAuth.Tid)+"Rt32:"+Util.ConvertByteArrayToHexString(msg.logBaseGbAuth.Rt32)+"\r\n");
            }

        }
        #endregion

        #region 国军标

        /// <summary>
        /// Same flow as the Gb handler, with the GJb info used for TagRow and for the raw bytes.
        /// </summary>
        public void OnEncapedTagGJbLog(EncapedLogBaseGJbInfo msg)
        {
            
            // While reading is disabled, reports are dropped before any beep, count or logging.
            if (isReadingEnabled == false)
            {
                return;
            }
            if (msg == null)
                return;
            // A nonzero Result drops the report before the beep.
            if (msg.logBaseGJbInfo.Result != 0)
            {
                return;
            }

            ReadBeep();
            DataGridViewRow r = null;
            // Shares dataLock, dicTagViewRow and Counter with the other read handlers, so a GJb
            // tag whose PrimaryKey matches a row from another handler updates that row.
            lock (dataLock)
            {
                if (msg != null)
                {
                    try
                    {
                        TagRow tag = new TagRow(msg.reader, msg.logBaseGJbInfo);
                        LogTagToSession(tag);
                        Counter.ReadCount++;
                        string key = tag.PrimaryKey;
                        // New key: add a row and count a distinct tag. Known key: replace the
                        // row's TagRow and show it as repeated.
                        if (!dicTagViewRow.ContainsKey(key) && key != null)
                        {

                            r = new DataGridViewRow();
                            // Positional cells; this order must stay in step with the grid columns
                            // and with the other read handlers.
                            r.CreateCells(dataGrid, tag.ReaderName,
                                tag.Type,
                                tag.Icon,
                                tag.ChipType,
                                tag.CtesiusLTU27,
                                tag.CtesiusLTU31,
                                tag.TemperatureCelsius,
                                tag.Humidity,
                                tag.Epc,
                                tag.Tid,
                                tag.Userdata,
                                tag.Reserved,
                                tag.EpcBlock,
                                tag.AllAnt,
                                tag.Ant1, tag.Ant2,
                                tag.Ant3,
                                tag.Ant4,
                                tag.Ant5,
                                tag.Ant6,
                                tag.Ant7,
                                tag.Ant8,
                                tag.Ant9,
                                tag.Ant10,
                                tag.Ant11,
                                tag.Ant12,
                                tag.Ant13,
                                tag.Ant14,
                                tag.Ant15,
                                tag.Ant16,
                                tag.Ant17, tag.Ant18, tag.Ant19, tag.Ant20, tag.Ant21, tag.Ant22, tag.Ant23, tag.Ant24, tag.Ant25, tag.Ant26, tag.Ant27, tag.Ant28, tag.Ant29, tag.Ant30, tag.Ant31, tag.Ant32,
                                tag.Rssi,
                                tag.RssiDBm, tag.EpcCrc,
                                tag.Frequency,
                                tag.Phase,
                                tag.LastTime);
                            // Added before Echo so repeated reports of this key find the row.
                            dicTagViewRow.Add(key, r);
                            Counter.AddTag(tag.PrimaryKey);//统计未知卡数
                            r.Tag = tag;
                            Echo(new InvokeData(eDisplayType.ShowNewTag, r));
                        }
                        else
                        {
                            // Cells stay as first created; only r.Tag changes.
                            r = dicTagViewRow[key];
                            r.Tag = tag;
                            Echo(new InvokeData(eDisplayType.ShowRepeatedTag, r));
                        }
                    }
                    catch
                    {

                    }
                }
            }

            // Outside the lock; still runs if the try block threw.
            if (rawDataLogCheck.Checked)
            {
                OnApiLogMsg(("Data(原始数据):" + Util.BytesToHexString(msg.logBaseGJbInfo.msgData)) + "\r\n");
            }
        }

        /// <summary>
        /// Closes the log session whether or not msg is null.
        /// </summary>
        public void delegateEncapedTagGJbOver(EncapedLogBaseGJbOver msg)
        {
            CloseLogSession();
            if (msg != null)
            {
                OnApiLogMsg(DateTimeUtils.Now + " " + msg.reader + " Notification(文字描述):Read tag Over 读取标签完成");

            }
        }
        #endregion

        #region 超高频
        /// <summary>
        /// Same flow as the Gb handler, with the Tl info used for TagRow and the raw bytes.
        /// </summary>
        public void OnEncapedTagTlLog(EncapedLogBaseTlInfo msg)
        {
            if (isReadingEnabled == false)
            {
                return;
            }
            if (msg == null)
            {
                return;
            }
            // Reports with a nonzero Result are discarded silently.
            if (msg.logBaseTlInfo.Result != 0)
            {
                return;
            }

            ReadBeep();
            DataGridViewRow r = null;
            // The same lock and dictionary as the other read handlers, so all tag kinds share one
            // grid keyed by PrimaryKey.
            lock (dataLock)
            {
                if (msg != null)
                {
                    try
                    {
                        TagRow tag = new TagRow(msg.reader, msg.logBaseTlInfo);
                        LogTagToSession(tag);
                        Counter.ReadCount++;
                        string key = tag.PrimaryKey;
                        // The first report of a key creates and registers a row; later reports
                        // only refresh r.Tag.
                        if (!dicTagViewRow.ContainsKey(key) && key != null)
                        {

                            r = new DataGridViewRow();
                            // Cell values must follow the grid column order, as in the other three
                            // read handlers.
                            r.CreateCells(dataGrid, tag.ReaderName,
                                tag.Type,
                                tag.Icon,
                                tag.ChipType,
                                tag.CtesiusLTU27,
                                tag.CtesiusLTU31,
                                tag.TemperatureCelsius,
                                tag.Humidity,
                                tag.Epc,
                                tag.Tid,
                                tag.Userdata,
                                tag.Reserved,
                                tag.EpcBlock,
                                tag.AllAnt,
                                tag.Ant1, tag.Ant2,
                                tag.Ant3,
                                tag.Ant4,
                                tag.Ant5,
                                tag.Ant6,
                                tag.Ant7,
                                tag.Ant8,
                                tag.Ant9,
                                tag.Ant10,
                                tag.Ant11,
                                tag.Ant12,
                                tag.Ant13,
                                tag.Ant14,
                                tag.Ant15,
                                tag.Ant16,
                                tag.Ant17, tag.Ant18, tag.Ant19, tag.Ant20, tag.Ant21, tag.Ant22, tag.Ant23, tag.Ant24, tag.Ant25, tag.Ant26, tag.Ant27, tag.Ant28, tag.Ant29, tag.Ant30, tag.Ant31, tag.Ant32,
                                tag.Rssi,
                                tag.RssiDBm, tag.EpcCrc,
                                tag.Frequency,
                                tag.Phase,
                                tag.LastTime);
                            // Registered before Echo so that a repeat takes the else branch.
                            dicTagViewRow.Add(key, r);
                            Counter.AddTag(tag.PrimaryKey);//统计未知卡数
                            r.Tag = tag;
                            Echo(new InvokeData(eDisplayType.ShowNewTag, r));
                        }
                        else
                        {
                            // No cells are rewritten; ShowRepeatedTag is passed to Echo with the
                            // updated row.
                            r = dicTagViewRow[key];
                            r.Tag = tag;
                            Echo(new InvokeData(eDisplayType.ShowRepeatedTag, r));
                        }
                    }
                    catch
                    {

                    }
                }
            }

            // Raw-data logging happens after the lock is released.
            if (rawDataLogCheck.Checked)
            {
                OnApiLogMsg("Data(原始数据):" + Util.BytesToHexString(msg.logBaseTlInfo.msgData) + "\r\n");
            }
        }

        /// <summary>
        /// Closes the log session; a null msg only skips the notification.
        /// </summary>
        public void delegateEncapedTagTlOver(EncapedLogBaseTlOver msg)
        {
            CloseLogSession();
            if (msg != null)
            {
                OnApiLogMsg(DateTimeUtils.Now + " " + msg.reader + " Notification(文字描述):Read tag Over 读取标签完成");
            }
        }
        #endregion

        #region  UHF gen2
        /// <summary>
        /// 读UHF EPC_C1_G2标签返回的应答指令
        /// </summary>
        /// <param name="msg"></param>
        public void OnEncapedTag6dLog(EncapedLogBase6dInfo msg)
        {
            // Same gates as the other read handlers: reading enabled, non-null message, Result 0.
            if (isReadingEnabled == false)
            {
                return;
            }
            if (msg == null)
            {
                return;
            }
            if (msg.logBase6dInfo.Result != 0)
            {
                return;
            }

            // Beeps before the lock for each accepted EPC report.
            ReadBeep();
            DataGridViewRow r = null;
            // Shares dataLock and dicTagViewRow with the Gb, GJb and Tl handlers.
            lock (dataLock)
            {
                if (msg != null)
                {
                    try
                    {
                        TagRow tag = new TagRow(msg.reader, msg.logBase6dInfo);
                        LogTagToSession(tag);
                        Counter.ReadCount++;
                        string key = tag.PrimaryKey;
                        // The first report of a PrimaryKey adds a row and counts a distinct tag;
                        // repeats only swap r.Tag.
                        if (!dicTagViewRow.ContainsKey(key) && key != null)
                        {

                            r = new DataGridViewRow();
                            // The positional cell list must match the grid columns and the other
                            // three read handlers.
                            r.CreateCells(dataGrid, tag.ReaderName,
                                tag.Type,
                                tag.Icon,
                                tag.ChipType,
                                tag.CtesiusLTU27,
                                tag.CtesiusLTU31,
                                tag.TemperatureCelsius,
                                tag.Humidity,
                                tag.Epc,
                                tag.Tid,
                                tag.Userdata,
                                tag.Reserved,
                                tag.EpcBlock,
                                tag.AllAnt,
                                tag.Ant1, tag.Ant2,
                                tag.Ant3,
                                tag.Ant4,
                                tag.Ant5,
                                tag.Ant6,
                                tag.Ant7,
                                tag.Ant8,
                                tag.Ant9,
                                tag.Ant10,
                                tag.Ant11,
                                tag.Ant12,
                                tag.Ant13,
                                tag.Ant14,
                                tag.Ant15,
                                tag.Ant16,
                                tag.Ant17, tag.Ant18, tag.Ant19, tag.Ant20, tag.Ant21, tag.Ant22, tag.Ant23, tag.Ant24, tag.Ant25, tag.Ant26, tag.Ant27, tag.Ant28, tag.Ant29, tag.Ant30, tag.Ant31, tag.Ant32,
                                tag.Rssi,
                                tag.RssiDBm, tag.EpcCrc,
                                tag.Frequency,
                                tag.Phase,
                                tag.LastTime);
                            // Added before Echo so the next report of the key is treated as a
                            // repeat.
                            dicTagViewRow.Add(key, r);
                            Counter.AddTag(tag.PrimaryKey);//统计未知卡数
                            r.Tag = tag;
                            Echo(new InvokeData(eDisplayType.ShowNewTag, r));
                        }
                        else
                        {
                            // The existing row keeps its first cell values; only its TagRow is
                            // replaced.
                            r = dicTagViewRow[key];
                            r.Tag = tag;
                            Echo(new InvokeData(eDisplayType.ShowRepeatedTag, r));
                        }
                    }
                    catch
                    {

                    }
                }
            }

            // Logged outside the lock, even if the try block threw.
            if (rawDataLogCheck.Checked)
            {
                OnApiLogMsg("Data(原始数据):" + Util.BytesToHexString(msg.logBase6dInfo.msgData) + "\r\n");
            }
        }

        /// <summary>
        /// Closes the log session whether or not msg is null.
        /// </summary>
        public void delegateEncapedTag6dOver(EncapedLogBase6dOver msg)
        {
            CloseLogSession();
            if (msg != null)
            {
                OnApiLogMsg(DateTimeUtils.Now + " " + msg.reader + " Notification(文字描述):Read tag Over 读取标签完成");
            }
        }
        #endregion

        #region GPI
        /// <summary>
        /// Logs a GPI start event only when gpiLogCheckBox is checked. Level 0 prints the low-level
        /// text; any other value prints the high-level text.
        /// </summary>
        public void OnEncapedGpiStart(EncapedLogBaseGpiStart msg)
        {
            if (msg != null)
            {
                if (gpiLogCheckBox.Checked)
                {
                    OnApiLogMsg(msg.reader + " GPIPort:"
                   + msg.logBaseGpiStart.GpiPort + " Level:"
                   + (msg.logBaseGpiStart.Level == 0 ? "低电平" : "高电平") + " "
                   + msg.logBaseGpiStart.TriggerTime.ToString("yyyy-MM-dd HH:mm:ss") + "\r\n");
                }
                

            }
        }

        /// <summary>
        /// Same as the start handler, for the GPI end event; also gated by gpiLogCheckBox.
        /// </summary>
        public void OnEncapedGpiOver(EncapedLogBaseGpiOver msg)
        {
            if (msg != null)
            {
                if (gpiLogCheckBox.Checked)
                {
                    OnApiLogMsg(msg.reader
                   + " GPIPort:" + msg.logBaseGpiOver.GpiPort +
                   " Level:" + (msg.logBaseGpiOver.Level == 0 ? "低电平" : "高电平")
                   + " " + msg.logBaseGpiOver.TriggerTime.ToString("yyyy-MM-dd HH:mm:ss") + "\r\n");
                }
                
            }
        }

        /// <summary>
        /// Logs the combined GPI state as a base-2 string when GPI logging is on.
        /// </summary>
        public void OnEncapedGpiAll(EncapedLogBaseGpiAll msg)
        {
            if (msg != null)
            {
                if (gpiLogCheckBox.Checked)
                {
                    // Convert.ToString(long, 2) drops leading zeros, so a state of 5 prints "101",
                    // lowest bit rightmost.
                    OnApiLogMsg(msg.reader + " GPIAll:" +
                        Convert.ToString((long)msg.logBaseGpiAll.GpiAllState, 2) + "\r\n");
                }
               
            }
        }
        #endregion

        /// <summary>
        /// Acts only when the disconnected reader's name equals the current connection's name;
        /// other readers are ignored.
        /// </summary>
        public void OnTcpDisconnected(string readerName)
        {
            if (clientConn.Name.Equals(readerName))
            {
                Echo(new InvokeData(eDisplayType.TcpDisconnected, null));
            }
        }

        /// <summary>
        /// USB HID removal uses the same TcpDisconnected display type as a TCP drop.
        /// </summary>
        public void OnUsbHidRemoved(string readerName)
        {
            if (clientConn.Name.Equals(readerName))
            {
                Echo(new InvokeData(eDisplayType.TcpDisconnected, null));
            }
        }



        /// <summary>
        /// Accepts a new client connection. With none open it is adopted at once. Otherwise the
        /// user is asked, and only OK replaces the old connection.
        /// </summary>
        public void OnClientConnected(GClient client)
        {
            if (clientConn != null)
            {
                DialogResult dr = ShowQuestion(client.Name + "\r\n" + RCL.Val("当前连接表未清空,确定是否自动清空"));
                if (DialogResult.OK == dr)
                {
                    // CloseConn is called while clientConn still refers to the old connection,
                    // before the new client is assigned.
                    CloseConn();
                    clientConn = client;
                    // Subscribe runs after the assignment so it attaches to the new client.
                    Subscribe();
                    Echo(new InvokeData(eDisplayType.IsOnline, true));
                    EnableButton(eReaderState.Connected);

                }
                else
                {
                    // If the user declines, the incoming client is closed and the existing
                    // connection stays in use.
                    client.Close();
                }
            }
            else
            {
                clientConn = client;
                Subscribe();
                Echo(new InvokeData(eDisplayType.IsOnline, true));
                EnableButton(eReaderState.Connected);
            }
        }

        /// <summary>
        /// A null or empty reader name skips the log line.
        /// </summary>
        public void OnEncapedCacheOver(string readerName)
        {
            if (!string.IsNullOrEmpty(readerName))
            {
                OnApiLogMsg(readerName + " Cache Tag over" + "\r\n");
            }
        }

        /// <summary>
        /// Logs the key code and key value of an IO key event.
        /// </summary>
        public void OnEncapedIoKey(EncapedLogIoKey msg)
        {
            if (msg != null)
            {
                OnApiLogMsg(" keyCode:" + msg.logAppIoKey.KeyCode+ " keyValue:"+ msg.logAppIoKey.KeyValue + "\r\n");
            }
        }

        /// <summary>
        /// Logs the transport index and its data as hex.
        /// </summary>
        public void OnEncapedNTransport(EncapedLogNTransport msg)
        {
            if (msg != null)
            {
                OnApiLogMsg(" nTransportIndex:" + msg.logAppNTransport.Index + " nTransportData:" + Util.ConvertByteArrayToHexString(msg.logAppNTransport.TransportData) + "\r\n");
            }
        }

        public void delegateEncapedNxpEasAlarm(EncapedLogBaseNxpEasAlarm msg)
        {
            if (msg != null)
            {
                // Log text comes from three resource lookups placed around the hex alarm data and
                // the EasRT value.
                OnApiLogMsg(DateTimeUtils.Now + ResourceStrings.Lookup.B31xGN2Rb4x(1810) + Util.ConvertByteArrayToHexString(msg.logBaseNxpEasAlarm.msgData) + ResourceStrings.Lookup.B31xGN2Rb4x(1816) + msg.logBaseNxpEasAlarm.EasRT + ResourceStrings.Lookup.B31xGN2Rb4x(1860));
            }
        }

        public void OnEncapedJdChannel(EncapedLogJdChannel msg)
        {
            // The channel report is logged as the JSON Newtonsoft.Json writes of it.
            if (msg != null)
            {
                // Sent through Echo as an ApiLog item rather than through OnApiLogMsg.
                Echo(new InvokeData(eDisplayType.ApiLog, Newtonsoft.Json.JsonConvert.SerializeObject(msg.logAppJdChannel)));
            }
        }

        #region 按钮事件

        private void OnWriteEpcClick(object sender, EventArgs e)
        {
            if (CheckConnected() == false)
            {
                return;
            }

            // inventoryModeControl.Tag must hold an integer. 0, 2 and 3 open the Epc, Gb and GJb writers,
            // 1 shows NO_SUPPORT, and any other value does nothing.
            int tagType = int.Parse(inventoryModeControl.Tag.ToString());
            // GetSelectedRow has already shown the tip when it returns null, so this only returns.
            DataGridViewRow row = GetSelectedRow();
            if (null == row)
            {
                return;
            }
            // antennaControl.Tag must parse as a non-negative integer. It is passed to the dialog as
            // the antenna.
            uint antenna = uint.Parse(antennaControl.Tag.ToString());
            // Each writer dialog is modal and gets the live connection, the selected row and the
            // antenna.
            if (0 == tagType)
            {
                FrmEpcWriteEpc frm = new FrmEpcWriteEpc(clientConn, row, antenna);
                frm.ShowDialog();
            }
            else if (1 == tagType)
            {
                ShowTip(NO_SUPPORT, 2000);
            }
            else if (2 == tagType)
            {
                FrmGbWriteEpc frm = new FrmGbWriteEpc(clientConn, row, antenna);
                frm.ShowDialog();
            }
            else if (3 == tagType)
            {
                FrmGJbWriteEpc frm = new FrmGJbWriteEpc(clientConn, row, antenna);
                frm.ShowDialog();
            }
        }

        /// <summary>
        /// Same dispatch as the EPC write button, opening the user-data writers for types 0, 2 and
        /// 3.
        /// </summary>
        private void btnWriteUserdata_Click(object sender, EventArgs e)
        {
            if (CheckConnected() == false)
            {
                return;
            }

            // Parsed before the row check, so a Tag that int.Parse rejects throws even when no row
            // is selected.
            int tagType = int.Parse(inventoryModeControl.Tag.ToString());
            DataGridViewRow row = GetSelectedRow();
            if (null == row)
            {
                return;
            }
            // The antenna must parse as uint; a negative or non-numeric Tag makes uint.Parse
            // throw.
            uint antenna = uint.Parse(antennaControl.Tag.ToString());
            if (0 == tagType)
            {
                FrmEpcWriteUserdata frm = new FrmEpcWriteUserdata(clientConn, row, antenna);
                frm.ShowDialog();
            }
            else if (1 == tagType)
            {
                // Type 1 has no user-data writer here; a tip is shown for 2000 ms.
                ShowTip(NO_SUPPORT, 2000);
            }
            else if (2 == tagType)
            {
                FrmGbWriteUserdata frm = new FrmGbWriteUserdata(clientConn, row, antenna);
                frm.ShowDialog();
            }
            else if (3 == tagType)
            {
                FrmGJbWriteUserdata frm = new FrmGJbWriteUserdata(clientConn, row, antenna);
                frm.ShowDialog();

            }
        }

        /// <summary>
        /// Opens the option dialog for the current tag type. Unlike the write buttons, it does not
        /// return when no row is selected; the row passed may be null.
        /// </summary>
        private void OnOptionClick(object sender, EventArgs e)
        {
            if (CheckConnected() == false)
            {
                return;
            }
            int tagType = int.Parse(inventoryModeControl.Tag.ToString());
            // A null result still shows the selection tip from GetSelectedRow, but the dialog
            // opens anyway.
            DataGridViewRow row = GetSelectedRow();
            uint antenna = uint.Parse(antennaControl.Tag.ToString());

            if (0 == tagType)
            {
                FrmEpcOption frm = new FrmEpcOption(clientConn, row, antenna);
                frm.ShowDialog();
            }
            else if (1 == tagType)
            {
                
                    // Type 1 opens Frm6bOption here, whereas both write buttons show NO_SUPPORT
                    // for that type.
                    Frm6bOption frm = new Frm6bOption(clientConn, row, antenna);
                    frm.ShowDialog();
                
            }
            else if (2 == tagType)
            {
                FrmGbOpion frm = new FrmGbOpion(clientConn, row, antenna);
                frm.ShowDialog();
            }
            else if (3 == tagType)
            {
                FrmGJbOpion frm = new FrmGJbOpion(clientConn, row, antenna);
                frm.ShowDialog();
            }
        }

        /// <summary>
        /// Needs only a connection and an antenna, not a selected row or tag type.
        /// </summary>
        private void OnSuperRwClick(object sender, EventArgs e)
        {
            if (CheckConnected() == false)
            {
                return;
            }
            uint antenna =uint.Parse(antennaControl.Tag.ToString());
            FrmSuperRw frm = new FrmSuperRw(clientConn, antenna);
            frm.ShowDialog();

        }

        /// <summary>
        /// Returns the grid row to act on: CurrentRow when a cell is current, otherwise the first
        /// entry of SelectedRows. When neither exists it shows a 2000 ms tip and returns null.
        /// </summary>
        private DataGridViewRow GetSelectedRow()
        {
            DataGridViewRow row = null;
            if (dataGrid.CurrentCell != null)
            {
                row = dataGrid.CurrentRow;
            }
            else if (dataGrid.SelectedRows.Count > 0)
            {
                row = dataGrid.SelectedRows[0];
            }

            if (row == null)
            {
                ShowTip(RCL.Val("请先选择需要操作的标签！"), 2000);
            }
            return row;
        }

        /// <summary>
        /// Sends a reset message on the current connection once it is connected.
        /// </summary>
        private void OnResetClick(object sender, EventArgs e)
        {
            if (CheckConnected() == false)
            {
                return;
            }
            MsgAppReset msg = new MsgAppReset();
            // Nothing here waits for or checks a reply; the tip is shown as soon as the send call
            // returns.
            clientConn.SendUnsynMsg(msg);
            ShowTip(RCL.Val("已发送复位标签Buffer指令!!"), 2000);
        }
        #endregion


    }
}
