/*
 * Background loops that each take an unused state argument and hand results to the UI only through
 * Echo, with an InvokeData pairing a display type and a payload. Most loops block in Monitor.Wait
 * on a shared object and resume when other code pulses it or a timeout passes; a pulse sent while
 * no loop is waiting is not remembered. The counter loop instead wakes about once a second to
 * refresh the gauge values. The file also holds a double-buffered grid that retries failed paints
 * and a routine that sends two device-authentication messages in turn.
 */
using DrataVel.Reader.Api.Protocol.Gx;
using System;
using System.Windows.Forms;
using System.Threading;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Metro;
using DrataVel.Reader.Demo.Entity;
using DrataVel.Reader.Language;


namespace DrataVel.Reader.Demo
{
    using Api.DAL;

    using Config;

    public partial class MainForm : MetroAppForm
    {
        /// <summary>
        /// 计数线程任务
        /// </summary>
        /// <param name="c"></param>
        private void RunCounterLoop(object c)
        {           
            //运行标识
            counterRunning = true;

            //ap处理累加
            while (counterRunning)
            {
                //1秒更新
                Thread.Sleep(999);
                //计数
                Counter.Update(out gaugeValueOne, out gaugeValueTwo, out gaugeValueThree, out gaugeLabel);
                //通知展示
                Echo(new InvokeData(eDisplayType.UpdateGauge, null));
            }
        }

        /// <summary>
        /// 数据显示线程任务
        /// </summary>
        /// <param name="c"></param>
        private void RunDatagridLoop(object c)
        {
            //运行标识
            datagridRunning = true;


            // Loops for the life of the thread; an exception in one pass is swallowed and the next
            // pass starts.
            while (true)
            {
                try
                {
                    // While the eyXcp3bamf field is true the grid is refreshed in two steps, false
                    // then true, about every 500 ms (300 + 200 ms sleeps); while it is false the
                    // thread blocks until datagridSignal is pulsed.
                    if (eyXcp3bamf)
                    {
                        #region 刷新表格
                        Echo(new InvokeData(eDisplayType.UpdateDatagrid, false));
                        Thread.Sleep(300);
                        Echo(new InvokeData(eDisplayType.UpdateDatagrid, true));
                        Thread.Sleep(200);
                        #endregion
                    }
                    else
                    {
                        //挂起，等待通知
                        lock (datagridSignal)
                        {
                            // Monitor.Wait must be called while holding the lock on the same
                            // object; it releases the lock while waiting.
                            Monitor.Wait(datagridSignal);
                        }
                    }
                }
                catch  
                {
                }                
            }
        }

        /// <summary>
        /// 自动停止线程任务
        /// </summary>
        /// <param name="c"></param>
        private void RunStopWatcher(object c)
        {           
            // Each pass waits for a pulse on queueLock, then starts a second wait on logLock that
            // acts as a countdown of selectedIndex milliseconds.
            while (isBusy)
            {
                try
                {
                    lock (queueLock)
                    {
                        Monitor.Wait(queueLock);
                    }

                    //获取停止时间计时器
                    bool isTimeout = true;
                    lock (logLock)
                    {
                        // Wait returns true if logLock is pulsed before the timeout and false if
                        // it expires. Example: with selectedIndex 3000 and no pulse for 3 s the
                        // result is false, and if filterEnableCheck is checked the form is asked
                        // to stop. A value of -1 waits without limit; other negative values throw,
                        // which is caught below.
                        isTimeout = Monitor.Wait(logLock, selectedIndex);
                    }

                    //超时自动停止
                    if (!isTimeout && filterEnableCheck.Checked)
                    {
                        Echo(new InvokeData(eDisplayType.Stop, null));
                    }
                }
                catch 
                {
                    // Pauses after any failure so a repeating exception does not spin the loop.
                    Thread.Sleep(1000);
                }
            }
        }

        /// <summary>
        /// 日志清空线程
        /// </summary>
        /// <param name="c"></param>
        private void RunClearWatcher(object c)
        {
            // Only a timeout while clearCheckBox is checked requests a clear and waits again; a
            // pulse within clearTimeoutMs, an unchecked box or an exception ends the loop.
            while (clearWatcherRunning)
            {
                try
                {
                    //获取超时计数器
                    bool isTimeout = true;
                    lock (clearSignal)
                    {
                        isTimeout = Monitor.Wait(clearSignal, clearTimeoutMs);
                    }

                    //如果有新日志
                    if (isTimeout)
                    {
                        // isTimeout holds the result of Wait, which is true when clearSignal was
                        // pulsed, not when the time ran out.
                        break;
                    }
                    else if (clearCheckBox.Checked)
                    {
                        Echo(new InvokeData(eDisplayType.Clear, null));
                    }
                    else
                    {
                        break;
                    }
                }
                catch
                {
                    break;
                }
            }

            // Cleared on every exit path, including the break in the catch block.
            clearWatcherRunning = false;
        }


