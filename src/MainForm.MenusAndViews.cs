/*
 * Handles the reader demo window's menus, tag grid, background workers and reader callbacks.
 * Reader callbacks turn each EPC read into a TagRow and, under inventoryLock, log it, add it to
 * the per-antenna tallies in tagCache and count it. They then find or create its grid row through
 * dicTagViewRow and pass the row to Echo. ClearTagData takes the same lock to empty all of this at
 * once. Background loops are queued on the thread pool behind running flags and woken with
 * Monitor.Pulse on shared lock objects. Speech output of reads exists only between OpenTagLog and
 * CloseTagLog, and a read-over callback calls CloseTagLog.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar.Metro;
using DevComponents.DotNetBar;
using DrataVel.Reader.Demo.Entity;
using DrataVel.Reader.Demo.Frms;
using System.Threading;

using DrataVel.Reader.Api.DAL;
using DrataVel.Reader.Api.Utils;

using LogEpcInfo = DrataVel.Reader.Api.DAL.EncapedLogBaseEpcInfo;
using LogAntInfo = DrataVel.Reader.Api.DAL.EncapedLogBaseAntChange;
using LogAntStatus = DrataVel.Reader.Api.DAL.EncapedLogBaseAntStatus;
using LogBaseEpcOver = DrataVel.Reader.Api.DAL.EncapedLogBaseEpcOver;
using LogBaseEpcGroupReport = DrataVel.Reader.Api.DAL.EncapedLogBaseEpcGroupReport;
using DrataVel.Reader;

namespace DrataVel.Reader.Demo
{
    public partial class MainForm : MetroAppForm
    {
        #region =====菜单状态设置============

        /// <summary>
        /// 菜单打开时设置菜单项可用状态
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UpdateMenuItemsEnabled(object sender, CancelEventArgs e)
        {
            // All four items are disabled when no reader row is selected or while the reader state
            // is Read; either condition is enough.
            if (getSelectedReader() == null || readerState == eReaderState.Read)
            {
                this.trayShowMenuItem.Enabled = false;
                this.trayHideMenuItem.Enabled = false;
                this.trayExitMenuItem.Enabled = false;
                this.saveAsMenuItem.Enabled = false;
                return;
            }

            // Reached only with a reader selected and the state not Read, so all four items are
            // re-enabled together.
            this.trayShowMenuItem.Enabled = true;
            this.trayHideMenuItem.Enabled = true;
            this.trayExitMenuItem.Enabled = true;
            this.saveAsMenuItem.Enabled = true;
        }

        /// <summary>
        /// 复制
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CopySelectedCell(object sender, EventArgs e)
        {
            // The empty catch drops any failure, such as no selected cell, a null cell value or a
            // busy clipboard, and leaves the clipboard unchanged.
            try
            {
                // Only the first selected cell is copied, as text.
                Clipboard.SetDataObject(this.tagGrid.SelectedCells[0].Value.ToString());
            }
            catch
            { }
        }

        private void OnToolItemClick(object sender, EventArgs e)
        {
            // Passes null for both sender and event args.
            StopInventory(null,null);
        }

        private void OnSecondaryItemClick(object sender, EventArgs e)
        {
            // Passes null for both sender and event args.
            RunSecondaryCommand(null, null);
        }

        /// <summary>
        /// 清除标签列表
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ClearTagData(object sender, EventArgs e)
        {
            // Uses the same lock as the tag callbacks, so a callback cannot add a row halfway
            // through the clear. After this, a tag read again gets a brand-new row, because its
            // key is gone from dicTagViewRow.
            lock (inventoryLock)
            {
                if (tagGrid != null)
                {
                    this.tagGrid.Rows.Clear();
                }
                if (dicTagViewRow != null)
                {
                    dicTagViewRow.Clear();
                }
                // Also resets the antenna column headers, but only when the tally cache held
                // entries.
                ClearAntennaTags();
                Counter.Reset();
            }

        }

        /// <summary>
        /// 规模测试
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OpenPerformanceDialog(object sender, EventArgs e)
        {            
            // Does nothing unless CheckConnected succeeds.
            if (!CheckConnected()) return;

            // protocolGroup.Tag must hold integer text; a FormatException from int.Parse is not
            // caught here. 0 and 3 open a dialog, 1 and 2 show NO_SUPPORT, and any other value
            // does nothing.
            int type = int.Parse(protocolGroup.Tag.ToString());

            DataGridViewRow reader = getSelectedReader();
            // antennaPanel.Tag is parsed as an unsigned count and passed unchanged to whichever
            // dialog opens.
            uint btAryTcpClientCount = uint.Parse(antennaPanel.Tag.ToString());

            if (type == 0)
            {
                FrmPerformanceRw frm = new FrmPerformanceRw(clientConn, reader, btAryTcpClientCount);
                // While the modal dialog is open, isReading2 is false, so both tag callbacks
                // return at once. ShowDialog blocks until the dialog closes, and then reads are
                // accepted again. The flag ends up true whatever it was before.
                isReading2 = false;
                frm.ShowDialog();
                isReading2 = true;
            }
            else if (1 == type)
            {
                ShowTip(NO_SUPPORT, 2000);
            }
            else if (2 == type)
            {
                ShowTip(NO_SUPPORT, 2000);
            }
            else if (3 == type)
            {
                // Same pattern as type 0, but with the other dialog class.
                FrmPerformanceGJbRw frm = new FrmPerformanceGJbRw(clientConn, reader, btAryTcpClientCount);
                isReading2 = false;
                frm.ShowDialog();
                isReading2 = true;
            }

        }
        #endregion

        #region ========多线程更新图形和表格数据==========

        public void UpdateGauge()
        {
            // Only the counterRunning flag is read here, so no new loop is queued once that flag
            // is true.
            if (this.counterRunning)
            {
                return;
            }
            // RunCounterLoop runs on a pool thread, not the UI thread.
            ThreadPool.QueueUserWorkItem(new WaitCallback(RunCounterLoop));
        }

        /// <summary>
        /// 请求更新列表内容
        /// </summary>
        public void UpdaeDataGrid()
        {
            // Same guard pattern, using datagridRunning for the grid loop.
            if (this.datagridRunning)
            {
                return;
            }

            ThreadPool.QueueUserWorkItem(new WaitCallback(RunDatagridLoop));
        }

        private void WakeWorkerThread()
        {
            // The flag is set before the pulse, so a thread woken on datagridSignal already sees
            // it true.
            IsRequestTemperture = true;
            // Monitor.Pulse must be called while holding the object's lock, or it throws
            // SynchronizationLockException. It wakes one waiter at most, and a pulse sent when
            // nobody waits is lost.
            lock (datagridSignal)
            {
                Monitor.Pulse(datagridSignal);
            }
        }

        private void ResetWakeFlag()
        {
            // Only clears the flag; no waiter is signalled.
            IsRequestTemperture = false;
        }

        private void ApplyReadIntervalSetting()
        {
            // When timeoutCheckBox is checked, nothing is started, updated or pulsed.
            if (timeoutCheckBox.Checked)
            {
                return;
            }
            // The worker is started before the value is parsed, so it runs even if parsing then
            // fails.
            StartBackgroundWorkerOnce();
            try
            {
                if (filterEnableCheck.Checked)
                {
                    // Whitespace is trimmed first, so " 500 " yields 500. Non-numeric text throws,
                    // and the catch below then also skips the pulse on queueLock.
                    selectedIndex = int.Parse(timeoutTextBox.Text.Trim());
                }
                lock (queueLock)
                {
                    // Wakes one thread waiting on queueLock so it can pick up the new value.
                    Monitor.Pulse(queueLock);
                }
            }
            catch
            { }
        }

        private void PulseStateWaiters()
        {
            // Same lock-then-pulse rule, on logLock.
            lock (logLock)
            {
                Monitor.Pulse(logLock);
            }
        }

        private void NoOpPlaceholder()
        {

        }

        private void StartBackgroundWorkerOnce()
        {
            // isBusy is set before the work is queued, so later calls return here. Nothing in this
            // method clears it again.
            if (isBusy)
            {
                return;
            }
            isBusy = true;
            ThreadPool.QueueUserWorkItem(new WaitCallback(RunStopWatcher));
        }

        private void OnFilterCheckChanged(object sender, EventArgs e)
        {
            // Checking the filter box also selects antennaTwoRadio. Unchecking it leaves the radio
            // buttons as they are.
            if (filterEnableCheck.Checked)
            {
                antennaTwoRadio.Checked = true;
            }
        }

        private void ApplyThresholdSetting()
        {
            try
            {
                // Only applies while clearCheckBox is checked; otherwise the field and the worker
                // are left alone.
                if (clearCheckBox.Checked)
                {
                    // The parsed value is stored before it is clamped, so the field briefly holds
                    // the raw number.
                    clearTimeoutMs = int.Parse(commandTextBox.Text.Trim());
                    // Values under 1000 are raised to 1000: "250" becomes 1000, while "5000" stays
                    // 5000. Non-numeric text throws, so clearTimeoutMs keeps its old value and no
                    // worker is started.
                    if (clearTimeoutMs < 1000)
                    {
                        clearTimeoutMs = 1000;
                    }

                    StartThresholdWorkerOnce();
                }
            }
            catch
            { }

        }

        private void PulseDisplayWaiters()
        {

            try
            {
                // Lock-then-pulse on clearSignal; any exception is swallowed.
                lock (clearSignal)
                {
                    Monitor.Pulse(clearSignal);
                }
            }
            catch
            { }

        }

        private void StartThresholdWorkerOnce()
        {
            // One-shot guard like StartBackgroundWorkerOnce, using clearWatcherRunning.
            if (clearWatcherRunning)
            {
                return;
            }
            clearWatcherRunning = true;
            ThreadPool.QueueUserWorkItem(new WaitCallback(RunClearWatcher));
        }

        #endregion

        #region===========蜂鸣器控制============

        /// <summary>
        /// 蜂鸣事件
        /// </summary>
        public void ReadBeep()
        {
            // Called once for every accepted single-EPC read, new or repeated, before the grid
            // lock is taken. Each call wakes at most one thread waiting on beepSignal.
            lock (beepSignal)
            {
                Monitor.Pulse(beepSignal);
            }
        }

        public void RunKeepReadBeep()
        {
            // There is no guard here, so each call queues another RunBeepLoop, each with its own
            // new state object.
            ThreadPool.QueueUserWorkItem(new WaitCallback(RunBeepLoop), new object()); 
        }
        #endregion

        #region ===========标签记录============
        private void OpenTagLog()
        {
            // The engine is created only when quietCheckItem is checked and none exists yet, so
            // repeated calls keep the existing engine.
            if (this.quietCheckItem.Checked && readerOptions == null)
            {
                try {
                    readerOptions = new ReaderOptions();
                    // On failure the engine is uninitialised and the field reset to null, so a
                    // later OpenTagLog can try again.
                    if (!readerOptions.InitTTSEngine(statusTitle))
                    {
                        readerOptions.UnInitTTSEngine();
                        readerOptions = null;
                        return;                
                    }

                    // The greeting is queued for speech only after a successful init.
                    string initTTS = MultiLanguageResource.CurrentResource.GetString("STR_INIT_TTS");

                    readerOptions.SpeakAppend(initTTS);
                }
                catch
                { }
            }
        }

        private void LogTagToFile(TagRow tagRow)
        {
            // The store step runs first, on its own hexModeCheckItem check, whether or not speech
            // is enabled.
            LogTagToStore(tagRow);
            // Speech needs all three: quietCheckItem checked, a non-null row and an engine made by
            // OpenTagLog.
            if (!this.quietCheckItem.Checked || tagRow == null || readerOptions == null)
            {
                return;
            }

            try
            {
                // Null Tid and Userdata become empty strings. The resource format string receives
                // ten arguments, indices 0 to 9.
                string ttsTag = string.Format(MultiLanguageResource.CurrentResource.GetString("STR_TTSMESSAGE"), tagRow.Type,tagRow.Epc,
                                              tagRow.Tid == null ? "" : tagRow.Tid,
                                              tagRow.Userdata == null ? "" : tagRow.Userdata,
                                              tagRow.AntId,tagRow.Rssi,tagRow.Frequency,tagRow.Phase,DateTimeUtils.Now, tagRow.DesktopLabelstate);

                readerOptions.SpeakAppend(ttsTag);
            }
            catch
            { }
        }

        private void CloseTagLog()
        {
            try
            {
                // After this, readerOptions is null, so LogTagToFile stops speaking until
                // OpenTagLog builds a new engine.
                if (readerOptions != null)
                {
                    readerOptions.UnInitTTSEngine();
                    readerOptions = null;
                }
            }
            catch
            { }

        }

        private void OnSyncLogCheckChanged(object sender, EventArgs e)
        {
            // Keeps clearCheckBox in step with hexModeCheckItem whenever the latter changes.
            clearCheckBox.Checked = hexModeCheckItem.Checked;
        }

        private void LogTagToStore(TagRow csTagRow)
        {
            // Only active while hexModeCheckItem is checked; a null row is ignored.
            if (!hexModeCheckItem.Checked || csTagRow == null)
            {
                return;
            }

            try
            {
                string strMsg = string.Format(MultiLanguageResource.CurrentResource.GetString("STR_TTSMESSAGE4"), csTagRow.Type, csTagRow.Epc, csTagRow.Tid == null ? "" : csTagRow.Tid, csTagRow.Userdata == null ? "" : csTagRow.Userdata, csTagRow.AntId, csTagRow.Rssi, DateTimeUtils.Now);

                // The key is Epc, "_" and Tid, the same form MapAntIncrement uses. For Epc "E200"
                // and a null Tid, concatenation gives "E200_".
                TagDataManager.GetInstance().Append(csTagRow.Epc + "_" + csTagRow.Tid, strMsg);
            }
            catch
            { }
        }

        #endregion

        #region===========天线统计=============
        /// <summary>
        /// 更新统计图表数据
        /// </summary>
        private void ClearAntennaTags()
        {
            // Headers are reset only when the cache actually held entries; an empty or null cache
            // is left untouched.
            if (tagCache != null && tagCache.Count > 0)
            {
                tagCache.Clear();
                ResetAntennaHeaders();
            }
        }

        /// <param name="item"></param>
        private void MapAntIncrement(TagRow item)
        {
            // Rows whose ChildAnt is outside 1 to 32 are ignored. tagCache maps AntId to an inner
            // dictionary keyed by Epc and "_" and Tid.
            if (item == null || item.ChildAnt <= 0 || item.ChildAnt > 32)
                return;
            try
            {
                string key = item.Epc + "_" + item.Tid;
                if (!tagCache.ContainsKey(item.AntId))
                {
                    Dictionary<string, TagRow> cnttimes = new Dictionary<string, TagRow>();
                    // The cache stores a clone initialised from ChildAnt, not the incoming row,
                    // which is also attached to a grid row.
                    TagRow tagTemp = (TagRow)item.Clone();
                    tagTemp.InitChildAntId(tagTemp.ChildAnt);
                    cnttimes.Add(key, tagTemp);
                    tagCache.Add(tagTemp.AntId, cnttimes);
                    // The header text is set only the first time an antenna appears in the cache.
                    SetAntennaHeaderText(item.AntId);
                }
                else
                {
                    Dictionary<string, TagRow> cnttimes = tagCache[item.AntId];
                    if (cnttimes.ContainsKey(key))
                    {
                        TagRow tagTemp = cnttimes[key];
                        if (tagTemp != null)
                        {
                            // A repeated key on a known antenna is merged into the stored clone
                            // through plusChildAntId.
                            tagTemp.plusChildAntId(item);
                        }
                    }
                    else
                    {
                        TagRow tagTemp = (TagRow)item.Clone();
                        tagTemp.InitChildAntId(tagTemp.ChildAnt);
                        cnttimes.Add(key, tagTemp);
                    }
                }
            }
            catch
            { }
        }

        /// <param name="antID"></param>
        /// <returns></returns>
        private Dictionary<string, TagRow> GetAntennaTags(int antID)
        {
            // Returns null when the cache is null or holds no entry for antID, so callers must
            // check for null.
            if (tagCache != null && tagCache.ContainsKey(antID))
            {
                return tagCache[antID];
            }

            return null;
        }

        /// <param name="antId"></param>
        private void SetAntennaHeaderText(int antId)
        {
            // Antenna ids 1 to 16 each set one column header; any other id leaves all headers
            // unchanged. Each case uses the same resource key as ResetAntennaHeaders, so both give
            // the current-language text.
            switch (antId)
            {
                case 1:
                    {
                        killColumn.HeaderText = MultiLanguageResource.CurrentResource.GetString("STR_Ant1Columns");
                    }
                    break;
                case 2:
                    {
                        lockColumn.HeaderText = MultiLanguageResource.CurrentResource.GetString("STR_Ant2Columns");
                    }
                    break;
                case 3:
                    {
                        bankColumn.HeaderText = MultiLanguageResource.CurrentResource.GetString("STR_Ant3Columns");
                    }
                    break;
                case 4:
                    {
                        offsetColumn.HeaderText = MultiLanguageResource.CurrentResource.GetString("STR_Ant4Columns");
                    }
                    break;
                case 5:
                    {
                        m_AntColumn_5.HeaderText = MultiLanguageResource.CurrentResource.GetString("STR_Ant5Columns");
                    }
                    break;
                case 6:
                    {
                        statusColumn.HeaderText = MultiLanguageResource.CurrentResource.GetString("STR_Ant6Columns");
                    }
                    break;
                case 7:
                    {
                        timestampColumn.HeaderText = MultiLanguageResource.CurrentResource.GetString("STR_Ant7Columns");
                    }
                    break;
                case 8:
                    {
                        readerColumn.HeaderText = MultiLanguageResource.CurrentResource.GetString("STR_Ant8Columns");
                    }
                    break;
                case 9:
                    {
                        portColumn.HeaderText = MultiLanguageResource.CurrentResource.GetString("STR_Ant9Columns");
                    }
                    break;
                case 10:
                    {
                        modeColumn.HeaderText = MultiLanguageResource.CurrentResource.GetString("STR_Ant10Columns");
                    }
                    break;
                case 11:
                    {
                        flagColumn.HeaderText = MultiLanguageResource.CurrentResource.GetString("STR_Ant11Columns");
                    }
                    break;
                case 12:
                    {
                        sessionColumn.HeaderText = MultiLanguageResource.CurrentResource.GetString("STR_Ant12Columns");
                    }
                    break;
                case 13:
                    {
                        targetColumn.HeaderText = MultiLanguageResource.CurrentResource.GetString("STR_Ant13Columns");
                    }
                    break;
                case 14:
                    {
                        actionColumn.HeaderText = MultiLanguageResource.CurrentResource.GetString("STR_Ant14Columns");
                    }
                    break;
                case 15:
                    {
                        maskColumn.HeaderText = MultiLanguageResource.CurrentResource.GetString("STR_Ant15Columns");
                    }
                    break;
                case 16:
                    {
                        patternColumn.HeaderText = MultiLanguageResource.CurrentResource.GetString("STR_Ant16Columns");
                    }
                    break;
            }
        }

        private void ResetAntennaHeaders()
        {
            // Resets all sixteen antenna column headers to the current-language strings.
            killColumn.HeaderText = MultiLanguageResource.CurrentResource.GetString("STR_Ant1Columns");
            lockColumn.HeaderText = MultiLanguageResource.CurrentResource.GetString("STR_Ant2Columns");
            bankColumn.HeaderText = MultiLanguageResource.CurrentResource.GetString("STR_Ant3Columns");
            offsetColumn.HeaderText = MultiLanguageResource.CurrentResource.GetString("STR_Ant4Columns");
            m_AntColumn_5.HeaderText = MultiLanguageResource.CurrentResource.GetString("STR_Ant5Columns");
            statusColumn.HeaderText = MultiLanguageResource.CurrentResource.GetString("STR_Ant6Columns");
            timestampColumn.HeaderText = MultiLanguageResource.CurrentResource.GetString("STR_Ant7Columns");
            readerColumn.HeaderText = MultiLanguageResource.CurrentResource.GetString("STR_Ant8Columns");
            portColumn.HeaderText = MultiLanguageResource.CurrentResource.GetString("STR_Ant9Columns");
            modeColumn.HeaderText = MultiLanguageResource.CurrentResource.GetString("STR_Ant10Columns");
            flagColumn.HeaderText = MultiLanguageResource.CurrentResource.GetString("STR_Ant11Columns");
            sessionColumn.HeaderText = MultiLanguageResource.CurrentResource.GetString("STR_Ant12Columns");
            targetColumn.HeaderText = MultiLanguageResource.CurrentResource.GetString("STR_Ant13Columns");
            actionColumn.HeaderText = MultiLanguageResource.CurrentResource.GetString("STR_Ant14Columns");
            maskColumn.HeaderText = MultiLanguageResource.CurrentResource.GetString("STR_Ant15Columns");
            patternColumn.HeaderText = MultiLanguageResource.CurrentResource.GetString("STR_Ant16Columns");
        }
        #endregion
        
        #region================api回调===============

        private void StartApiLogWorker()
        {
            // isDirty is set before the writer is queued. There is no running guard, so each call
            // queues another RunLogWriter.
            isDirty = true;
            ThreadPool.QueueUserWorkItem(new WaitCallback(RunLogWriter));
        }

        /// <summary>
        /// 异步打印日志
        /// </summary>
        /// <param name="msg"></param>
        public void OnApiLogMsg(String msg)
        {
            // Count is read outside the lock. Once the queue holds maxTagCount or more messages,
            // new messages are dropped. msg must not be null, because Trim is called on it
            // directly.
            if (logQueue.Count < maxTagCount)
            {
                // Empty or whitespace-only messages are replaced with a localised notice.
                if (string.IsNullOrEmpty(msg.Trim()))
                {
                    lock (logQueue)
                        logQueue.Enqueue(MultiLanguageResource.CurrentResource.GetString("STR_LOG_NOTIFY_BLANK"));
                }
                else
                {
                    lock (logQueue)
                        logQueue.Enqueue(msg);
                }
            }
            // A pulse is sent even when the message was dropped, so a waiting writer still wakes.
            lock (logQueue)
            {
                Monitor.Pulse(logQueue);
            }
        }

        /// <summary>
        /// 读取标签(EPC)
        /// </summary>
        /// <param name="msg">The MSG.</param>
        public void OnEncapedTagEpcLog(LogEpcInfo msg)
        {
            // Reads are dropped while isReading2 is false, for example while a performance dialog
            // is open. Unless verbose is checked, reads with a non-zero Result are also dropped.
            if (!isReading2 || msg == null)
                return;
            if (!verboseCheckItem.Checked && msg.logBaseEpcInfo.Result != 0)
            {
                return;
            }

            ReadBeep();

            DataGridViewRow rowFind = null;
            // Building the row, logging, tallying, counting and the dictionary lookup all happen
            // under inventoryLock. If any step throws, the catch drops the rest of this read.
            lock (inventoryLock)
            {
                try
                {
                    TagRow TempTagRow = new TagRow(msg.reader, msg.logBaseEpcInfo);
                    LogTagToFile(TempTagRow);
                    MapAntIncrement(TempTagRow);		//自增表格数据

                    Counter.ReadCount++;
                    //EPC + TID
                    string key = TempTagRow.PrimaryKey;

                    /*
                     * 刷新GridView，找出指定key(Epc+Tid)的行并修改信息
                     * 如果找不到，就新建一行，并设置对应的字段；
                     * 若找到了，就去TagRow对象修改；
                     * 最后在GridView中找到TagRow对象对应的行并做对应的UI更新
                     */
                    if (!dicTagViewRow.ContainsKey(key) && key != null)
                    {
                        // A new key gets a new row. A failed read, shown only in verbose mode,
                        // gets a LightCoral background.
                        rowFind = new DataGridViewRow();
                        if (msg.logBaseEpcInfo.Result != 0)
                        {
                            rowFind.DefaultCellStyle.BackColor = System.Drawing.Color.LightCoral;
                        }
                        // CreateCells assigns values in the grid's column order, so this list must
                        // follow tagGrid's column layout.
                        rowFind.CreateCells(tagGrid,
                            TempTagRow.ReaderName,
                            TempTagRow.Type,
                            TempTagRow.Icon,
                            TempTagRow.ChipType,
                            TempTagRow.CtesiusLTU27,
                            TempTagRow.CtesiusLTU31,
                            TempTagRow.TemperatureCelsius,
                            TempTagRow.Humidity,
                            TempTagRow.Epc,
                            TempTagRow.Tid,
                            TempTagRow.Userdata,
                            TempTagRow.Reserved,
                            TempTagRow.EpcBlock,
                            TempTagRow.AllAnt,
                            TempTagRow.Ant1,
                            TempTagRow.Ant2,
                            TempTagRow.Ant3,
                            TempTagRow.Ant4,
                            TempTagRow.Ant5,
                            TempTagRow.Ant6,
                            TempTagRow.Ant7,
                            TempTagRow.Ant8,
                            TempTagRow.Ant9,
                            TempTagRow.Ant10,
                            TempTagRow.Ant11,
                            TempTagRow.Ant12,
                            TempTagRow.Ant13,
                            TempTagRow.Ant14,
                            TempTagRow.Ant15,
                            TempTagRow.Ant16,
                            TempTagRow.Rssi,
                            TempTagRow.RssiDBm,
                            TempTagRow.EpcCrc,
                            TempTagRow.Frequency,
                            TempTagRow.Phase,
                            TempTagRow.LastTime,
                            TempTagRow.Epc2v2Challenge,
                            TempTagRow.Epc2v2TagResponse,
                            TempTagRow.DesktopLabelstate
                            );
                        // The row is registered before Echo, so the next read of this key takes
                        // the repeated-tag path.
                        dicTagViewRow.Add(key, rowFind);

                        // Counter.AddTag runs once per new key, while ReadCount above counts every
                        // read.
                        Counter.AddTag(TempTagRow.PrimaryKey);

                        rowFind.Tag = TempTagRow;
                        // The row is not added to tagGrid here; it is handed to Echo with
                        // ShowNewTag.
                        Echo(new InvokeData(eDisplayType.ShowNewTag, rowFind));
                    }
                    else
                    {
                        // A null key never gets here, because ContainsKey throws
                        // ArgumentNullException for null before the key check and the catch drops
                        // the read. The existing row's Tag is replaced with the newest TagRow.
                        rowFind = dicTagViewRow[key];
                        rowFind.Tag = TempTagRow;
                        Echo(new InvokeData(eDisplayType.ShowRepeatedTag, rowFind));
                    }
                }
                catch
                { }
            }

            // Raw bytes are logged outside the lock, and even when the grid update above failed.
            if (crcCheck.Checked)
            {
                OnApiLogMsg(DateTimeUtils.Now.ToString() + "，Raw: " + Util.BytesToHexString(msg.logBaseEpcInfo.msgData) + "# END");
            }
        }
        /// <summary>
        /// 读取标签结束
        /// </summary>
        /// <param name="msg"></param>
        public void delegateEncapedTagEpcOver(LogBaseEpcOver msg)
        {
            // The speech engine is released even when msg is null; only the log line needs msg.
            CloseTagLog();
            if (msg != null)
                OnApiLogMsg(DateTimeUtils.Now.ToString() + " Reader: " + msg.reader + "，msg: 结束");
        }
        /// <summary>
        /// 读取标签(EPC)分组上报
        /// </summary>
        /// <param name="msg">The MSG.</param>
        public void OnEncapedTagEpcGroupReport(LogBaseEpcGroupReport msg)
        {
            // Works like OnEncapedTagEpcLog, but there is no beep, and repeated rows use
            // ShowRepeatedGroupTag.
            if (!isReading2 || msg == null)
                return;
            if (!verboseCheckItem.Checked && msg.logBaseEpcGroupReport.Result != 0)
            {
                return;
            }

            DataGridViewRow rowFind = null;
            lock (inventoryLock)
            {
                try
                {
                    TagRow TempTagRow = new TagRow(msg.reader, msg.logBaseEpcGroupReport);
                    LogTagToFile(TempTagRow);
                    MapAntIncrement(TempTagRow);		//自增表格数据

                    Counter.ReadCount++;
                    //EPC + TID
                    string key = TempTagRow.PrimaryKey;

                    /*
                     * 刷新GridView，找出指定key(Epc+Tid)的行并修改信息
                     * 如果找不到，就新建一行，并设置对应的字段；
                     * 若找到了，就去TagRow对象修改；
                     * 最后在GridView中找到TagRow对象对应的行并做对应的UI更新
                     */
                    if (!dicTagViewRow.ContainsKey(key) && key != null)
                    {
                        rowFind = new DataGridViewRow();
                        if (msg.logBaseEpcGroupReport.Result != 0)
                        {
                            rowFind.DefaultCellStyle.BackColor = System.Drawing.Color.LightCoral;
                        }
                        rowFind.CreateCells(tagGrid,
                            TempTagRow.ReaderName,
                            TempTagRow.Type,
                            TempTagRow.Icon,
                            TempTagRow.ChipType,
                            TempTagRow.CtesiusLTU27,
                            TempTagRow.CtesiusLTU31,
                            TempTagRow.TemperatureCelsius,
                            TempTagRow.Humidity,
                            TempTagRow.Epc,
                            TempTagRow.Tid,
                            TempTagRow.Userdata,
                            TempTagRow.Reserved,
                            TempTagRow.EpcBlock,
                            TempTagRow.AllAnt,
                            TempTagRow.Ant1,
                            TempTagRow.Ant2,
                            TempTagRow.Ant3,
                            TempTagRow.Ant4,
                            TempTagRow.Ant5,
                            TempTagRow.Ant6,
                            TempTagRow.Ant7,
                            TempTagRow.Ant8,
                            TempTagRow.Ant9,
                            TempTagRow.Ant10,
                            TempTagRow.Ant11,
                            TempTagRow.Ant12,
                            TempTagRow.Ant13,
                            TempTagRow.Ant14,
                            TempTagRow.Ant15,
                            TempTagRow.Ant16,
                            TempTagRow.Rssi,
                            TempTagRow.RssiDBm,
                            TempTagRow.EpcCrc,
                            TempTagRow.Frequency,
                            TempTagRow.Phase,
                            TempTagRow.LastTime,
                            TempTagRow.Epc2v2Challenge,
                            TempTagRow.Epc2v2TagResponse,
                            TempTagRow.DesktopLabelstate
                            );
                        dicTagViewRow.Add(key, rowFind);

                        Counter.AddTag(TempTagRow.PrimaryKey);

                        rowFind.Tag = TempTagRow;
                        Echo(new InvokeData(eDisplayType.ShowNewTag, rowFind));
                    }
                    else
                    {
                        rowFind = dicTagViewRow[key];
                        rowFind.Tag = TempTagRow;
                        Echo(new InvokeData(eDisplayType.ShowRepeatedGroupTag, rowFind));
                    }
                }
                catch
                { }
            }

            if (crcCheck.Checked)
            {
                OnApiLogMsg(DateTimeUtils.Now.ToString() + "，Raw: " + Util.BytesToHexString(msg.logBaseEpcGroupReport.msgData) + "# END");
            }
        }
        /// <summary>
        /// 天线切换
        /// </summary>
        /// <param name="msg"></param>
        public void delegateEncapedAntChange(LogAntInfo msg)
        {
            // Null messages are ignored; otherwise only the inner antenna-change data goes to
            // Echo.
            if (msg != null)
                Echo(new InvokeData(eDisplayType.AntChange, msg.logBaseAntChange));
        }
        /// <summary>
        /// 天线状态改变时上传信息
        /// </summary>
        /// <param name="msg"></param>
        public void delegateEncapedAntStatus(LogAntStatus msg)
        {
            if (msg != null)
            {
                // Logs the antenna id and connected status, then hands the status data to Echo.
                OnApiLogMsg(DateTimeUtils.Now.ToString() + " Reader: " + msg.logBaseAntStatus.AntId.ToString() + "，是否连接? : " + msg.logBaseAntStatus.AntStatus.ToString() + "# ");
                Echo(new InvokeData(eDisplayType.AntStatus, msg.logBaseAntStatus));
            }
        }
        #endregion
    }
}
