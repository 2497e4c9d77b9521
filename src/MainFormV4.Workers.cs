/*
 * Background loops for the main form, each blocking on a lock object or sleeping and then handing
 * an InvokeData to Echo that names the display action: gauge update, grid blink, stop, clear or
 * API log text. Most loops run while their running flag is set. The blocked ones wake only when
 * another thread pulses the same object: blinkLock, stopSignal, clearSignal, soundSignal, logLock
 * or pendingMessages. The file also holds a grid that absorbs paint errors and the InvokeData
 * message type.
 */
using System;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar.Metro;
using DrataVel.Reader.Api.DAL;
using DrataVel.Reader.Api.Enum;
using DrataVel.Reader.Api.Protocol.Gx;
using DrataVel.Reader.Demo.Config;
using DrataVel.Reader.Demo.Entity;
using DrataVel.Reader.Demo.Frms;
using DrataVel.Reader.Demo.Helper;
using DrataVel.Reader.Language;

namespace DrataVel.Reader.Demo
{
	public partial class MainFormV4 : MetroAppForm
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		static MainFormV4()
		{
			NO_SUPPORT = RCL.Val("暂不支持该协议");
		}

		/// <summary>
		/// About once a second, copies the four values from Counter.Update into the form's fields
		/// before asking for a gauge refresh. Clearing counterRunning ends the loop after the
		/// current sleep.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void RunCounterLoop(object c)
		{
			counterRunning = true;
			while (counterRunning)
			{
				Thread.Sleep(999);
				Counter.Update(out uniqueTagCount, out totalReadCount, out errorCount, out counterStatus);
				Echo(new InvokeData(eDisplayType.UpdateGauge, null));
			}
		}

		/// <summary>
		/// While blinkEnabled is set, sends a false then true UpdateDatagrid pair every 500 ms (300
		/// + 200). Otherwise it blocks on blinkLock, so enabling the blink also needs a Pulse on
		/// blinkLock. The loop never exits and swallows all exceptions.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void RunBlinkLoop(object c)
		{
			blinkLoopRunning = true;
			while (true)
			{
				try
				{
					if (blinkEnabled)
					{
						Echo(new InvokeData(eDisplayType.UpdateDatagrid, false));
						Thread.Sleep(300);
						Echo(new InvokeData(eDisplayType.UpdateDatagrid, true));
						Thread.Sleep(200);
					}
					else
					{
						object _lock = blinkLock;
						lock (_lock)
						{
							Monitor.Wait(blinkLock);
						}
					}
				}
				catch
				{
				}
			}
		}

		/// <summary>
		/// First waits, with no time limit, for a pulse on stopSignal, then waits up to waitTimeout
		/// for a pulse on stopTimeoutSignal. A Stop is sent only when that second wait times out
		/// and the box is checked. An exception pauses the loop for one second.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void RunWaitLoop(object c)
		{
			while (waitLoopRunning)
			{
				try
				{
					bool signaled = true;
					object _lock = stopSignal;
					lock (_lock)
					{
						Monitor.Wait(stopSignal);
						signaled = true;
					}
					_lock = stopTimeoutSignal;
					lock (_lock)
					{
						signaled = Monitor.Wait(stopTimeoutSignal, waitTimeout);
					}
					if (!signaled && stopOnTimeoutCheck.Checked)
					{
						Echo(new InvokeData(eDisplayType.Stop, null));
					}
				}
				catch
				{
					Thread.Sleep(1000);
				}
			}
		}

