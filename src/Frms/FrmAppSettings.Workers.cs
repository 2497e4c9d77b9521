/*
 * Runs two background loops for the settings dialog that talk to the reader through clientConn.
 * ScanHotspotsLoop runs a hotspot scan whenever hotspotState is 1, then blocks on signalLock until
 * another thread pulses it. GpiPollLoop polls GPI state about once a second, or sooner when
 * gpiSignal is pulsed, and passes each reply or null to UpdateGpiStateDisplay. Clearing isRunning
 * or isGpiPolling takes effect only at the next loop check.
 */
using System;
using System.Windows.Forms;
using Newtonsoft.Json;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using System.Threading;
using DevComponents.DotNetBar.Metro;

using DrataVel.Reader.Api.DAL;
using DrataVel.Reader.Api.Protocol.Gx;

namespace DrataVel.Reader.Demo.Frms
{
    public partial class FrmAppSettings : FrmBaseDialog
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ScanHotspotsLoop(object c)
        {
            // This is set here rather than by the caller, so a stop request made before this
            // thread starts is overwritten.
            this.isRunning = true;
            while (this.isRunning)
            {
                try
                {
                    if (hotspotState == 1)
                    {
                        // State 2 marks the scan as running. State 3 is written afterwards whether
                        // the scan ends normally or through the catch below.
                        hotspotState = 2;
                        for (uint index = 0; index < 100; ++index)
                        {
                            MsgAppGetWifiHotspotSearch msgGetWiFiHotspot_SEARCH = new MsgAppGetWifiHotspotSearch();
                            msgGetWiFiHotspot_SEARCH.SerialNo = index;
                            this.clientConn.SendSynMsgRetry(msgGetWiFiHotspot_SEARCH, 3000, 3);
                            // A non-zero RtCode, or a reply whose SerialNo has become
                            // uint.MaxValue, ends the scan early. Rows that were already added
                            // stay in place.
                            if (msgGetWiFiHotspot_SEARCH.RtCode != 0 || msgGetWiFiHotspot_SEARCH.SerialNo == uint.MaxValue)
                                break;
                            if (!string.IsNullOrEmpty(msgGetWiFiHotspot_SEARCH.HotsportData))
                            {
                                // Malformed JSON throws here and aborts the whole scan through the
                                // catch, while a null result is only skipped.
                                DrataVel.Reader.Demo.Entity.WifiHotspotInfo hotspotInfo = 
                                    JsonConvert.DeserializeObject<DrataVel.Reader.Demo.Entity.WifiHotspotInfo>(msgGetWiFiHotspot_SEARCH.HotsportData);
                                if (hotspotInfo != null)
                                    this.AddHotspotRow(hotspotInfo);
                            }
                        }
                        hotspotState = 3;
                    }
                    lock (signalLock)
                    {
                        // This waits with no timeout, so both a new scan and a stop request need a
                        // Monitor.Pulse on signalLock before they take effect.
                        Monitor.Wait(signalLock);
                    }
                }
                catch (Exception)
                {
                    this.hotspotState = 3;
                }
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void GpiPollLoop(object t)
        {
            while (isGpiPolling)
            {
                try
                {
                    lock (gpiSignal)
                    {
                        // The wait lasts at most 1000 ms, and a pulse on gpiSignal forces an
                        // immediate poll.
                        Monitor.Wait(gpiSignal, 1000);
                    }
                    // The flag is checked again after the wait, so a stop requested during the
                    // wait sends no further message.
                    if (!isGpiPolling) break;
                    if (clientConn == null) break;
                    MsgAppGetGpiState msgAppGetGpiState1 = new MsgAppGetGpiState();
                    if (clientConn == null)
                    {
                        if (mainForm != null && mainForm.clientConn != null)
                        {
                            clientConn = mainForm.clientConn;
                        }
                        UpdateGpiStateDisplay(null);
                        continue;
                    }                    
                    clientConn.SendSynMsg(msgAppGetGpiState1);
                    if (msgAppGetGpiState1.RtCode == 0)
                    {
                        this.UpdateGpiStateDisplay(msgAppGetGpiState1);
                    }
                    else
                    {
                        this.UpdateGpiStateDisplay(null);
                    }                    
                }
                catch
                {
                    // After any failure the connection is re-read from mainForm and the display is
                    // cleared. The one-second sleep keeps a lasting error from spinning the loop.
                    if (mainForm != null && mainForm.clientConn != null)
                    {
                        clientConn = mainForm.clientConn;
                    }
                    UpdateGpiStateDisplay(null);
                    Thread.Sleep(1000);
                }
            }            
        }
    }
}
