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
			RuntimeBootstrap.q1aAvcCzV0Uy4();
			// The lock objects are created once and shared by every instance of the form.
			F8I0i0dyjr = new object();
			w8G0V9P40Q = new object();
			yC90To3Xxm = new object();
			wKn0fdi38l = null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void RunInventoryTest(object c)
		{
			WriteInventoryDebugMsg(Messages.BmDbNlrLi89(78620));
			vql0AJ1ye2 = 0;
			fnF0WcQChk = 0;
			Stopwatch stopwatch = new Stopwatch();
			MsgBaseStop stopMsg = new MsgBaseStop();
			// Stop the reader first so every round starts from an idle state. The retry is 2000
			// ms, 2 attempts.
			jmI02Nh5at.SendSynMsgRetry(stopMsg, 2000, 2);
			while (Kov0DVP8qc && fnF0WcQChk < O2P0Bew5di)
			{
				try
				{
					jmI02Nh5at.SendUnsynMsg(TQa0o12rmW);
					stopwatch.Start();
					Wf60wuUSUV = 0;
					// stopMsg holds the result of the previous stop. The round is only timed when
					// that stop returned 0.
					if (stopMsg.RtCode == 0)
					{
						bool signaled = false;
						object lockObj = F8I0i0dyjr;
						bool lockTaken = false;
						try
						{
							Monitor.Enter(lockObj, ref lockTaken);
							// Three wait modes, chosen in order: a fixed wait of lxv0Gc41Yq ms, an
							// idle-gap wait of WRI0ksx8UZ ms, or an unbounded wait for a pulse on
							// F8I0i0dyjr.
							if (lxv0Gc41Yq != 0)
							{
								signaled = Monitor.Wait(F8I0i0dyjr, lxv0Gc41Yq);
							}
							else if (WRI0ksx8UZ != 0)
							{
								bool tagArrived;
								// Keep waiting while each wait on w8G0V9P40Q is signalled within
								// WRI0ksx8UZ ms and the uw40Jx1xmL target (0 means no target) is
								// not yet reached. The round then counts as answered even if it
								// ended on an idle gap.
								for (bool keepWaiting = true; keepWaiting && (uw40Jx1xmL == 0 || I6t0sBtDUK.Count < uw40Jx1xmL); keepWaiting = tagArrived)
								{
									lock (w8G0V9P40Q)
									{
										tagArrived = Monitor.Wait(w8G0V9P40Q, WRI0ksx8UZ);
									}
								}
								signaled = true;
							}
							else
							{
								signaled = Monitor.Wait(F8I0i0dyjr);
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
							Wf60wuUSUV = lxv0Gc41Yq;
							stopwatch.Reset();
						}
						else
						{
							stopwatch.Stop();
							Wf60wuUSUV = stopwatch.ElapsedMilliseconds;
						}
					}
					else
					{
						WriteInventoryDebugMsg(Messages.BmDbNlrLi89(1750) + fnF0WcQChk + Messages.BmDbNlrLi89(78656) + stopMsg.RtCode + Messages.BmDbNlrLi89(1626));
					}
					// Stopping twice is harmless. On the answered path this adds the measured time
					// to TKa0aTf6IV, and on the timeout path it adds 0.
					stopwatch.Stop();
					TKa0aTf6IV += stopwatch.ElapsedMilliseconds;
					stopwatch.Reset();
					// This is not reached if an exception is thrown earlier, because the empty
					// catch swallows it. The failed round is then repeated rather than counted.
					fnF0WcQChk++;
					stopMsg = new MsgBaseStop();
					jmI02Nh5at.SendSynMsgRetry(stopMsg, 2000, 2);
					// The count is taken after the stop, so tags reported up to the stop are
					// included.
					vql0AJ1ye2 = I6t0sBtDUK.Count;
					if (of5WfId4nY.Checked && vql0AJ1ye2 >= uw40Jx1xmL)
					{
						cFs0xXiL9s++;
					}
					string statusMsg = Messages.BmDbNlrLi89(75342) + vql0AJ1ye2 + Messages.BmDbNlrLi89(75366) + Wf60wuUSUV + Messages.BmDbNlrLi89(75404) + fnF0WcQChk + Messages.BmDbNlrLi89(1626);
					WriteInventoryDebugMsg(statusMsg);
					FlushInventoryState(null);
					if (UyV00HHOpC)
					{
						Xox0nOcNp9();
					}
					object listLock = K6c0pdZUvA;
					bool listLockTaken = false;
					try
					{
						Monitor.Enter(listLock, ref listLockTaken);
						if (P55r2Z3lCu.Checked)
						{
							// n6F08YoCEh keeps the largest tag list seen so far. A smaller round
							// logs the difference from it.
							if (I6t0sBtDUK.Count > n6F08YoCEh.Count)
							{
								n6F08YoCEh = I6t0sBtDUK;
							}
							if (n6F08YoCEh.Count > I6t0sBtDUK.Count)
							{
								WriteInventoryDebugMsg(tXi0PBvYcH(n6F08YoCEh, I6t0sBtDUK));
							}
						}
						// A new list is assigned instead of clearing the old one, because
						// n6F08YoCEh may now reference that same list.
						I6t0sBtDUK = new List<string>();
					}
					finally
                    {
						if (listLockTaken)
						{
							Monitor.Exit(listLock);
						}
					}
					WriteInventoryDebugMsg(Messages.BmDbNlrLi89(78718) + pAp0KJOsD1 + Messages.BmDbNlrLi89(78752));
					object pauseLock = F8I0i0dyjr;
					bool pauseLockTaken = false;
					try
					{
						Monitor.Enter(pauseLock, ref pauseLockTaken);
						// The pause waits on F8I0i0dyjr, so a pulse on that object ends the pause
						// early.
						Monitor.Wait(F8I0i0dyjr, this.pAp0KJOsD1);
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
			// because Kov0DVP8qc was cleared.
			if (Kov0DVP8qc)
			{
				uPB0dUjl2X();
				WriteInventoryDebugMsg(Messages.BmDbNlrLi89(78770));
			}
			QLg0rgY9gc = false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void RunReadWriteTest(object c)
		{
			// Passes are numbered from 1 to oBn075ayqn inclusive.
			int i = 1;
			string errorMsg;
			while (eadWbKrr20 && i <= oBn075ayqn)
			{
				try
				{
					if (c4aWiFsi7q.Checked)
					{
						if (s62Wp8WqHg.SelectedIndex == 0)
						{
							if (TMV0CtRZqD(out errorMsg))
							{
								tPc0QcgxJi++;
								WriteRwDebugMsg(Messages.BmDbNlrLi89(78808) + i + Messages.BmDbNlrLi89(78832));
							}
							else
							{
								WriteRwDebugMsg(Messages.BmDbNlrLi89(78860) + i + Messages.BmDbNlrLi89(78880) + errorMsg);
							}
						}
						else if (s62Wp8WqHg.SelectedIndex == 1)
						{
							bool writeOk = false;
							if (lLO0txNKj5 == 0)
							{
								writeOk = lVQ0yYJ4uu(out errorMsg, SOC0uVa33k, JgI064IE2Q, 1);
							}
							else
							{
								writeOk = OOu0m3r7cu(out errorMsg);
							}
							if (writeOk)
							{
								tPc0QcgxJi++;
								WriteRwDebugMsg(Messages.BmDbNlrLi89(78808) + i + Messages.BmDbNlrLi89(78912));
							}
							else
							{
								WriteRwDebugMsg(Messages.BmDbNlrLi89(78860) + i + Messages.BmDbNlrLi89(78950) + errorMsg);
							}
						}
					}
					if (EDxWx7nq4S.Checked)
					{
						if (s62Wp8WqHg.SelectedIndex == 0)
						{
							// Clearing ReadUserdata stops the settings from mode 1 carrying over
							// into a mode 0 read.
							DyH0HZcVjk.ReadUserdata = null;
							if (pYM09Nqel8(out errorMsg))
							{
								xan0ZMuM8l++;
								WriteRwDebugMsg(Messages.BmDbNlrLi89(78808) + i + Messages.BmDbNlrLi89(78992));
							}
							else
							{
								WriteRwDebugMsg(Messages.BmDbNlrLi89(78860) + i + Messages.BmDbNlrLi89(78992));
							}
						}
						else if (s62Wp8WqHg.SelectedIndex == 1)
						{
							bool readOk = false;
							if (lLO0txNKj5 == 0)
							{
								DyH0HZcVjk.ReadUserdata = new ParamEpcReadUserdata();
								DyH0HZcVjk.ReadUserdata.Start = SOC0uVa33k;
								DyH0HZcVjk.ReadUserdata.Len = (byte)JgI064IE2Q;
								readOk = pYM09Nqel8(out errorMsg);
							}
							else
							{
								readOk = wWu0UmV4At(out errorMsg);
							}
							if (readOk)
							{
								xan0ZMuM8l++;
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
					// Any exception ends the whole read/write run, and OVr03CiDbZ still runs.
					WriteRwDebugMsg(Messages.BmDbNlrLi89(79024) + ex.Message);
					break;
				}
			}
			OVr03CiDbZ();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void RunTimeoutTest(object c)
		{
			WriteTimeoutDebugMsg(Messages.BmDbNlrLi89(78620));
			vql0AJ1ye2 = 0;
			fnF0WcQChk = 0;
			Stopwatch stopwatch = new Stopwatch();
			while (Fc4WL7nvAF && WYXWPAFayL < yWYWRpWWka)
			{
				try
				{
					jmI02Nh5at.SendUnsynMsg(YcMWnLe8F0);
					stopwatch.Restart();
					TbaWqEYN6R = 0;
					bool signaled = false;
					object lockObj = xXrWhBJUon;
					bool lockTaken = false;
					try
					{
						Monitor.Enter(lockObj, ref lockTaken);
						// The wait allows the message's own timeout plus the wIsWN1VBVb margin.
						// For example, 1000 + 500 gives 1500 ms.
						signaled = Monitor.Wait(xXrWhBJUon, (int)((long)toTimeout + wIsWN1VBVb));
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
						TbaWqEYN6R = toTimeout;
						stopwatch.Reset();
						WriteTimeoutDebugMsg(Messages.BmDbNlrLi89(79058));
					}
					else
					{
						stopwatch.Stop();
						TbaWqEYN6R = stopwatch.ElapsedMilliseconds;
						XV6Wdtq25K++;
						WriteTimeoutDebugMsg(Messages.BmDbNlrLi89(79098));
					}
				}
				catch
				{
				}
				// Unlike the inventory loop, every pass is counted here, even one that threw.
				WYXWPAFayL++;
				FlushTimeoutState(null);
				WriteTimeoutDebugMsg(Messages.BmDbNlrLi89(78718) + kcpW3p0ibl + Messages.BmDbNlrLi89(78752));
				object pauseLock = F8I0i0dyjr;
				bool pauseLockTaken = false;
				try
				{
					Monitor.Enter(pauseLock, ref pauseLockTaken);
					Monitor.Wait(F8I0i0dyjr, kcpW3p0ibl);
				}
				finally
                {
					if (pauseLockTaken)
					{
						Monitor.Exit(pauseLock);
					}
				}
			}
			if (Fc4WL7nvAF)
			{
				Rpo0SL4SWp();
				WriteTimeoutDebugMsg(Messages.BmDbNlrLi89(78770));
			}
			MgIW5VhiEh = false;
		}
	}


}
