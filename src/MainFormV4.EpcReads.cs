/*
 * Turns reader callbacks into grid rows. Each EPC, group-report or 6B read becomes a TagRow. That
 * row is written to an open session writer and the run cache, folded into a per-antenna table, and
 * then shown as a new DataGridViewRow or used to refresh the row already stored under its
 * PrimaryKey; the display work goes through Echo. Updates to dicTagViewRow, Counter and the
 * antenna table happen under dataLock. Background loops are started on the thread pool and woken
 * by Monitor.Pulse on shared signal objects; some starters are guarded by running flags so their
 * loop is queued once. API log text goes into a size-capped queue that a separate worker drains.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using DrataVel.Reader.Api.DAL;
using DrataVel.Reader.Api.Protocol.Gx;
using DrataVel.Reader.Api.Utils;
using DrataVel.Reader.Demo.Entity;
using DrataVel.Reader.Language;

using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Metro;
using System.Threading;

namespace DrataVel.Reader.Demo
{
    public partial class MainFormV4 : MetroAppForm
    {
        /// <summary>
        /// Wakes one thread waiting on stopTimeoutSignal. Monitor.Pulse must be called while
        /// holding the lock on that object, hence the lock block. A pulse sent when no thread is
        /// waiting is lost, so the waiting loop only sees it if it is already blocked in Wait.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
private void PulseSignalLock(){lock (stopTimeoutSignal){System.Threading.Monitor.Pulse(stopTimeoutSignal);}}
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
private void DoNothing(){}
/// <summary>
/// Queues RunWaitLoop on a thread-pool thread once while waitLoopRunning stays true. The flag is
/// set before queuing, so a repeat call returns at once instead of starting a second loop.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
private void StartWorkerOnce()
{
if (waitLoopRunning){return;}
waitLoopRunning = true;
System.Threading.ThreadPool.QueueUserWorkItem(new System.Threading.WaitCallback(RunWaitLoop));
}
/// <summary>
/// Checkbox handler that ticks repeatCheck whenever stopOnTimeoutCheck becomes ticked. Unticking
/// stopOnTimeoutCheck leaves repeatCheck as it is.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
private void SyncSourceChecked(object sender, EventArgs e)
{if (stopOnTimeoutCheck.Checked){repeatCheck.Checked = true;}}
/// <summary>
/// Acts only while clearCheck is ticked. It parses the interval text and raises it to at least
/// 1000: "250" becomes 1000, "5000" stays 5000. Then it starts the clear loop. Empty, non-numeric
/// or overflowing text makes int.Parse throw, and the empty catch swallows it, so clearTimeout
/// keeps its old value and the loop is not started by this call.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
private void ApplyReportInterval(){try{if (clearCheck.Checked){clearTimeout = int.Parse(((Control)intervalTextBox).Text.Trim()); 
if (clearTimeout < 1000){clearTimeout = 1000;}StartReaderThreadOnce();}}catch{ }}
/// <summary>
/// Wakes one waiter on clearSignal, taking the lock that Pulse requires. Any exception, for example
/// from a pulse with no waiter, is swallowed.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
private void PulsePendingLock(){try{lock (clearSignal){Monitor.Pulse(clearSignal);}}catch{}}
/// <summary>
/// Same once-only start as StartWorkerOnce, here for RunClearLoop guarded by clearLoopRunning.
/// ApplyReportInterval sets clearTimeout before calling this, so the value is already in place when
/// the loop is queued.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
private void StartReaderThreadOnce()
{if (clearLoopRunning){return;}
clearLoopRunning = true;
ThreadPool.QueueUserWorkItem(new WaitCallback(RunClearLoop));}

/// <summary>
/// Signals the sound loop instead of making a sound on the calling reader thread. The EPC and 6B
/// handlers call it for each accepted read; the group-report handler does not. If no thread is
/// waiting on soundSignal, for example because RunKeepReadBeep has not run, the pulse has no
/// effect.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public void ReadBeep()
{
lock (soundSignal){System.Threading.Monitor.Pulse(soundSignal);}
}

/// <summary>
/// Queues RunSoundLoop with a fresh object as its state. There is no running flag here, so every
/// call queues another loop.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public void RunKeepReadBeep()
{
System.Threading.ThreadPool.QueueUserWorkItem(new System.Threading.WaitCallback(RunSoundLoop), new object());
}

/// <summary>
/// Opens the run-session writer synchronously before queuing RunLogLoop. As a result logWriter is
/// either open or null by the time the loop starts.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
private void StartReadLoop()
{
    InitRunSession();
    System.Threading.ThreadPool.QueueUserWorkItem(new System.Threading.WaitCallback(RunLogLoop));
}

/// <summary>
/// Opens the session writer only when optionCheckItemOne is ticked and no writer is open yet, then
/// writes a header. A false return from Open closes the writer and resets the field to null, so a
/// later call can try again. Exceptions are swallowed.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
private void ConnectLogSession()
{
    if (optionCheckItemOne.Checked && activeReader == null)
        {

            try
            {
				 activeReader = new AppHost.ClipboardService();
                    if (!activeReader.Open(sessionAddress))
                    {
                        activeReader.Close();
                        activeReader = null;
                        return;
                    }
				// The header goes out once per opened session, ahead of any tag line written by
				// LogTagToSession.
				string header = ResourceStrings.Messages.GetString(770);
                    activeReader.Write(header);
            }
            catch { }
        }
    }

/// <summary>
/// Same open pattern as ConnectLogSession, but for logWriter on runAddress, with no checkbox
/// condition and no header. A failed Open leaves logWriter null, so the next StartReadLoop retries.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
private void InitRunSession()
{
    if (logWriter == null)
        {
            try
            {
				 logWriter = new AppHost.ClipboardService();
                    if (!logWriter.Open(runAddress))
                    {
                        logWriter.Close();
                        logWriter = null;
                    }
            }
            catch { }
        }
}
/// <summary>
/// Every tag first goes to LogRunTag, whatever optionCheckItemOne says. A line is then written to
/// activeReader only when that option is ticked, the tag is non-null and a session is open.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
private void LogTagToSession(TagRow tag)
        {
			LogRunTag(tag);
            if (!optionCheckItemOne.Checked || tag == null || activeReader == null)
            {
                return;
            }
            try
            {
                // Null Tid and Userdata become empty strings. The format receives nine values:
                // type, EPC, TID, user data, antenna, RSSI, frequency, phase and the current time.
                string strDec = string.Format(ResourceStrings.Messages.GetString(902), tag.Type, tag.Epc, (tag.Tid == null ? "" : tag.Tid), (tag.Userdata == null ? "" : tag.Userdata), tag.AntId, tag.Rssi, tag.Frequency, tag.Phase, DateTimeUtils.Now);
                activeReader.Write(strDec);
            }
            catch { }
        }		
/// <summary>
/// Queues str only while logCheck is ticked and otherwise drops it. After enqueuing it pulses
/// logLock to wake a waiting log loop. The enqueue itself happens outside that lock.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
private void EnqueueDebugLog(string str)
        {
            if (logCheck.Checked)
            {
                queueLog.Enqueue(str);
                lock (logLock)
                {
                    System.Threading.Monitor.Pulse(logLock);
                }
            }
        }
		
        /// <summary>
        /// Closes and clears activeReader. delegateEncapedTagEpcOver calls this at the end of a
        /// read, so later tags are not written until ConnectLogSession opens a new session. If
        /// Close throws, the exception is swallowed and the field keeps its value.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
private void CloseLogSession()
        {
            try
            {
                if (activeReader != null)
                {
                    activeReader.Close();
                    activeReader = null;
                }
            }
            catch { }
        }
/// <summary>
/// Counterpart of InitRunSession: closes logWriter and resets it to null, so the next
/// InitRunSession opens a new one.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
private void CloseRunSession()
{
    try
    {
        if (logWriter != null)
        {
            logWriter.Close();
            logWriter = null;
        }
    }
    catch { }
}
/// <summary>
/// Keeps clearCheck in step with optionCheckItemTwo. Turning run caching on therefore also sets
/// clearCheck, which ApplyReportInterval requires before it starts the clear loop.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
private void SyncRunAutoChecked(object sender, EventArgs e)
{clearCheck.Checked = optionCheckItemTwo.Checked;}
/// <summary>
/// Runs only while optionCheckItemTwo is ticked. It formats a seven-value line (no frequency or
/// phase) and stores it in the RecordCache singleton.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
private void LogRunTag(TagRow tag)
        {
            if (!optionCheckItemTwo.Checked || tag == null)
            {
                return;
            }
            try
            {
                string strDec = string.Format(ResourceStrings.Messages.GetString(978), tag.Type, tag.Epc, (tag.Tid == null ? "" : tag.Tid), (tag.Userdata == null ? "" : tag.Userdata), tag.AntId, tag.Rssi, DateTimeUtils.Now);
				// Key is EPC + separator + TID, so a later read of the same pair overwrites the
				// earlier entry and the cache keeps the latest line per pair. A null Tid adds
				// nothing to the concatenation, so tags without TID are keyed by EPC and separator
				// alone.
				RecordCache.GetInstance().Set(tag.Epc + ResourceStrings.Messages.GetString(1038) + tag.Tid, strDec);
            }
            catch { }
        }

        /// <summary>
        /// Empties the per-antenna table and restores all 16 headers only when there is something
        /// to clear. A null or already empty table leaves the headers untouched.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ClearAntennaTags()
        {
            if (tagRowsByIndex != null && tagRowsByIndex.Count > 0)
            {
                tagRowsByIndex.Clear();
                ResetAntennaColumnHeaders();
            }
        }
        /// <summary>
        /// Builds tagRowsByIndex as antenna id → (EPC + separator + TID → TagRow). Reads with
        /// ChildAnt outside 1..32, and null tags, are ignored. The range check is on ChildAnt,
        /// while the outer key is AntId. Stored entries are clones initialised with InitChildAntId,
        /// not the TagRow handed to the grid. Exceptions are swallowed.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
private void AddTagToAntennaTable(TagRow tag)
        {
            if (tag == null || tag.ChildAnt <= 0 || tag.ChildAnt > 32)
            {
                return;
            }

            try
            {
                string key = tag.Epc + ResourceStrings.Messages.GetString(1038) + tag.Tid;

                // Example: the first read of E1 on AntId 3 creates tagRowsByIndex[3] = {E1 key:
                // clone} and relabels antColumn3. Another E1 read on antenna 3 goes to
                // plusChildAntId. An E2 read on antenna 3 adds a new clone without touching the
                // header.
                if (!tagRowsByIndex.ContainsKey((int)tag.AntId))
                {
                    Dictionary<string, TagRow> row2 = new Dictionary<string, TagRow>();
                    TagRow rd = (TagRow)tag.Clone();
                    rd.InitChildAntId(rd.ChildAnt);
                    row2.Add(key, rd);
                    tagRowsByIndex.Add((int)rd.AntId, row2);

                    // The header changes only when an antenna's inner table is first created. Ids
                    // above 16 have no column and fall through SetAntennaColumnHeader's default
                    // case.
                    SetAntennaColumnHeader(tag.AntId);
                }
                else
                {
                    Dictionary<string, TagRow> row = tagRowsByIndex[(int)tag.AntId];
                    if (row.ContainsKey(key))
                    {
                        TagRow rr = row[key];
                        if (rr != null)
                            rr.plusChildAntId(tag);
                    }
                    else
                    {
                        TagRow ro = (TagRow)tag.Clone();
                        ro.InitChildAntId(ro.ChildAnt);
                        row.Add(key, ro);
                    }
                }
            }
            catch
            {
            }
        }

/// <summary>
/// Returns the inner table for antId. When the outer table is null or has no entry for that id, it
/// returns null rather than an empty dictionary, so callers must check for null.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
private Dictionary<string, TagRow> GetAntennaTagTable(int antId)
        {
            if (tagRowsByIndex != null && tagRowsByIndex.ContainsKey(antId))
            {
                return tagRowsByIndex[antId];
            }
            return null;
        }
        /// <summary>
        /// Maps antenna ids 1..16 to the matching column and sets its header from the resource
        /// table. Any other id, including 0 or 17..32, changes nothing.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
private void SetAntennaColumnHeader(int antid)
        {
            switch (antid)
            {
                case 1:
                    antColumn1.HeaderText = ResourceStrings.Messages.GetString(1044);
                    break;
                case 2:
                    antColumn2.HeaderText = ResourceStrings.Messages.GetString(1064);
                    break;
                case 3:
                    antColumn3.HeaderText = ResourceStrings.Messages.GetString(1084);
                    break;
                case 4:
                    antColumn4.HeaderText = ResourceStrings.Messages.GetString(1104);
                    break;
                case 5:
                    antColumn5.HeaderText = ResourceStrings.Messages.GetString(1124);
                    break;
                case 6:
                    antColumn6.HeaderText = ResourceStrings.Messages.GetString(1144);
                    break;
                case 7:
                    antColumn7.HeaderText = ResourceStrings.Messages.GetString(1164);
                    break;
                case 8:
                    antColumn8.HeaderText = ResourceStrings.Messages.GetString(1184);
                    break;
                case 9:
                    antColumn9.HeaderText = ResourceStrings.Messages.GetString(1204);
                    break;
                case 10:
                    antColumn10.HeaderText = ResourceStrings.Messages.GetString(1224);
                    break;
                case 11:
                    antColumn11.HeaderText = ResourceStrings.Messages.GetString(1244);
                    break;
                case 12:
                    antColumn12.HeaderText = ResourceStrings.Messages.GetString(1264);
                    break;
                case 13:
                    antColumn13.HeaderText = ResourceStrings.Messages.GetString(1284);
                    break;
                case 14:
                    antColumn14.HeaderText = ResourceStrings.Messages.GetString(1304);
                    break;
                case 15:
                    antColumn15.HeaderText = ResourceStrings.Messages.GetString(1324);
                    break;
                case 16:
                    antColumn16.HeaderText = ResourceStrings.Messages.GetString(1344);
                    break;
                default:
                    break;
            }
        }

/// <summary>
/// Restores every antenna column header to its reset text. ClearAntennaTags calls this after
/// emptying the table, so the headers match an empty table again.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
private void ResetAntennaColumnHeaders()
        {
            antColumn1.HeaderText = ResourceStrings.Messages.GetString(1364);
            antColumn2.HeaderText = ResourceStrings.Messages.GetString(1376);
            antColumn3.HeaderText = ResourceStrings.Messages.GetString(1388);
            antColumn4.HeaderText = ResourceStrings.Messages.GetString(1400);
            antColumn5.HeaderText = ResourceStrings.Messages.GetString(1412);
            antColumn6.HeaderText = ResourceStrings.Messages.GetString(1424);
            antColumn7.HeaderText = ResourceStrings.Messages.GetString(1436);
            antColumn8.HeaderText = ResourceStrings.Messages.GetString(1448);
            antColumn9.HeaderText = ResourceStrings.Messages.GetString(1460);
            antColumn10.HeaderText = ResourceStrings.Messages.GetString(1472);
            antColumn11.HeaderText = ResourceStrings.Messages.GetString(1486);
            antColumn12.HeaderText = ResourceStrings.Messages.GetString(1500);
            antColumn13.HeaderText = ResourceStrings.Messages.GetString(1514);
            antColumn14.HeaderText = ResourceStrings.Messages.GetString(1528);
            antColumn15.HeaderText = ResourceStrings.Messages.GetString(1542);
            antColumn16.HeaderText = ResourceStrings.Messages.GetString(1556);
        }
/// <summary>
/// Sets apiLogRunning and queues RunApiLogLoop. Unlike StartWorkerOnce and StartReaderThreadOnce it
/// checks no flag first, so each call queues another worker.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
private void StartMessageWorker(){apiLogRunning = true;System.Threading.ThreadPool.QueueUserWorkItem(new WaitCallback(RunApiLogLoop));}
/// <summary>
/// Producer for the API log: the reader callbacks below add text here and wake the thread waiting
/// on pendingMessages.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public void OnApiLogMsg(string msg)
        {
            // Once the queue holds maxLogLength the new message is dropped, but the pulse
            // below still wakes the worker so it drains the backlog. The count is read outside the
            // lock, so the limit can be overrun slightly under concurrency.
            if (pendingMessages.Count < maxLogLength)
            {
                // A blank or whitespace-only message is replaced by a fixed resource string
                // instead of being dropped. A null msg throws on Trim, and nothing here catches
                // it.
                if (string.IsNullOrEmpty(msg.Trim()))
                {
                    lock (pendingMessages)
                    {
                        pendingMessages.Enqueue(ResourceStrings.Messages.GetString(1570));
                    }
                }
                else
                {
                    lock (pendingMessages)
                    {
                        pendingMessages.Enqueue(msg);
                    }
                }
            }
            lock (pendingMessages)
            {
                Monitor.Pulse(pendingMessages);
            }


        }
/// <summary>
/// Handles one EPC read. Nothing happens while isReadingEnabled is false. A read with a non-zero
/// Result passes only when optionCheckItemThree is ticked, and its new row is then painted light
/// coral. The beep is signalled before dataLock is taken.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public void OnEncapedTagEpcLog(EncapedLogBaseEpcInfo msg)
        {
            if (!isReadingEnabled || msg == null) 
            {
                return;
            }
            if (msg.logBaseEpcInfo.Result != 0)
            {
                if (!optionCheckItemThree.Checked)
                {
                    return;
                }
            }

            ReadBeep();

            DataGridViewRow row = null;
            // dataLock is shared with the group-report and 6B handlers, so only one read at a time
            // updates dicTagViewRow, Counter and the antenna table.
            lock (dataLock)
            {
                try
                {
                    TagRow tagRow = new TagRow(msg.reader, msg.logBaseEpcInfo);
                    // Session and cache logging, the antenna table and ReadCount see every
                    // accepted read, new or repeated. A grid row is created only for a PrimaryKey
                    // not seen before.
                    LogTagToSession(tagRow);
                    AddTagToAntennaTable(tagRow);
                    Counter.ReadCount++;
                    string key = tagRow.PrimaryKey;
                    // With a null PrimaryKey, ContainsKey throws before the null test is reached.
                    // The empty catch swallows that exception, so the read is counted and logged
                    // but no row is shown.
                    if (!dicTagViewRow.ContainsKey(key) && key != null)
                    {
                        row = new DataGridViewRow();
                        if (msg.logBaseEpcInfo.Result != 0)
                        {
                            row.DefaultCellStyle.BackColor = Color.LightCoral;
                        }
                        // Values must follow dataGrid's column order. This list carries all 32
                        // antenna cells and ends with the two EPC2v2 values.
                        row.CreateCells(dataGrid,
                            tagRow.ReaderName,
                            tagRow.Type,
                            tagRow.Icon,
                            tagRow.ChipType,                      
                            tagRow.CtesiusLTU27,
                            tagRow.CtesiusLTU31,
                            tagRow.TemperatureCelsius,
                            tagRow.Humidity,
                            tagRow.Epc,
                            tagRow.Tid,
                            tagRow.Userdata,
                            tagRow.Reserved,
                            tagRow.EpcBlock,
                            tagRow.AllAnt,
                            tagRow.Ant1,
                            tagRow.Ant2,
                            tagRow.Ant3,
                            tagRow.Ant4,
                            tagRow.Ant5,
                            tagRow.Ant6,
                            tagRow.Ant7,
                            tagRow.Ant8,
                            tagRow.Ant9,
                            tagRow.Ant10,
                            tagRow.Ant11,
                            tagRow.Ant12,
                            tagRow.Ant13,
                            tagRow.Ant14,
                            tagRow.Ant15,
                            tagRow.Ant16,
                            tagRow.Ant17,
                            tagRow.Ant18,
                            tagRow.Ant19,
                            tagRow.Ant20,
                            tagRow.Ant21,
                            tagRow.Ant22,
                            tagRow.Ant23,
                            tagRow.Ant24,
                            tagRow.Ant25,
                            tagRow.Ant26,
                            tagRow.Ant27,
                            tagRow.Ant28,
                            tagRow.Ant29,
                            tagRow.Ant30,
                            tagRow.Ant31,
                            tagRow.Ant32,
                            tagRow.Rssi,
                            tagRow.RssiDBm,
                            tagRow.EpcCrc,
                            tagRow.Frequency,
                            tagRow.Phase,
                            tagRow.LastTime,
                            tagRow.Epc2v2Challenge,
                            tagRow.Epc2v2TagResponse
                        );
                        dicTagViewRow.Add(key, row);
                        // The new-tag count and the grid dictionary are updated together inside
                        // dataLock, so the count of distinct tags matches the number of rows.
                        Counter.AddTag(tagRow.PrimaryKey);
                        row.Tag = tagRow;
                        Echo(new InvokeData(eDisplayType.ShowNewTag, row));
                    }
                    else
                    {
                        // A repeat reuses the stored row object and only swaps its Tag for the
                        // newest TagRow. The cells are not rebuilt here; Echo receives the row
                        // carrying the new Tag.
                        row = dicTagViewRow[key];
                        row.Tag = tagRow;                        
                        Echo(new InvokeData(eDisplayType.ShowRepeatedTag, row));
                    }
                }
                catch 
                { 
                }
            }
            // Raw frame logging runs after dataLock is released and goes through OnApiLogMsg, so
            // it is subject to the maxLogLength cap.
            if (rawDataLogCheck.Checked)
            {
                OnApiLogMsg(DateTimeUtils.Now + ResourceStrings.Messages.GetString(1594)
                    + Util.BytesToHexString(msg.logBaseEpcInfo.msgData) + ResourceStrings.Messages.GetString(1626));
            }
        }
/// <summary>
/// End-of-read event. It closes the session writer, so the next read session needs
/// ConnectLogSession again, then logs a line naming the reader. The close happens even when msg is
/// null.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public void delegateEncapedTagEpcOver(EncapedLogBaseEpcOver msg)
        {
			CloseLogSession();
            if (msg != null)
            {
                OnApiLogMsg(DateTimeUtils.Now + ResourceStrings.Messages.GetString(1632) + msg.reader + ResourceStrings.Messages.GetString(1642));
            }
        }
/// <summary>
/// Same flow as OnEncapedTagEpcLog, with three differences: no ReadBeep, a cell list without the
/// EPC2v2 values, and repeats reported as ShowRepeatedGroupTag.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public void OnEncapedTagEpcGroupReport(EncapedLogBaseEpcGroupReport msg)
        {
            if (!isReadingEnabled || msg == null) 
            {
                return;
            }
            if (msg.logBaseEpcGroupReport.Result != 0)
            {
                if (!optionCheckItemThree.Checked)
                {
                    return;
                }
            }           
            DataGridViewRow row = null;
            lock (dataLock)
            {
                try
                {
                    TagRow tagRow = new TagRow(msg.reader, msg.logBaseEpcGroupReport);
                    LogTagToSession(tagRow);
                    AddTagToAntennaTable(tagRow);
                    Counter.ReadCount++;
                    string key = tagRow.PrimaryKey;
                    if (!dicTagViewRow.ContainsKey(key) && key != null)
                    {
                        row = new DataGridViewRow();
                        if (msg.logBaseEpcGroupReport.Result != 0)
                        {
                            row.DefaultCellStyle.BackColor = Color.LightCoral;
                        }
                        // The list stops at LastTime, so the two trailing EPC2v2 columns get no
                        // value from this call.
                        row.CreateCells(dataGrid,
                            tagRow.ReaderName,
                            tagRow.Type,
                            tagRow.Icon,
                            tagRow.ChipType,                    
                            tagRow.CtesiusLTU27,
                            tagRow.CtesiusLTU31,
                            tagRow.TemperatureCelsius,
                            tagRow.Humidity,
                            tagRow.Epc,
                            tagRow.Tid,
                            tagRow.Userdata,
                            tagRow.Reserved,
                            tagRow.EpcBlock,
                            tagRow.AllAnt,
                            tagRow.Ant1,
                            tagRow.Ant2,
                            tagRow.Ant3,
                            tagRow.Ant4,
                            tagRow.Ant5,
                            tagRow.Ant6,
                            tagRow.Ant7,
                            tagRow.Ant8,
                            tagRow.Ant9,
                            tagRow.Ant10,
                            tagRow.Ant11,
                            tagRow.Ant12,
                            tagRow.Ant13,
                            tagRow.Ant14,
                            tagRow.Ant15,
                            tagRow.Ant16,
                            tagRow.Ant17,
                            tagRow.Ant18,
                            tagRow.Ant19,
                            tagRow.Ant20,
                            tagRow.Ant21,
                            tagRow.Ant22,
                            tagRow.Ant23,
                            tagRow.Ant24,
                            tagRow.Ant25,
                            tagRow.Ant26,
                            tagRow.Ant27,
                            tagRow.Ant28,
                            tagRow.Ant29,
                            tagRow.Ant30,
                            tagRow.Ant31,
                            tagRow.Ant32,
                            tagRow.Rssi,
                            tagRow.RssiDBm,
                            tagRow.EpcCrc,
                            tagRow.Frequency,
                            tagRow.Phase,
                            tagRow.LastTime);
                        dicTagViewRow.Add(key, row);
                        Counter.AddTag(tagRow.PrimaryKey);
                        row.Tag = tagRow;
                        Echo(new InvokeData(eDisplayType.ShowNewTag, row));
                    }
                    else
                    {
                        row = dicTagViewRow[key];
                        row.Tag = tagRow;                        
                        Echo(new InvokeData(eDisplayType.ShowRepeatedGroupTag, row));
                    }
                }
                catch 
                { 
                }
            }
            // Group-report raw bytes use their own prefix string but the same suffix as the EPC
            // handler.
            if (rawDataLogCheck.Checked)
            {
                OnApiLogMsg(DateTimeUtils.Now + ResourceStrings.Messages.GetString(1670)
                    + Util.BytesToHexString(msg.logBaseEpcGroupReport.msgData) + ResourceStrings.Messages.GetString(1626));
            }
        }
/// <summary>
/// Forwards antenna-change data to the display without writing to the API log. A null msg is
/// ignored.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public void delegateEncapedAntChange(EncapedLogBaseAntChange msg)
        {
            if (msg != null)
            {
                Echo(new InvokeData(eDisplayType.AntChange, msg.logBaseAntChange));
            }
        }

/// <summary>
/// Writes the antenna id and its status to the API log, then forwards the status object to the
/// display. A null msg is ignored.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public void delegateEncapedAntStatus(EncapedLogBaseAntStatus msg)
        {
            if (msg != null)
            {
                OnApiLogMsg(DateTimeUtils.Now + ResourceStrings.Messages.GetString(1632)
                    + msg.logBaseAntStatus.AntId.ToString() + ResourceStrings.Messages.GetString(1712)
                    + msg.logBaseAntStatus.AntStatus.ToString() + ResourceStrings.Messages.GetString(1720));
                Echo(new InvokeData(eDisplayType.AntStatus, msg.logBaseAntStatus));
            }
        }

/// <summary>
/// Logs the MCU temperature frame as hex next to its parsed value, then forwards the object to the
/// display. A null msg is ignored.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public void delegateEncapedMcuTemperature(EncapedLogBaseMcuTemperature msg)
        {
            if (msg != null)
            {
                OnApiLogMsg(DateTimeUtils.Now + ResourceStrings.Messages.GetString(1750)
                    + Util.ConvertByteArrayToHexString(msg.logBaseMcuTemperature.msgData) + ResourceStrings.Messages.GetString(1756)
                    + msg.logBaseMcuTemperature.Temperature.ToString() + ResourceStrings.Messages.GetString(1766));
                Echo(new InvokeData(eDisplayType.McuTemperature, msg.logBaseMcuTemperature));
            }
        }
/// <summary>
/// 6B reads with a non-zero Result are always dropped, with no optionCheckItemThree override, so
/// these rows are never painted coral. Accepted reads beep, update the grid and counters like EPC
/// reads, and go to session and cache logging.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public void OnEncapedTag6bLog(EncapedLogBase6bInfo msg)
        {
            if (!isReadingEnabled || msg == null) 
            {
                return;
            }
            if (msg.logBase6bInfo.Result != 0)
            {              
                return;
            }

            ReadBeep();

            DataGridViewRow row = null;
            lock (dataLock)
            {
                if (msg != null)
                {
                    try
                    {
                        // 6B reads skip the antenna table, and the row is built without the
                        // EPC2v2 cells.
                        TagRow tagRow = new TagRow(msg.reader, msg.logBase6bInfo);
                        LogTagToSession(tagRow);
                        Counter.ReadCount++;
                        string key = tagRow.PrimaryKey;
                        if (!dicTagViewRow.ContainsKey(key) && key != null)
                        {
                            row = new DataGridViewRow();
                            row.CreateCells(dataGrid,
                                tagRow.ReaderName,                               
                                tagRow.Type,
                                tagRow.Icon,
                                tagRow.ChipType,                                
                                tagRow.CtesiusLTU27,
                                tagRow.CtesiusLTU31,
                                tagRow.TemperatureCelsius,
                                tagRow.Humidity,
                                tagRow.Epc,
                                tagRow.Tid,
                                tagRow.Userdata,
                                tagRow.Reserved,
                                tagRow.EpcBlock,
                                tagRow.AllAnt,
                                tagRow.Ant1,
                                tagRow.Ant2,
                                tagRow.Ant3,
                                tagRow.Ant4,
                                tagRow.Ant5,
                                tagRow.Ant6,
                                tagRow.Ant7,
                                tagRow.Ant8,
                                tagRow.Ant9,
                                tagRow.Ant10,
                                tagRow.Ant11,
                                tagRow.Ant12,
                                tagRow.Ant13,
                                tagRow.Ant14,
                                tagRow.Ant15,
                                tagRow.Ant16,                               
                                tagRow.Ant17, tagRow.Ant18, tagRow.Ant19, tagRow.Ant20, tagRow.Ant21, tagRow.Ant22, tagRow.Ant23, tagRow.Ant24, tagRow.Ant25, tagRow.Ant26, tagRow.Ant27, tagRow.Ant28, tagRow.Ant29, tagRow.Ant30, tagRow.Ant31, tagRow.Ant32,
                                tagRow.Rssi,
                                tagRow.RssiDBm,
                                tagRow.EpcCrc,
                                tagRow.Frequency,
                                tagRow.Phase,
                                tagRow.LastTime);
                            dicTagViewRow.Add(key, row);
                            Counter.AddTag(tagRow.PrimaryKey);
                            row.Tag = tagRow;
                            Echo(new InvokeData(eDisplayType.ShowNewTag, row));
                        }
                        else
                        {
                            // As with EPC reads, a repeat only replaces row.Tag and is reported as
                            // ShowRepeatedTag.
                            row = dicTagViewRow[key];
                            row.Tag = tagRow;                            
                            Echo(new InvokeData(eDisplayType.ShowRepeatedTag, row));
                        }
                    }
                    catch 
                    { 
                    }
                }
            }
            // Unlike the EPC and group-report handlers, the 6B raw log line carries no timestamp
            // prefix.
            if (rawDataLogCheck.Checked)
            {
                OnApiLogMsg(ResourceStrings.Messages.GetString(1800)
                    + Util.BytesToHexString(msg.logBase6bInfo.msgData) + ResourceStrings.Messages.GetString(1626));
            }
        }
    }
}