		/// <summary>
		/// Sends Clear once every clearTimeout while the box stays checked. A pulse on clearSignal,
		/// an unchecked box or an exception ends the loop, and clearLoopRunning then reads false.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void RunClearLoop(object c)
		{
			while (clearLoopRunning)
			{
				try
				{
					bool signaled = true;
					object _lock = clearSignal;
					lock (_lock)
					{
						signaled = Monitor.Wait(clearSignal, clearTimeout);
					}
					if (signaled)
					{
						break;
					}
					if (clearCheck.Checked)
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
			clearLoopRunning = false;
		}

		/// <summary>
		/// Beeps once per pulse of soundSignal. A Pulse with no waiter has no effect, so pulses
		/// that arrive during a beep or the pause are lost.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void RunSoundLoop(object c)
		{
			while (soundLoopRunning)
			{
				try
				{
					object _lock = soundSignal;
					lock (_lock)
					{
						Monitor.Wait(soundSignal);
					}
					if (soundCheck.Checked)
					{
						// The system exclamation sound plays without blocking (also where winmm's
						// PlaySound is missing). The 120 ms sleep spaces successive beeps.
						System.Media.SystemSounds.Exclamation.Play();
						Thread.Sleep(120);
					}
				}
				catch
				{
				}
			}
		}

		/// <summary>
		/// Dequeues and writes one line at a time while holding logLock. It waits on logLock when
		/// logging is off or the queue is empty, so producers must pulse logLock.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void RunLogLoop(object c)
		{
			while (logLoopRunning)
			{
				lock (logLock)
				{
					if (!logCheck.Checked)
					{
						Monitor.Wait(logLock);
						continue;
					}
					if (queueLog.Count > 0)
					{
						string log = queueLog.Dequeue();
						if (logWriter != null)
						{
							logWriter.Echo_SimLog(log);
						}
					}
					else
						Monitor.Wait(logLock);
				}
			}
			CloseRunSession();
		}

		/// <summary>
		/// Batches messages and flushes when the queue empties or after 100 entries, then pauses 50
		/// ms. Example: with "a" and "b" queued, Echo receives "a\r\n\r\nb\r\n". Null or empty
		/// entries are dropped and not counted.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void RunApiLogLoop(object c)
		{
			while (apiLogRunning)
			{
				if (pendingMessages.Count > 0)
				{
					string logAll = "";
					object obj = pendingMessages;
					lock (obj)
					{
						logAll = pendingMessages.Dequeue();
					}
					if (!string.IsNullOrEmpty(logAll))
					{
						if (apiLogCount > 0 && !apiLogBuffer.EndsWith(Environment.NewLine))
						{
							apiLogBuffer = apiLogBuffer + "\r\n" + Environment.NewLine;
						}
						apiLogBuffer += logAll;
						apiLogCount++;
						if (pendingMessages.Count <= 0)
						{
							string log = apiLogBuffer + "\r\n";
							apiLogBuffer = "";
							Echo(new InvokeData(eDisplayType.ApiLog, log));
							apiLogCount = 0;
							Thread.Sleep(50);
						}
						else
						{
							if (apiLogCount >= 100)
							{
								string str = apiLogBuffer + "\r\n";
								apiLogBuffer = "";
								Echo(new InvokeData(eDisplayType.ApiLog, str));
								apiLogCount = 0;
								Thread.Sleep(50);
							}
						}
					}
				}
				else
				{
					object obj = pendingMessages;
					lock (obj)
					{
						Monitor.Wait(pendingMessages);
					}
				}
			}
		}

		/// <summary>
		/// Sends a type 0 message carrying LicenseKey, then a type 1 message carrying
		/// SecondaryCipher, each only if clientConn is set.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void FlashHeart(object c)
		{
			MsgTestDeviceAuth msg = new MsgTestDeviceAuth();
			msg.Type = 0;
			msg.Cipher = LicenseKey;
			if (clientConn != null)
			{
				clientConn.SendSynMsg(msg, 1000);
				clientConn.MInventoryLicense = LicenseKey;
			}
			MsgTestDeviceAuth secondMsg = new MsgTestDeviceAuth();
			secondMsg.Type = 1;
			secondMsg.Cipher = SecondaryCipher;
			if (clientConn != null)
			{
				clientConn.SendSynMsg(secondMsg, 1000);
			}
		}
	}

	/// <summary>
	/// Double-buffered grid. A paint exception is swallowed and Invalidate schedules another paint.
	/// </summary>
	public class DataGridViewPlus : DataGridView
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public DataGridViewPlus()
		{
			base.DoubleBuffered = true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void OnPaint(PaintEventArgs e)
		{
			try
			{
				base.OnPaint(e);
			}
			catch
			{
				Invalidate();
			}
		}
	}

	/// <summary>
	/// Payloads in use here are null, a bool for UpdateDatagrid and a string for ApiLog.
	/// </summary>
	public class InvokeData
	{
		private eDisplayType type_;

		private object data_;

		public eDisplayType Type
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return type_;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				type_ = value;
			}
		}

		public object Data
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return data_;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				data_ = value;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public InvokeData(eDisplayType type, object data)
		{
			type_ = type;
			data_ = data;
		}
	}
}