        /// <summary>
        /// 声音线程任务
        /// </summary>
        /// <param name="c"></param>
        private void RunBeepLoop(object c)
        {
           while (beepRunning)
            {
                try
                {
                    //获取同步锁
                    lock (beepSignal)
                    {
                        // After a pulse the sound plays only if beepCheckBox is checked, followed
                        // by a 125 ms pause. Pulses arriving during that time are lost, so a burst
                        // of pulses yields fewer beeps.
                        Monitor.Wait(beepSignal);
                    }

                    //是否启用声音
                    if (!beepCheckBox.Checked)
                        continue;

                    PlaySound("7590EBA376A89554", (System.IntPtr)0, 0x020000 | 0x0001);
                    Thread.Sleep(125);
                }
                catch 
                {
                }
            }
        }


        /// <summary>
        /// 显示ApiLog的线程任务
        /// </summary>
        /// <param name="c"></param>
        private void RunLogWriter(object c)
        {
            while (isDirty)
            {
                // Count is read outside the lock; only the dequeue is locked.
                if (logQueue.Count > 0)
                {
                    string strApiLog = "";
                    lock (logQueue)
                    {
                        strApiLog = logQueue.Dequeue();
                    }

                    // Empty or null entries are dropped without being counted.
                    if (!string.IsNullOrEmpty(strApiLog))
                    {
                        // Entries after the first in a batch get a fixed marker and a newline when
                        // the previous text lacks a trailing newline.
                        if (logBufferCount > 0 && !lastError.EndsWith(Environment.NewLine))
                        {
                            lastError = lastError + "0593795692DC0567" + Environment.NewLine;
                        }

                        lastError += strApiLog;
                        logBufferCount++;

                        //触发事件
                        if (logQueue.Count > 0)
                        {
                            // While more entries are queued, a batch is flushed only at 100
                            // entries; otherwise it is sent as soon as the queue empties. Example:
                            // 250 entries queued at once, with none added meanwhile, go out as
                            // batches of 100, 100 and 50.
                            if (logBufferCount >= 100)
                            {
                                string str = lastError + "0517BE350B07AFB80AB2F688ECAE7744";
                                lastError = "";
                                Echo(new InvokeData(eDisplayType.ApiLog, str));
                                logBufferCount = 0;
                                Thread.Sleep(50);
                            }
                        }
                        else
                        {
                            // Each flush appends a trailing marker, resets the buffer and count,
                            // and pauses 50 ms before the next entry is taken.
                            string str = lastError + "0517BE350B07AFB80AB2F688ECAE7744";
                            lastError = "";
                            Echo(new InvokeData(eDisplayType.ApiLog, str));
                            logBufferCount = 0;
                            Thread.Sleep(50);
                        }
                    }
                }
                else
                {
                    // logQueue serves as both the data lock and the signal; this wait ends only
                    // when it is pulsed.
                    lock (logQueue)
                    {
                        //挂起，等待通知
                        Monitor.Wait(logQueue);
                    }
                }
            }
        }



        /// <summary>
        /// 测试线程
        /// </summary>
        /// <param name="c"></param>
        private void SendDeviceAuth(object c)
        {
            // Sends the type 0 message carrying primaryCipher and records that cipher on the
            // connection, then sends the type 1 message carrying pendingMessage. Each send is
            // skipped when clientConn is null.
            MsgTestDeviceAuth msg = new MsgTestDeviceAuth();
            msg.Type = 0;
            msg.Cipher = primaryCipher;

            //认证SN
            if (clientConn != null)
            {
                clientConn.SendSynMsg(msg, 1000);
                clientConn.MInventoryLicense = primaryCipher;
            }

            MsgTestDeviceAuth msg1 = new MsgTestDeviceAuth();
            msg1.Type = 1;
            msg1.Cipher = pendingMessage;

            //认证license
            if (clientConn!=null)
            {
                clientConn.SendSynMsg(msg1, 1000);
            }

        }
    }

    /// <summary>
    /// DoubleBuffered is protected on DataGridView, so a subclass is needed to turn it on.
    /// </summary>
    public class DataGridViewPlus : System.Windows.Forms.DataGridView
    {
        public DataGridViewPlus()
        {
            this.DoubleBuffered = true;
        }

        /// <param name="e"></param>
        protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
        {
            // A paint that throws is swallowed and the control is invalidated, which queues
            // another paint instead of letting the exception escape.
            try
            {
                base.OnPaint(e);
            }
            catch
            {
                this.Invalidate();
            }
        }
    }

    /// <summary>
    /// The payload depends on Type: in this file ApiLog carries a string, UpdateDatagrid a bool,
    /// and the others null.
    /// </summary>
    public class InvokeData
    {
        private eDisplayType _type;
        private object _dataObj;

        public eDisplayType Type
        {
            get { return this._type; }
            set { this._type = value; }
        }

        public object Data
        {
            get { return this._dataObj; }
            set { this._dataObj = value; }
        }

        /// <param name="type"></param>
        /// <param name="data"></param>
        public InvokeData(eDisplayType type, object data)
        {
            this._type = type;
            this._dataObj = data;
        }
    }
}
