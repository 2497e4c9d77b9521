/*
 * Echo moves display updates from reader events onto the form's UI thread and applies them to the
 * status bar, API log box, tag grid, speed gauge and MCU temperature label. It takes an InvokeData
 * whose Type picks the update and whose Data carries that update's payload. When called from
 * another thread, it re-posts itself through BeginInvoke. Tag reports arrive as DataGridViewRow
 * objects whose Tag holds a TagRow: new rows are added as they are, while repeated rows have their
 * counters raised and changed fields copied in. The gauge case reads the form's own counters, and
 * the log case keeps apiLogNum across calls.
 */
using DevComponents.DotNetBar.Metro;
using DevComponents.Instrumentation;
using DrataVel.Reader.Api.Protocol.Gx;
using DrataVel.Reader.Demo.Config;
using DrataVel.Reader.Demo.Entity;
using DrataVel.Reader.Language;
using System;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;

namespace DrataVel.Reader.Demo
{
    public partial class MainFormV4 : MetroAppForm
    {
        /// <summary>
        /// NoInlining keeps the JIT from inlining Echo, so it stays a separate frame in stack
        /// traces. Echo is the single entry point for all display updates. It runs the matching
        /// case on the UI thread and returns nothing, so callers get no sign of whether the update
        /// took effect.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Echo(InvokeData invo)
        {
            // This check sits outside the try, so an exception thrown by BeginInvoke here, for
            // example when the form's window handle does not exist yet, goes back to the caller
            // instead of being dropped.
            if (InvokeRequired)
            {
                // BeginInvoke posts the call and returns at once, so the worker thread never waits
                // for the grid or labels. The posted call enters Echo again on the UI thread,
                // where InvokeRequired is false. Calls posted one after another from the same
                // thread run in the order they were posted, which keeps counts and log lines in
                // order.
                BeginInvoke(new Action<InvokeData>(Echo), new object[] { invo });
                return;
            }
            
            // Any exception from a case, such as a failed cast of invo.Data or a cell name with no
            // matching column, ends that one update without reaching the caller. Changes made
            // earlier in the same case stay in place.
            try
            {
                // An invo.Type with no case below is ignored.
                switch (invo.Type)
                {
                    case eDisplayType.IsOnline:
                        // invo.Data must be a boxed bool here. Any other payload makes the
                        // unboxing cast throw, and the status label is left unchanged.
                        if ((Boolean)invo.Data)
                        {
                            // With no clientConn, the label keeps whatever text it had but still
                            // turns green.
                            if (null != clientConn)
                            {
                                statusLabelThree.Text = clientConn.Name;
                            }
                            statusLabelThree.ForeColor = Color.Green;
                        }
                        else
                        {
                            // The offline text comes from RCL.Val for its key.
                            statusLabelThree.Text = RCL.Val("#jA8rOCAuxeX2UbJ4x8");
                            statusLabelThree.ForeColor = Color.Red;
                        }
                        // Refresh repaints the strip at once instead of waiting for the next paint
                        // message.
                        statusStrip.Refresh();
                        // The login is queued on the thread pool for every online change, both
                        // connect and disconnect, so FlashHeart runs off the UI thread. It must
                        // marshal back itself if it touches controls.
                        if (AppConfigControl.Instance.AuthMode.Equals("Login_By_Server"))
                        {
                            // string.Equals here is ordinal and case-sensitive, so only the exact
                            // text Login_By_Server queues the work, and FlashHeart receives a null
                            // state object. A null AuthMode throws at this point and ends in the
                            // catch, but the label has already been updated above.
                            ThreadPool.QueueUserWorkItem(FlashHeart);
                        }
                        break;
                    case eDisplayType.ApiLog:
                        {
                            // The log box holds at most TIMES_CTRL_LOGS messages. If the limit
                            // were 3, messages one to three would pile up. Message four would
                            // clear the box, appear alone, and leave apiLogNum at 1.
                            if (apiLogNum >= TIMES_CTRL_LOGS)
                            {
                                apiLogNum = 0;
                                logControl.Clear();
                            }
                            // ToString throws on a null payload, so no line is written and the
                            // counter does not move.
                            logControl.AppendText(invo.Data.ToString() + Environment.NewLine);
                            // Every message goes to EnqueueDebugLog, including those the box has
                            // since cleared, so that log keeps the full history.
                            EnqueueDebugLog(invo.Data.ToString());
                            // The counter only goes up after both writes succeed.
                            apiLogNum++;
                        }
                        break;
                    case eDisplayType.ShowNewTag:
                        {
                            DataGridViewRow dr = (DataGridViewRow)invo.Data;
                            // Rows.Add with a row object inserts that row itself. It throws if the
                            // row already belongs to a grid, so each row should be sent only once
                            // through ShowNewTag. Later reports for the same tag come through the
                            // repeated cases.
                            dataGrid.Rows.Add(dr);
                        }
                        break;
                    case eDisplayType.ShowRepeatedTag:
                        {
                            DataGridViewRow dr = (DataGridViewRow)invo.Data;
                            // The row's Tag must hold a TagRow, because every field below is read
                            // from it.
                            TagRow tag = (TagRow)dr.Tag;
                            // The cell must hold a boxed long, because the unboxing cast fails for
                            // int or null. For example, a TimeCount of 4 becomes 5.
                            long count = ((long)(dr.Cells["TimeCount"].Value)) + 1;
                            dr.Cells["TimeCount"].Value = count;
                            // Only ids 1 to 16 get a per-antenna count. For AntId 3 the cell
                            // "分组3" goes up by one. A higher id still counts in TimeCount only.
                            if (tag.AntId <= 16)
                            {
                                dr.Cells["分组" + tag.AntId.ToString()].Value = ((long)dr.Cells["分组" + tag.AntId.ToString()].Value) + 1;
                            }
                            // The optional text fields are copied only when non-empty, so an empty
                            // report never blanks a value shown earlier. The equality check skips
                            // writing a string the cell already shows.
                            if (!string.IsNullOrEmpty(tag.CtesiusLTU27))
                            {
                                if (dr.Cells["CtesiusLTU27"].Value == null || !dr.Cells["CtesiusLTU27"].Value.Equals(tag.CtesiusLTU27))
                                {
                                    dr.Cells["CtesiusLTU27"].Value = tag.CtesiusLTU27;
                                }
                            }
                            if (!string.IsNullOrEmpty(tag.CtesiusLTU31))
                            {
                                if (dr.Cells["CtesiusLTU31"].Value == null || !dr.Cells["CtesiusLTU31"].Value.Equals(tag.CtesiusLTU31))
                                {
                                    dr.Cells["CtesiusLTU31"].Value = tag.CtesiusLTU31;
                                }
                            }
                            // Both TemperatureCelsius and Ilian write to the Nvm2d cell. When both
                            // are set, Ilian is written last, so it is the value left in the cell.
                            if (!string.IsNullOrEmpty(tag.TemperatureCelsius))
                            {
                                if (dr.Cells["Nvm2d"].Value == null || !dr.Cells["Nvm2d"].Value.Equals(tag.TemperatureCelsius))
                                {
                                    dr.Cells["Nvm2d"].Value = tag.TemperatureCelsius;
                                }
                            }
                            if (!string.IsNullOrEmpty(tag.Humidity))
                            {
                                if (dr.Cells["Humidity"].Value == null || !dr.Cells["Humidity"].Value.Equals(tag.Humidity))
                                {
                                    dr.Cells["Humidity"].Value = tag.Humidity;
                                }
                            }
                            if (!string.IsNullOrEmpty(tag.Ilian))
                            {
                                if (dr.Cells["Nvm2d"].Value == null || !dr.Cells["Nvm2d"].Value.Equals(tag.Ilian))
                                {
                                    dr.Cells["Nvm2d"].Value = tag.Ilian;
                                }
                            }
                            if (!string.IsNullOrEmpty(tag.Userdata))
                            {
                                if (dr.Cells["Userdata"].Value == null || !dr.Cells["Userdata"].Value.Equals(tag.Userdata))
                                {
                                    dr.Cells["Userdata"].Value = tag.Userdata;
                                }
                            }
                            if (!string.IsNullOrEmpty(tag.Reserved))
                            {
                                if (dr.Cells["Reserved"].Value == null || !dr.Cells["Reserved"].Value.Equals(tag.Reserved))
                                {
                                    dr.Cells["Reserved"].Value = tag.Reserved;
                                }
                            }
                            if (!string.IsNullOrEmpty(tag.EpcBlock))
                            {
                                if (dr.Cells["EpcBlock"].Value == null || !dr.Cells["EpcBlock"].Value.Equals(tag.EpcBlock))
                                {
                                    dr.Cells["EpcBlock"].Value = tag.EpcBlock;
                                }
                            }
                            // Rssi, Dbm, Frequency and Phase have no emptiness check, so every
                            // report sets them from the tag's current values.
                            if (dr.Cells["Rssi"].Value == null || !dr.Cells["Rssi"].Value.Equals(tag.Rssi.ToString()))
                            {
                                dr.Cells["Rssi"].Value = tag.Rssi;
                            }
                            if (dr.Cells["Dbm"].Value == null || !dr.Cells["Dbm"].Value.Equals(tag.RssiDBm.ToString()))
                            {
                                dr.Cells["Dbm"].Value = tag.RssiDBm;
                            }
                            if (dr.Cells["Frequency"].Value == null || !dr.Cells["Frequency"].Value.Equals(tag.Frequency.ToString()))
                            {
                                dr.Cells["Frequency"].Value = tag.Frequency;
                            }
                            if (dr.Cells["Phase"].Value == null || !dr.Cells["Phase"].Value.Equals(tag.Phase.ToString()))
                            {
                                dr.Cells["Phase"].Value = tag.Phase;
                            }
                            // LastTime is copied like the other text fields, so a report without a
                            // time keeps the last one shown.
                            if (!string.IsNullOrEmpty(tag.LastTime))
                            {
                                if (dr.Cells["LastTime"].Value == null || !dr.Cells["LastTime"].Value.Equals(tag.LastTime))
                                {
                                    dr.Cells["LastTime"].Value = tag.LastTime;
                                }
                            }
                            // The two Epc2v2 fields are updated only in this single-report case.
                            // The grouped case below leaves them as they were.
                            if (!string.IsNullOrEmpty(tag.Epc2v2Challenge))
                            {
                                if (dr.Cells["Epc2v2Challenge"].Value == null || !dr.Cells["Epc2v2Challenge"].Value.Equals(tag.Epc2v2Challenge))
                                {
                                    dr.Cells["Epc2v2Challenge"].Value = tag.Epc2v2Challenge;
                                }
                            }
                            if (!string.IsNullOrEmpty(tag.Epc2v2TagResponse))
                            {
                                if (dr.Cells["Epc2v2TagResponse"].Value == null || !dr.Cells["Epc2v2TagResponse"].Value.Equals(tag.Epc2v2TagResponse))
                                {
                                    dr.Cells["Epc2v2TagResponse"].Value = tag.Epc2v2TagResponse;
                                }
                            }
                        }
                        break;
                    case eDisplayType.ShowRepeatedGroupTag:
                        {
                            DataGridViewRow dr = (DataGridViewRow)invo.Data;
                            TagRow tag = (TagRow)dr.Tag;
                            // A grouped report carries counts instead of one read. TimeCount grows
                            // by AllAnt, not by the sum of the Ant fields, so the two are added
                            // independently. For example, AllAnt 5 with Ant1 2 and Ant3 3 turns a
                            // TimeCount of 10 into 15, 分组1 up by 2 and 分组3 up by 3.
                            long count = ((long)(dr.Cells["TimeCount"].Value)) + tag.AllAnt;
                            dr.Cells["TimeCount"].Value = count;
                            // Only positive counts are added. A zero leaves the cell untouched, so
                            // a column is needed only for each antenna that actually reported.
                            if (tag.Ant1 > 0)
                            {
                                dr.Cells["分组1"].Value = (long)(dr.Cells["分组1"].Value) + tag.Ant1;
                            }
                            if (tag.Ant2 > 0)
                            {
                                dr.Cells["分组2"].Value = (long)(dr.Cells["分组2"].Value) + tag.Ant2;
                            }
                            if (tag.Ant3 > 0)
                            {
                                dr.Cells["分组3"].Value = (long)(dr.Cells["分组3"].Value) + tag.Ant3;
                            }
                            if (tag.Ant4 > 0)
                            {
                                dr.Cells["分组4"].Value = (long)(dr.Cells["分组4"].Value) + tag.Ant4;
                            }
                            if (tag.Ant5 > 0)
                            {
                                dr.Cells["分组5"].Value = (long)(dr.Cells["分组5"].Value) + tag.Ant5;
                            }
                            if (tag.Ant6 > 0)
                            {
                                dr.Cells["分组6"].Value = (long)(dr.Cells["分组6"].Value) + tag.Ant6;
                            }
                            if (tag.Ant7 > 0)
                            {
                                dr.Cells["分组7"].Value = (long)(dr.Cells["分组7"].Value) + tag.Ant7;
                            }
                            if (tag.Ant8 > 0)
                            {
                                dr.Cells["分组8"].Value = (long)(dr.Cells["分组8"].Value) + tag.Ant8;
                            }
                            if (tag.Ant9 > 0)
                            {
                                dr.Cells["分组9"].Value = (long)(dr.Cells["分组9"].Value) + tag.Ant9;
                            }
                            if (tag.Ant10 > 0)
                            {
                                dr.Cells["分组10"].Value = (long)(dr.Cells["分组10"].Value) + tag.Ant10;
                            }
                            if (tag.Ant11 > 0)
                            {
                                dr.Cells["分组11"].Value = (long)(dr.Cells["分组11"].Value) + tag.Ant11;
                            }
                            if (tag.Ant12 > 0)
                            {
                                dr.Cells["分组12"].Value = (long)(dr.Cells["分组12"].Value) + tag.Ant12;
                            }
                            if (tag.Ant13 > 0)
                            {
                                dr.Cells["分组13"].Value = (long)(dr.Cells["分组13"].Value) + tag.Ant13;
                            }
                            if (tag.Ant14 > 0)
                            {
                                dr.Cells["分组14"].Value = (long)(dr.Cells["分组14"].Value) + tag.Ant14;
                            }
                            if (tag.Ant15 > 0)
                            {
                                dr.Cells["分组15"].Value = (long)(dr.Cells["分组15"].Value) + tag.Ant15;
                            }
                            if (tag.Ant16 > 0)
                            {
                                dr.Cells["分组16"].Value = (long)(dr.Cells["分组16"].Value) + tag.Ant16;
                            }
                            // This case goes up to 分组32, so those columns must exist whenever
                            // Ant17 to Ant32 are positive. If one is missing, the name lookup
                            // throws and the remaining fields of this row are skipped.
                            if (tag.Ant17 > 0)
                            {
                                dr.Cells["分组17"].Value = (long)(dr.Cells["分组17"].Value) + tag.Ant17;
                            }
                            if (tag.Ant18 > 0)
                            {
                                dr.Cells["分组18"].Value = (long)(dr.Cells["分组18"].Value) + tag.Ant18;
                            }
                            if (tag.Ant19 > 0)
                            {
                                dr.Cells["分组19"].Value = (long)(dr.Cells["分组19"].Value) + tag.Ant19;
                            }
                            if (tag.Ant20 > 0)
                            {
                                dr.Cells["分组20"].Value = (long)(dr.Cells["分组20"].Value) + tag.Ant20;
                            }
                            if (tag.Ant21 > 0)
                            {
                                dr.Cells["分组21"].Value = (long)(dr.Cells["分组21"].Value) + tag.Ant21;
                            }
                            if (tag.Ant22 > 0)
                            {
                                dr.Cells["分组22"].Value = (long)(dr.Cells["分组22"].Value) + tag.Ant22;
                            }
                            if (tag.Ant23 > 0)
                            {
                                dr.Cells["分组23"].Value = (long)(dr.Cells["分组23"].Value) + tag.Ant23;
                            }
                            if (tag.Ant24 > 0)
                            {
                                dr.Cells["分组24"].Value = (long)(dr.Cells["分组24"].Value) + tag.Ant24;
                            }
                            if (tag.Ant25 > 0)
                            {
                                dr.Cells["分组25"].Value = (long)(dr.Cells["分组25"].Value) + tag.Ant25;
                            }
                            if (tag.Ant26 > 0)
                            {
                                dr.Cells["分组26"].Value = (long)(dr.Cells["分组26"].Value) + tag.Ant26;
                            }
                            if (tag.Ant27 > 0)
                            {
                                dr.Cells["分组27"].Value = (long)(dr.Cells["分组27"].Value) + tag.Ant27;
                            }
                            if (tag.Ant28 > 0)
                            {
                                dr.Cells["分组28"].Value = (long)(dr.Cells["分组28"].Value) + tag.Ant28;
                            }
                            if (tag.Ant29 > 0)
                            {
                                dr.Cells["分组29"].Value = (long)(dr.Cells["分组29"].Value) + tag.Ant29;
                            }
                            if (tag.Ant30 > 0)
                            {
                                dr.Cells["分组30"].Value = (long)(dr.Cells["分组30"].Value) + tag.Ant30;
                            }
                            if (tag.Ant31 > 0)
                            {
                                dr.Cells["分组31"].Value = (long)(dr.Cells["分组31"].Value) + tag.Ant31;
                            }
                            if (tag.Ant32 > 0)
                            {
                                dr.Cells["分组32"].Value = (long)(dr.Cells["分组32"].Value) + tag.Ant32;
                            }
                            // From here the field copying repeats the single-report case's rules,
                            // including the empty check, the skip on equal values and the Nvm2d
                            // order.
                            if (!string.IsNullOrEmpty(tag.CtesiusLTU27))
                            {
                                if (dr.Cells["CtesiusLTU27"].Value == null || !dr.Cells["CtesiusLTU27"].Value.Equals(tag.CtesiusLTU27))
                                {
                                    dr.Cells["CtesiusLTU27"].Value = tag.CtesiusLTU27;
                                }
                            }
                            if (!string.IsNullOrEmpty(tag.CtesiusLTU31))
                            {
                                if (dr.Cells["CtesiusLTU31"].Value == null || !dr.Cells["CtesiusLTU31"].Value.Equals(tag.CtesiusLTU31))
                                {
                                    dr.Cells["CtesiusLTU31"].Value = tag.CtesiusLTU31;
                                }
                            }
                            if (!string.IsNullOrEmpty(tag.TemperatureCelsius))
                            {
                                if (dr.Cells["Nvm2d"].Value == null || !dr.Cells["Nvm2d"].Value.Equals(tag.TemperatureCelsius))
                                {
                                    dr.Cells["Nvm2d"].Value = tag.TemperatureCelsius;
                                }
                            }
                            if (!string.IsNullOrEmpty(tag.Humidity))
                            {
                                if (dr.Cells["Humidity"].Value == null || !dr.Cells["Humidity"].Value.Equals(tag.Humidity))
                                {
                                    dr.Cells["Humidity"].Value = tag.Humidity;
                                }
                            }
                            // Ilian again follows TemperatureCelsius, so it wins the shared Nvm2d
                            // cell when both are set.
                            if (!string.IsNullOrEmpty(tag.Ilian))
                            {
                                if (dr.Cells["Nvm2d"].Value == null || !dr.Cells["Nvm2d"].Value.Equals(tag.Ilian))
                                {
                                    dr.Cells["Nvm2d"].Value = tag.Ilian;
                                }
                            }
                            if (!string.IsNullOrEmpty(tag.Userdata))
                            {
                                if (dr.Cells["Userdata"].Value == null || !dr.Cells["Userdata"].Value.Equals(tag.Userdata))
                                {
                                    dr.Cells["Userdata"].Value = tag.Userdata;
                                }
                            }
                            if (!string.IsNullOrEmpty(tag.Reserved))
                            {
                                if (dr.Cells["Reserved"].Value == null || !dr.Cells["Reserved"].Value.Equals(tag.Reserved))
                                {
                                    dr.Cells["Reserved"].Value = tag.Reserved;
                                }
                            }
                            if (!string.IsNullOrEmpty(tag.EpcBlock))
                            {
                                if (dr.Cells["EpcBlock"].Value == null || !dr.Cells["EpcBlock"].Value.Equals(tag.EpcBlock))
                                {
                                    dr.Cells["EpcBlock"].Value = tag.EpcBlock;
                                }
                            }
                            if (dr.Cells["Rssi"].Value == null || !dr.Cells["Rssi"].Value.Equals(tag.Rssi.ToString()))
                            {
                                dr.Cells["Rssi"].Value = tag.Rssi;
                            }
                            if (dr.Cells["Dbm"].Value == null || !dr.Cells["Dbm"].Value.Equals(tag.RssiDBm.ToString()))
                            {
                                dr.Cells["Dbm"].Value = tag.RssiDBm;
                            }
                            if (dr.Cells["Frequency"].Value == null || !dr.Cells["Frequency"].Value.Equals(tag.Frequency.ToString()))
                            {
                                dr.Cells["Frequency"].Value = tag.Frequency;
                            }
                            if (dr.Cells["Phase"].Value == null || !dr.Cells["Phase"].Value.Equals(tag.Phase.ToString()))
                            {
                                dr.Cells["Phase"].Value = tag.Phase;
                            }
                            // This case ends with LastTime. The Epc2v2 columns are not touched by
                            // grouped reports.
                            if (!string.IsNullOrEmpty(tag.LastTime))
                            {
                                if (dr.Cells["LastTime"].Value == null || !dr.Cells["LastTime"].Value.Equals(tag.LastTime))
                                {
                                    dr.Cells["LastTime"].Value = tag.LastTime;
                                }
                            }
                        }
                        break;
                    // The gauge reads the form's counters, not invo.Data. Callers only raise the
                    // event after updating uniqueTagCount, totalReadCount, errorCount and
                    // counterStatus.
                    case eDisplayType.UpdateGauge:           //更新速度
                        {
                            ((NumericIndicator)this.speedGauge.GaugeItems["strtagCount"]).Text = uniqueTagCount.ToString();
                            ((NumericIndicator)this.speedGauge.GaugeItems["strSpeed"]).Text = totalReadCount.ToString();
                            ((NumericIndicator)this.speedGauge.GaugeItems["strTime"]).Text = errorCount.ToString() + " s";
                            ((NumericIndicator)this.speedGauge.GaugeItems["strTotalTag"]).Text = counterStatus;
                            // The pointer and the strTime text show the same errorCount, once as a
                            // number on the scale and once with the " s" suffix.
                            this.speedGauge.CircularScales["screen"].Pointers["pointer"].Value = (double)errorCount;
                        }
                        break;
                    case eDisplayType.UpdateDatagrid:
                        {
                            // invo.Data must be a boxed bool. Each message sends the same message
                            // 11 to the grid's handle, with the flag set to the payload.
                            if (((Boolean)invo.Data))
                            {
                                // The true branch is followed by Refresh, so the grid repaints
                                // straight away with everything that changed while the flag was
                                // false.
                                SendMessage(dataGrid.Handle, 11, true, 0);
                                dataGrid.Refresh();
                            }
                            else
                            {
                                // The false branch sends the message and does not repaint.
                                SendMessage(dataGrid.Handle, 11, false, 0);
                            }
                        }
                        break;
                    case eDisplayType.TcpDisconnected:
                        // The tip is shown first, with the text from RCL.Val and the value 2000,
                        // and CloseConn runs after it. Both happen on the UI thread.
                        ShowTip(RCL.Val("#jA8rOCAuxeX2UbJ4x8thyqs"), 2000);
                        CloseConn();
                        break;
                    case eDisplayType.AntChange:
                        {
                            // The payload must be a LogBaseAntChange. Any other type fails the
                            // cast and the handler is not called.
                            LogBaseAntChange logBaseAntChange = (LogBaseAntChange)invo.Data;
                            this.changeAntChange(logBaseAntChange);
                        }
                        break;
                    case eDisplayType.AntStatus:
                        {
                            LogBaseAntStatus logBaseAntStatus = (LogBaseAntStatus)invo.Data;
                            // The payload must be a LogBaseAntStatus, which is passed on unchanged
                            // to changeAntStatus.
                            this.changeAntStatus(logBaseAntStatus);
                        }
                        break;
                    case eDisplayType.McuTemperature:
                        {
                            LogBaseMcuTemperature logBaseMcuTemperature = (LogBaseMcuTemperature)invo.Data;
                            // The raw value is in hundredths, and the cast to double keeps the
                            // fraction, so 2534 shows as 25.34℃. ToString uses the current
                            // culture, so the decimal separator follows the system settings.
                            labelMcuTemperature.Text = ((double)logBaseMcuTemperature.Temperature / 100).ToString() + "℃";
                        }
                        break;
                    case eDisplayType.Clear:
                        {
                            // The handler gets null for both sender and event arguments, so it
                            // must not read either of them.
                            ResetInventoryData(null, null);
                        }
                        break;
                    case eDisplayType.Stop:
                        {
                            // StopInventory is also called with null sender and arguments, and
                            // runs on the UI thread like a button click.
                            StopInventory(null, null);
                        }
                        break;
                }
            }
            catch
            {
            }
        }
    }
}
