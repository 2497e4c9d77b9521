/*
 * Moves display updates from any thread onto the form's UI thread and applies them to the status
 * strip, the log box, the tag grid and the gauge. Echo re-posts itself through BeginInvoke when
 * called off the UI thread. It then branches on the InvokeData type: connection state recolours
 * the status label, log lines build up to a limit, new tag rows are added, and repeated reads
 * merge the TagRow carried in a grid row's Tag into that row's cells. Gauge updates read values
 * from form fields set beforehand rather than from the payload. Antenna, disconnect, clear and
 * stop messages hand off to other form methods.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;
using DevComponents.Instrumentation;
using DrataVel.Reader.Api.DAL;
using DrataVel.Reader.Api.Utils;
using DevComponents.DotNetBar;
using DrataVel.Reader.Api.Protocol.Gx;
using DrataVel.Reader.Api.Protocol.GClient;
using DrataVel.Reader.Api;
using DrataVel.Reader.Demo.Config;
using DrataVel.Reader.Language;
using DrataVel.Reader.Demo.utils;
using DrataVel.Reader.Demo.Entity;
using Microsoft.Win32;
using System.Threading;
using System.Runtime.CompilerServices;

namespace DrataVel.Reader.Demo
{
    public partial class MainForm : DevComponents.DotNetBar.Metro.MetroAppForm
    {
        #region 界面委托更新数据
        /// <summary>
        /// 界面委托更新数据
        /// </summary>
        /// <param name="invo">界面数据对象</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Echo(InvokeData invo)
        {
           
            // Controls may only be touched on the thread that created them, so a call from a
            // reader or worker thread is re-routed before any grid or label is read or written.
            if (this.InvokeRequired)
            {
                // BeginInvoke queues the same call with the same InvokeData on the UI thread and
                // returns at once, so the caller does not wait for the screen to update. When the
                // queued call runs, InvokeRequired is false and the else branch does the work.
                this.BeginInvoke(new Action<InvokeData>(this.Echo), invo);
            }
            else
            {
                // Every case casts invo.Data to a specific type and indexes grid cells by column
                // name. A wrong payload type or a missing column throws inside this block, and the
                // exception is caught at the end of the method.
                try
                {
                    // The message type decides how invo.Data is interpreted: a bool, a string, a
                    // DataGridViewRow or a protocol log object. Types not listed fall through to
                    // default and do nothing.
                    switch (invo.Type)
                    {
                        // Data is a bool giving the reader's connection state.
                        case eDisplayType.IsOnline:
                            {
                                if ((bool)invo.Data)
                                {
                                    // While online with no clientConn set, the label keeps its
                                    // previous text but still turns green.
                                    if (this.clientConn != null)
                                    {
                                        connectionStatusLabel.Text = clientConn.Name;
                                    }
                                    connectionStatusLabel.ForeColor = Color.Green;
                                }
                                else
                                {
                                    // The offline text comes from the language table through RCL,
                                    // so it follows the selected UI language.
                                    connectionStatusLabel.Text = RCL.Val("RL_offline");
                                    connectionStatusLabel.ForeColor = Color.Red;
                                }
                                // The strip is refreshed straight away, so the new text and colour
                                // show before the next message is handled.
                                statusStrip.Refresh();
                                // This check is outside the online/offline branch, so in account
                                // mode SendDeviceAuth is queued after either state change. It runs
                                // on a thread-pool thread, so anything it shows on screen has to
                                // come back through Echo or another marshalled call.
                                if (AppConfigControl.Instance.AuthMode.Equals("RL_account"))
                                {
                                    ThreadPool.QueueUserWorkItem(new WaitCallback(SendDeviceAuth));
                                }
                            };
                            break;
                        // Data is one log line. Its ToString result is appended with a newline.
                        case eDisplayType.ApiLog:
                            {
                                if (this.logLineCount >= logLimit)
                                {
                                    this.logLineCount = 0;
                                    logTextBox.Clear();
                                }
                                // AppendText adds the text at the end of the box, so the newest
                                // line is always last.
                                logTextBox.AppendText(invo.Data.ToString() + Environment.NewLine);
                                this.logLineCount = this.logLineCount + 1;
                            };
                            break;
                        // Data is a fully built DataGridViewRow. The repeated-tag cases later read
                        // that row's Tag as a TagRow, so rows added here need it set for those
                        // updates to work.
                        case eDisplayType.ShowNewTag:
                            {
                                DataGridViewRow datarow = (DataGridViewRow)invo.Data;
                                tagGrid.Rows.Add(datarow);
                            };
                            break;
                        // A tag already in the grid was read again. Its row's Tag now holds a
                        // TagRow with the fields from the latest single read, and those fields are
                        // merged into the existing cells.
                        case eDisplayType.ShowRepeatedTag:
                            {
                                DataGridViewRow datarow = (DataGridViewRow)invo.Data;
                                TagRow row = (TagRow)datarow.Tag;
                                // The ReadCount cell is unboxed straight to long, so it must
                                // already hold a boxed long. A cell holding null or an int throws
                                // here, and the whole update is dropped.
                                long ReadCnt = (long)datarow.Cells["ReadCount"].Value + 1;
                                datarow.Cells["ReadCount"].Value = ReadCnt;

                                // Only antennas 1 to 16 have their own count column, named "ANT_"
                                // plus the number. For example, AntId 3 adds one to cell "ANT_3",
                                // and AntId 20 changes only the total.
                                if (row.AntId <= 16)
                                {
                                    datarow.Cells["ANT_" + row.AntId.ToString()].Value = (long)datarow.Cells["ANT_" + row.AntId.ToString()].Value + 1;
                                }

                                // Each optional text field follows the same rule. The cell is
                                // written only when the new value is non-empty and differs from
                                // the one shown. An empty value from a read that did not include
                                // that field keeps the earlier reading on screen.
                                if (!String.IsNullOrEmpty(row.CtesiusLTU27))
                                {
                                    if (null == datarow.Cells["CTESiusLTU27"].Value || !datarow.Cells["CTESiusLTU27"].Value.Equals(row.CtesiusLTU27))
                                    {
                                        datarow.Cells["CTESiusLTU27"].Value = row.CtesiusLTU27;
                                    }
                                }
                                if (!String.IsNullOrEmpty(row.CtesiusLTU31))
                                {
                                    if (null == datarow.Cells["CTESiusLTU31"].Value || !datarow.Cells["CTESiusLTU31"].Value.Equals(row.CtesiusLTU31))
                                    {
                                        datarow.Cells["CTESiusLTU31"].Value = row.CtesiusLTU31;
                                    }

                                }
                                // Temperature and the Ilian field further down both write the
                                // NVM2D column. The Ilian check runs second, so when a read
                                // carries both, the cell ends up showing Ilian.
                                if (!String.IsNullOrEmpty(row.TemperatureCelsius))
                                {
                                    if (null == datarow.Cells["NVM2D"].Value || !datarow.Cells["NVM2D"].Value.Equals(row.TemperatureCelsius))
                                    {
                                        datarow.Cells["NVM2D"].Value = row.TemperatureCelsius;
                                    }
                                }
                                if (!String.IsNullOrEmpty(row.Humidity))
                                {
                                    if (null == datarow.Cells["Humidity"].Value || !datarow.Cells["Humidity"].Value.Equals(row.Humidity))
                                    {
                                        datarow.Cells["Humidity"].Value = row.Humidity;
                                    }
                                }
                                if (!String.IsNullOrEmpty(row.Ilian))
                                {
                                    if (null == datarow.Cells["NVM2D"].Value || !datarow.Cells["NVM2D"].Value.Equals(row.Ilian))
                                    {
                                        datarow.Cells["NVM2D"].Value = row.Ilian;
                                    }
                                }
                                // User, Reserved and EPCBlock hold memory-bank data that not every
                                // read includes, so they use the same non-empty guard.
                                if (!String.IsNullOrEmpty(row.Userdata))
                                {
                                    if (null == datarow.Cells["User"].Value || !datarow.Cells["User"].Value.Equals(row.Userdata))
                                    {
                                        datarow.Cells["User"].Value = row.Userdata;
                                    }
                                }
                                if (!String.IsNullOrEmpty(row.Reserved))
                                {
                                    if (null == datarow.Cells["Reserved"].Value || !datarow.Cells["Reserved"].Value.Equals(row.Reserved))
                                    {
                                        datarow.Cells["Reserved"].Value = row.Reserved;
                                    }
                                }
                                if (!String.IsNullOrEmpty(row.EpcBlock))
                                {
                                    if (null == datarow.Cells["EPCBlock"].Value || !datarow.Cells["EPCBlock"].Value.Equals(row.EpcBlock))
                                    {
                                        datarow.Cells["EPCBlock"].Value = row.EpcBlock;
                                    }
                                }
                                // RSSI, RSSIdbm, Frequency and Phase have no emptiness guard. Each
                                // is compared with its string form and written whenever the cell
                                // is null or does not equal that text.
                                if (null == datarow.Cells["RSSI"].Value || !datarow.Cells["RSSI"].Value.Equals(row.Rssi.ToString()))
                                {
                                    datarow.Cells["RSSI"].Value = row.Rssi;
                                }
                                if (null == datarow.Cells["RSSIdbm"].Value || !datarow.Cells["RSSIdbm"].Value.Equals(row.RssiDBm.ToString()))
                                {
                                    datarow.Cells["RSSIdbm"].Value = row.RssiDBm;
                                }
                                if (null == datarow.Cells["Frequency"].Value || !datarow.Cells["Frequency"].Value.Equals(row.Frequency.ToString()))
                                {
                                    datarow.Cells["Frequency"].Value = row.Frequency;
                                }
                                if (null == datarow.Cells["Phase"].Value || !datarow.Cells["Phase"].Value.Equals(row.Phase.ToString()))
                                {
                                    datarow.Cells["Phase"].Value = row.Phase;
                                }
                                // LastTime is guarded like the text fields, so a read without a
                                // timestamp keeps the previous time shown.
                                if (!String.IsNullOrEmpty(row.LastTime))
                                {
                                    if (null == datarow.Cells["LastTime"].Value || !datarow.Cells["LastTime"].Value.Equals(row.LastTime))
                                    {
                                        datarow.Cells["LastTime"].Value = row.LastTime;
                                    }
                                }
                                // Challenge and TagResponse are updated only when the read carries
                                // them, so a later plain read leaves the last values in place.
                                if (!String.IsNullOrEmpty(row.Epc2v2Challenge))
                                {
                                    if (null == datarow.Cells["Challenge"].Value || !datarow.Cells["Challenge"].Value.Equals(row.Epc2v2Challenge))
                                    {
                                        datarow.Cells["Challenge"].Value = row.Epc2v2Challenge;
                                    }
                                }
                                if (!String.IsNullOrEmpty(row.Epc2v2TagResponse))
                                {
                                    if (null == datarow.Cells["TagResponse"].Value || !datarow.Cells["TagResponse"].Value.Equals(row.Epc2v2TagResponse))
                                    {
                                        datarow.Cells["TagResponse"].Value = row.Epc2v2TagResponse;
                                    }
                                }

                            };
                            break;
                        // A grouped report gives one tag's read counts per antenna for a period.
                        // The counts are added to the row, not set, so the grid keeps running
                        // totals.
                        case eDisplayType.ShowRepeatedGroupTag:
                            {
                                DataGridViewRow datarow = (DataGridViewRow)invo.Data;
                                TagRow row = (TagRow)datarow.Tag;
                                // ReadCount grows by AllAnt rather than by one. For example, a
                                // cell at 10 and a report with AllAnt 5 becomes 15.
                                long ReadCnt = (long)datarow.Cells["ReadCount"].Value + row.AllAnt;
                                datarow.Cells["ReadCount"].Value = ReadCnt;

                                // Each antenna column is touched only when its count in this
                                // report is positive, so unused antennas skip the unboxing and
                                // addition. For example, Ant1 = 3 and Ant4 = 2 add 3 to "ANT1" and
                                // 2 to "ANT4", and the other columns stay as they are. These
                                // column names have no underscore, unlike the single-read case.
                                if (row.Ant1 > 0)
                                {
                                    datarow.Cells["ANT1"].Value = ((long)datarow.Cells["ANT1"].Value) + ((long)row.Ant1);
                                }
                                if (row.Ant2 > 0)
                                {
                                    datarow.Cells["ANT2"].Value = ((long)datarow.Cells["ANT2"].Value) + ((long)row.Ant2);
                                }
                                if (row.Ant3 > 0)
                                {
                                    datarow.Cells["ANT3"].Value = ((long)datarow.Cells["ANT3"].Value) + ((long)row.Ant3);
                                }
                                if (row.Ant4 > 0)
                                {
                                    datarow.Cells["ANT4"].Value = ((long)datarow.Cells["ANT4"].Value) + ((long)row.Ant4);
                                }
                                if (row.Ant5 > 0)
                                {
                                    datarow.Cells["ANT5"].Value = ((long)datarow.Cells["ANT5"].Value) + ((long)row.Ant5);
                                }
                                if (row.Ant6 > 0)
                                {
                                    datarow.Cells["ANT6"].Value = ((long)datarow.Cells["ANT6"].Value) + ((long)row.Ant6);
                                }
                                if (row.Ant7 > 0)
                                {
                                    datarow.Cells["ANT7"].Value = ((long)datarow.Cells["ANT7"].Value) + ((long)row.Ant7);
                                }
                                if (row.Ant8 > 0)
                                {
                                    datarow.Cells["ANT8"].Value = ((long)datarow.Cells["ANT8"].Value) + ((long)row.Ant8);
                                }
                                if (row.Ant9 > 0)
                                {
                                    datarow.Cells["ANT9"].Value = ((long)datarow.Cells["ANT9"].Value) + ((long)row.Ant9);
                                }
                                if (row.Ant10 > 0)
                                {
                                    datarow.Cells["ANT10"].Value = ((long)datarow.Cells["ANT10"].Value) + ((long)row.Ant10);
                                }
                                if (row.Ant11 > 0)
                                {
                                    datarow.Cells["ANT11"].Value = ((long)datarow.Cells["ANT11"].Value) + ((long)row.Ant11);
                                }
                                if (row.Ant12 > 0)
                                {
                                    datarow.Cells["ANT12"].Value = ((long)datarow.Cells["ANT12"].Value) + ((long)row.Ant12);
                                }
                                if (row.Ant13 > 0)
                                {
                                    datarow.Cells["ANT13"].Value = ((long)datarow.Cells["ANT13"].Value) + ((long)row.Ant13);
                                }
                                if (row.Ant14 > 0)
                                {
                                    datarow.Cells["ANT14"].Value = ((long)datarow.Cells["ANT14"].Value) + ((long)row.Ant14);
                                }
                                if (row.Ant15 > 0)
                                {
                                    datarow.Cells["ANT15"].Value = ((long)datarow.Cells["ANT15"].Value) + ((long)row.Ant15);
                                }
                                if (row.Ant16 > 0)
                                {
                                    // All sixteen antenna columns are handled the same way. Each
                                    // one must hold a boxed long for the cast to work.
                                    datarow.Cells["ANT16"].Value = ((long)datarow.Cells["ANT16"].Value) + ((long)row.Ant16);
                                }


                                // From here the text and signal fields are merged with the same
                                // rules as the single-read case. The challenge and response
                                // columns are not updated for grouped reports.
                                if (!String.IsNullOrEmpty(row.CtesiusLTU27))
                                {
                                    if (null == datarow.Cells["CTESiusLTU27"].Value || !datarow.Cells["CTESiusLTU27"].Value.Equals(row.CtesiusLTU27))
                                    {
                                        datarow.Cells["CTESiusLTU27"].Value = row.CtesiusLTU27;
                                    }
                                }
                                if (!String.IsNullOrEmpty(row.CtesiusLTU31))
                                {
                                    if (null == datarow.Cells["CTESiusLTU31"].Value || !datarow.Cells["CTESiusLTU31"].Value.Equals(row.CtesiusLTU31))
                                    {
                                        datarow.Cells["CTESiusLTU31"].Value = row.CtesiusLTU31;
                                    }

                                }
                                if (!String.IsNullOrEmpty(row.TemperatureCelsius))
                                {
                                    if (null == datarow.Cells["NVM2D"].Value || !datarow.Cells["NVM2D"].Value.Equals(row.TemperatureCelsius))
                                    {
                                        datarow.Cells["NVM2D"].Value = row.TemperatureCelsius;
                                    }
                                }
                                if (!String.IsNullOrEmpty(row.Humidity))
                                {
                                    if (null == datarow.Cells["Humidity"].Value || !datarow.Cells["Humidity"].Value.Equals(row.Humidity))
                                    {
                                        datarow.Cells["Humidity"].Value = row.Humidity;
                                    }
                                }
                                // As in the single-read case, the Ilian value is written after
                                // temperature into the same NVM2D cell, so it wins when both are
                                // present.
                                if (!String.IsNullOrEmpty(row.Ilian))
                                {
                                    if (null == datarow.Cells["NVM2D"].Value || !datarow.Cells["NVM2D"].Value.Equals(row.Ilian))
                                    {
                                        datarow.Cells["NVM2D"].Value = row.Ilian;
                                    }
                                }
                                if (!String.IsNullOrEmpty(row.Userdata))
                                {
                                    if (null == datarow.Cells["User"].Value || !datarow.Cells["User"].Value.Equals(row.Userdata))
                                    {
                                        datarow.Cells["User"].Value = row.Userdata;
                                    }
                                }
                                if (!String.IsNullOrEmpty(row.Reserved))
                                {
                                    if (null == datarow.Cells["Reserved"].Value || !datarow.Cells["Reserved"].Value.Equals(row.Reserved))
                                    {
                                        datarow.Cells["Reserved"].Value = row.Reserved;
                                    }
                                }
                                if (!String.IsNullOrEmpty(row.EpcBlock))
                                {
                                    if (null == datarow.Cells["EPCBlock"].Value || !datarow.Cells["EPCBlock"].Value.Equals(row.EpcBlock))
                                    {
                                        datarow.Cells["EPCBlock"].Value = row.EpcBlock;
                                    }
                                }
                                // These four signal fields are updated without an emptiness check,
                                // using the same compare-then-write step as above.
                                if (null == datarow.Cells["RSSI"].Value || !datarow.Cells["RSSI"].Value.Equals(row.Rssi.ToString()))
                                {
                                    datarow.Cells["RSSI"].Value = row.Rssi;
                                }
                                if (null == datarow.Cells["RSSIdbm"].Value || !datarow.Cells["RSSIdbm"].Value.Equals(row.RssiDBm.ToString()))
                                {
                                    datarow.Cells["RSSIdbm"].Value = row.RssiDBm;
                                }
                                if (null == datarow.Cells["Frequency"].Value || !datarow.Cells["Frequency"].Value.Equals(row.Frequency.ToString()))
                                {
                                    datarow.Cells["Frequency"].Value = row.Frequency;
                                }
                                if (null == datarow.Cells["Phase"].Value || !datarow.Cells["Phase"].Value.Equals(row.Phase.ToString()))
                                {
                                    datarow.Cells["Phase"].Value = row.Phase;
                                }
                                // LastTime is written only when the grouped report carries one.
                                if (!String.IsNullOrEmpty(row.LastTime))
                                {
                                    if (null == datarow.Cells["LastTime"].Value || !datarow.Cells["LastTime"].Value.Equals(row.LastTime))
                                    {
                                        datarow.Cells["LastTime"].Value = row.LastTime;
                                    }
                                }
                            };
                            break;
                        // The gauge takes nothing from invo.Data. It shows the current
                        // gaugeValueOne, gaugeValueTwo, gaugeValueThree and gaugeLabel fields, so
                        // those must be set before this message is posted. Because the update runs
                        // later through BeginInvoke, it shows whatever the fields hold by then.
                        // Note that InventoryGgg1 shows gaugeValueTwo and the remained-round
                        // indicator shows gaugeValueOne.
                        case eDisplayType.UpdateGauge:
                            {
                                (this.gaugeControl.GaugeItems["InventoryGgg1"] as NumericIndicator).Text = gaugeValueTwo.ToString();
                                (this.gaugeControl.GaugeItems["InventoryGgg2RemainedRound"] as NumericIndicator).Text = gaugeValueOne.ToString();
                                (this.gaugeControl.GaugeItems["InventoryGgg3CurRate"] as NumericIndicator).Text = gaugeValueThree.ToString() + " [r/s]";
                                (this.gaugeControl.GaugeItems["InventoryGgg6Ticks"] as NumericIndicator).Text = gaugeLabel;
                                // The same gaugeValueThree shown as text with the " [r/s]" suffix
                                // also moves the speedometer pointer, after conversion to double.
                                this.gaugeControl.CircularScales["SpeedometerScale1"].Pointers["S7Pointer2"].Value = (double)gaugeValueThree;
                            };
                            break;
                        // Data is a bool. True sends message 11 with true to the grid's window and
                        // then repaints the grid. False sends it with false and does not repaint.
                        case eDisplayType.UpdateDatagrid:
                            {
                                if ((bool)invo.Data)
                                {
                                    // Refresh comes right after the true message, so rows and
                                    // cells changed while the flag was false are drawn at once.
                                    SendMessage(tagGrid.Handle, 11, true, 0);
                                    tagGrid.Refresh();
                                }
                                else
                                {
                                    SendMessage(tagGrid.Handle, 11, false, 0);
                                }
                            };
                            break;
                        // A dropped TCP link shows a localized tip with the value 2000 passed to
                        // ShowTip, and then CloseConn releases the connection.
                        case eDisplayType.TcpDisconnected:
                            {
                                ShowTip(RCL.Val("RL_failed_connect"), 2000);
                                this.CloseConn();
                            };
                            break;
                        // Data must be the Gx LogBaseAntChange object. changeAntChange applies it
                        // to the antenna display.
                        case eDisplayType.AntChange:
                            {
                                DrataVel.Reader.Api.Protocol.Gx.LogBaseAntChange mask = (DrataVel.Reader.Api.Protocol.Gx.LogBaseAntChange)invo.Data;
                                changeAntChange(mask);
                            };
                            break;
                        // Data must be the Gx LogBaseAntStatus object, which is passed on to
                        // changeAntStatus.
                        case eDisplayType.AntStatus:
                            {
                                DrataVel.Reader.Api.Protocol.Gx.LogBaseAntStatus mmask = (DrataVel.Reader.Api.Protocol.Gx.LogBaseAntStatus)invo.Data;
                                changeAntStatus(mmask);
                            };
                            break;
                        // The MCU temperature arrives in hundredths of a degree. For example, 2537
                        // becomes 25.37 and is shown as "25.37℃" in the status label.
                        case eDisplayType.McuTemperature:
                            {
                                DrataVel.Reader.Api.Protocol.Gx.LogBaseMcuTemperature mask = (DrataVel.Reader.Api.Protocol.Gx.LogBaseMcuTemperature)invo.Data;
                                statusLabel.Text = (mask.Temperature / 100.0).ToString() + "℃";
                            };
                            break;
                        // ClearTagData is reused as a plain method, with null for both its sender
                        // and its event arguments.
                        case eDisplayType.Clear:
                            {
                                ClearTagData(null, null);
                            };
                            break;
                        // StopReading is also called with null sender and arguments, so a stop can
                        // be triggered from a message as well as from the button.
                        case eDisplayType.Stop:
                            {
                                StopReading(null, null);
                            };
                            break;
                        // Any other display type is ignored.
                        default:
                            break;
                    }
                }
                catch
                {

                }
            }
        }
        #endregion
    }
}
