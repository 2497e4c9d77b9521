using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;
using DrataVel.Reader.Api.DAL;
using DrataVel.Reader.Api.Global;
using DrataVel.Reader.Api.Protocol.Gx;
using DrataVel.Reader.Language;
using System.Runtime.CompilerServices;
using PerfRuntime;
using ResourceStrings;

namespace DrataVel.Reader.Demo.Frms
{
	public partial class FrmPerformanceGJbRw : FrmBaseDialog
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		static FrmPerformanceGJbRw()
		{
			RuntimeBootstrap.Initialize();
			// The lock objects are created once and shared by every instance of the form.
			roundOverLock = new object();
			tagArrivedLock = new object();
			readLock = new object();
			lastReadTag = null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void RunInventoryTest(object c)
		{
			WriteInventoryDebugMsg(Messages.BmDbNlrLi89(78620));
			invTagCount = 0;
			invRoundsDone = 0;
			Stopwatch stopwatch = new Stopwatch();
			MsgBaseStop stopMsg = new MsgBaseStop();
			// Stop the reader first so every round starts from an idle state. The retry is 2000
			// ms, 2 attempts.
			clientConn.SendSynMsgRetry(stopMsg, 2000, 2);
			while (inventoryRunning && invRoundsDone < invRounds)
			{
				try
				{
					clientConn.SendUnsynMsg(inventoryMsg);
					stopwatch.Start();
					invRoundTime = 0;
					// stopMsg holds the result of the previous stop. The round is only timed when
					// that stop returned 0.
					if (stopMsg.RtCode == 0)
					{
						bool signaled = false;
						object lockObj = roundOverLock;
						bool lockTaken = false;
						try
						{
							Monitor.Enter(lockObj, ref lockTaken);
							// Three wait modes, chosen in order: a fixed wait of invWait ms, an
							// idle-gap wait of invIdle ms, or an unbounded wait for a pulse on
							// roundOverLock.
							if (invWait != 0)
							{
								signaled = Monitor.Wait(roundOverLock, invWait);
							}
							else if (invIdle != 0)
							{
								bool tagArrived;
								// Keep waiting while each wait on tagArrivedLock is signalled within
								// invIdle ms and the invTarget target (0 means no target) is
								// not yet reached. The round then counts as answered even if it
								// ended on an idle gap.
								for (bool keepWaiting = true; keepWaiting && (invTarget == 0 || roundTags.Count < invTarget); keepWaiting = tagArrived)
								{
									lock (tagArrivedLock)
									{
										tagArrived = Monitor.Wait(tagArrivedLock, invIdle);
									}
								}
								signaled = true;
							}
							else
							{
								signaled = Monitor.Wait(roundOverLock);
							}
						}
						finally
                        {
							if (lockTaken)
							{
								Monitor.Exit(lockObj);
							}
						}
						if (!signaled)
						{
							// On timeout the response time is the wait limit, and the stopwatch is
							// reset so nothing is added to the running total below.
							invRoundTime = invWait;
							stopwatch.Reset();
						}
						else
						{
							stopwatch.Stop();
							invRoundTime = stopwatch.ElapsedMilliseconds;
						}
					}
					else
					{
						WriteInventoryDebugMsg(Messages.BmDbNlrLi89(1750) + invRoundsDone + Messages.BmDbNlrLi89(78656) + stopMsg.RtCode + Messages.BmDbNlrLi89(1626));
					}
					// Stopping twice is harmless. On the answered path this adds the measured time
					// to invTotalTime, and on the timeout path it adds 0.
					stopwatch.Stop();
					invTotalTime += stopwatch.ElapsedMilliseconds;
					stopwatch.Reset();
					// This is not reached if an exception is thrown earlier, because the empty
					// catch swallows it. The failed round is then repeated rather than counted.
					invRoundsDone++;
					stopMsg = new MsgBaseStop();
					clientConn.SendSynMsgRetry(stopMsg, 2000, 2);
					// The count is taken after the stop, so tags reported up to the stop are
					// included.
					invTagCount = roundTags.Count;
					if (chkInvCountTarget.Checked && invTagCount >= invTarget)
					{
						invRoundsAtTarget++;
					}
					string statusMsg = Messages.BmDbNlrLi89(75342) + invTagCount + Messages.BmDbNlrLi89(75366) + invRoundTime + Messages.BmDbNlrLi89(75404) + invRoundsDone + Messages.BmDbNlrLi89(1626);
					WriteInventoryDebugMsg(statusMsg);
					FlushInventoryState(null);
					if (showRoundTags)
					{
						LogRoundTags();
					}
					object listLock = roundTagsLock;
					bool listLockTaken = false;
					try
					{
						Monitor.Enter(listLock, ref listLockTaken);
						if (chkInvMissed.Checked)
						{
							// mostTags keeps the largest tag list seen so far. A smaller round
							// logs the difference from it.
							if (roundTags.Count > mostTags.Count)
							{
								mostTags = roundTags;
							}
							if (mostTags.Count > roundTags.Count)
							{
								WriteInventoryDebugMsg(MissedTags(mostTags, roundTags));
							}
						}
						// A new list is assigned instead of clearing the old one, because
						// mostTags may now reference that same list.
						roundTags = new List<string>();
					}
					finally
                    {
						if (listLockTaken)
						{
							Monitor.Exit(listLock);
						}
					}
					WriteInventoryDebugMsg(Messages.BmDbNlrLi89(78718) + invPause + Messages.BmDbNlrLi89(78752));
					object pauseLock = roundOverLock;
					bool pauseLockTaken = false;
					try
					{
						Monitor.Enter(pauseLock, ref pauseLockTaken);
						// The pause waits on roundOverLock, so a pulse on that object ends the pause
						// early.
						Monitor.Wait(roundOverLock, this.invPause);
					}
					finally
                    {
						if (pauseLockTaken)
						{
							Monitor.Exit(pauseLock);
						}
					}
				}
				catch
				{
				}
			}
			// Completion steps run only if the loop ended because the count was reached, not
			// because inventoryRunning was cleared.
			if (inventoryRunning)
			{
				ShowInventoryResult();
				WriteInventoryDebugMsg(Messages.BmDbNlrLi89(78770));
			}
			inventoryThreadLive = false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void RunReadWriteTest(object c)
		{
			// Passes are numbered from 1 to rwPasses inclusive.
			int i = 1;
			string errorMsg;
			while (rwRunning && i <= rwPasses)
			{
				try
				{
					if (chkRwWrite.Checked)
					{
						if (cmbRwArea.SelectedIndex == 0)
						{
							if (WriteEpcBack(out errorMsg))
							{
								rwWritesDone++;
								WriteRwDebugMsg(Messages.BmDbNlrLi89(78808) + i + Messages.BmDbNlrLi89(78832));
							}
							else
							{
								WriteRwDebugMsg(Messages.BmDbNlrLi89(78860) + i + Messages.BmDbNlrLi89(78880) + errorMsg);
							}
						}
						else if (cmbRwArea.SelectedIndex == 1)
						{
							bool writeOk = false;
							if (rwRetries == 0)
							{
								writeOk = WriteUserArea(out errorMsg, rwStart, rwLen, 1);
							}
							else
							{
								writeOk = WriteUserAreaWithRetry(out errorMsg);
							}
							if (writeOk)
							{
								rwWritesDone++;
								WriteRwDebugMsg(Messages.BmDbNlrLi89(78808) + i + Messages.BmDbNlrLi89(78912));
							}
							else
							{
								WriteRwDebugMsg(Messages.BmDbNlrLi89(78860) + i + Messages.BmDbNlrLi89(78950) + errorMsg);
							}
						}
					}
					if (chkRwRead.Checked)
					{
						if (cmbRwArea.SelectedIndex == 0)
						{
							// Clearing ReadUserdata stops the settings from mode 1 carrying over
							// into a mode 0 read.
							readMsg.ReadUserdata = null;
							if (ReadTag(out errorMsg))
							{
								rwReadsDone++;
								WriteRwDebugMsg(Messages.BmDbNlrLi89(78808) + i + Messages.BmDbNlrLi89(78992));
							}
							else
							{
								WriteRwDebugMsg(Messages.BmDbNlrLi89(78860) + i + Messages.BmDbNlrLi89(78992));
							}
						}
						else if (cmbRwArea.SelectedIndex == 1)
						{
							bool readOk = false;
							if (rwRetries == 0)
							{
								readMsg.ReadUserdata = new ParamEpcReadUserdata();
								readMsg.ReadUserdata.Start = rwStart;
								readMsg.ReadUserdata.Len = (byte)rwLen;
								readOk = ReadTag(out errorMsg);
							}
							else
							{
								readOk = ReadUserAreaWithRetry(out errorMsg);
							}
							if (readOk)
							{
								rwReadsDone++;
								WriteRwDebugMsg(Messages.BmDbNlrLi89(78808) + i + Messages.BmDbNlrLi89(78992));
							}
							else
							{
								WriteRwDebugMsg(Messages.BmDbNlrLi89(78860) + i + Messages.BmDbNlrLi89(78992));
							}
						}
					}
					i++;
					FlushRwState(null);
				}
				catch (Exception ex)
				{
					// Any exception ends the whole read/write run, and ShowRwResult still runs.
					WriteRwDebugMsg(Messages.BmDbNlrLi89(79024) + ex.Message);
					break;
				}
			}
			ShowRwResult();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void RunTimeoutTest(object c)
		{
			WriteTimeoutDebugMsg(Messages.BmDbNlrLi89(78620));
			invTagCount = 0;
			invRoundsDone = 0;
			Stopwatch stopwatch = new Stopwatch();
			while (timeoutRunning && toPassesDone < toPasses)
			{
				try
				{
					clientConn.SendUnsynMsg(timeoutMsg);
					stopwatch.Restart();
					toResponseTime = 0;
					bool signaled = false;
					object lockObj = timeoutLock;
					bool lockTaken = false;
					try
					{
						Monitor.Enter(lockObj, ref lockTaken);
						// The wait allows the message's own timeout plus the toMargin margin.
						// For example, 1000 + 500 gives 1500 ms.
						signaled = Monitor.Wait(timeoutLock, (int)((long)toTimeout + toMargin));
					}
					finally
                    {
						if (lockTaken)
						{
							Monitor.Exit(lockObj);
						}
					}
					if (!signaled)
					{
						toResponseTime = toTimeout;
						stopwatch.Reset();
						WriteTimeoutDebugMsg(Messages.BmDbNlrLi89(79058));
					}
					else
					{
						stopwatch.Stop();
						toResponseTime = stopwatch.ElapsedMilliseconds;
						toAnswered++;
						WriteTimeoutDebugMsg(Messages.BmDbNlrLi89(79098));
					}
				}
				catch
				{
				}
				// Unlike the inventory loop, every pass is counted here, even one that threw.
				toPassesDone++;
				FlushTimeoutState(null);
				WriteTimeoutDebugMsg(Messages.BmDbNlrLi89(78718) + toPause + Messages.BmDbNlrLi89(78752));
				object pauseLock = roundOverLock;
				bool pauseLockTaken = false;
				try
				{
					Monitor.Enter(pauseLock, ref pauseLockTaken);
					Monitor.Wait(roundOverLock, toPause);
				}
				finally
                {
					if (pauseLockTaken)
					{
						Monitor.Exit(pauseLock);
					}
				}
			}
			if (timeoutRunning)
			{
				ShowTimeoutResult();
				WriteTimeoutDebugMsg(Messages.BmDbNlrLi89(78770));
			}
			timeoutThreadLive = false;
		}
	}


}
