/*
 * Manages the form's single reader connection, held in clientConn, through its whole life: opening
 * it, checking it, wiring its events and tearing it down. A connection comes either from
 * ConnectUsbDevice, which opens the first USB HID device found, or from GetClient, which leaves
 * creation to a modal dialog. Both paths then run the same steps in order: query the base version,
 * ask the user to confirm if that query fails, subscribe to the reader's events, then mark the UI
 * online. CloseConn reverses this by unsubscribing before closing, so handlers never stay attached
 * to a dead client, and CheckConnected guards actions that need a live connection.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DrataVel.Reader.Api.DAL;
using DrataVel.Reader.Api.Protocol.Gx;
using DrataVel.Reader.Demo.Frms;
using DrataVel.Reader.Language;

namespace DrataVel.Reader.Demo
{
    public partial class MainFormV4 : DevComponents.DotNetBar.Metro.MetroAppForm
    {
        /// <summary>
        /// Connects to the first USB HID device that GClient reports, and reuses the current
        /// connection if it already has that name. Any exception is swallowed by the empty catch,
        /// so a failed attempt shows no message.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void ConnectUsbDevice()
        {
            try
            {
                // Only hidNames[0] is used, so with several devices present the others are
                // ignored; an empty list does nothing.
                List<string> hidNames = GClient.GetUsbHidList();
                if(hidNames.Count > 0)
                {
                    if (clientConn != null)
                    {
                        if(clientConn.Name.Equals(hidNames[0]))
                        {
                            return; // Device is already connected
                        }
                        else
                        {
                            // A connection to a different device is closed first, which
                            // unsubscribes its handlers and resets the UI before the new open.
                            CloseConn();
                        }
                    }
                    GClient client = new GClient();
                    eConnectionAttemptEventStatusType status;
                    // status receives the connection attempt result but is not read afterwards;
                    // only the returned bool decides whether clientConn is replaced.
                    bool bOpen = client.OpenUsbHid(hidNames[0],IntPtr.Zero,3000,out status);
                    if(bOpen)
                    {
                        this.clientConn = client;
                    }
                    MsgAppGetBaseVersion msgB = new MsgAppGetBaseVersion();
                    // The base-version query is the first check that the reader answers; RtCode 0
                    // is treated as success.
                    clientConn.SendSynMsgRetry(msgB,2000,3);
                    if(msgB.RtCode != 0)
                    {
                        // On a failed version query, the user can keep the connection by answering
                        // OK. Any other answer closes it and returns before Subscribe, so no
                        // handlers are left attached.
                        if(System.Windows.Forms.DialogResult.OK != Confirm(RCL.Val(ResourceStrings.Messages.BmDbNlrLi89(120))))
                        {
                            CloseConn();
                            return;
                        }
                    }
                    else
                    {
                        // Antennas are enabled only when the version query succeeded; a connection
                        // kept after a failed query skips this step.
                        EnableAntennasByCapability((object)null,(EventArgs)null);
                    }
                    // Subscribe must come after clientConn is set and before the UI is marked
                    // online, so reader events raised from then on reach the form.
                    Subscribe();
                    Echo(new InvokeData(eDisplayType.IsOnline, (object)(true)));
                    EnableButton(eReaderState.Connected);
                    ShowTip(RCL.Val(ResourceStrings.Messages.BmDbNlrLi89(168)), 2000);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Mirrors the auto-connect checkbox into the autoConnectEnabled flag on every change.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void OnAutoConnectChanged(object sender, CheckBoxChangeEventArgs e)
        {
            if (autoConnectItem.Checked)
            {
                autoConnectEnabled = true;
            }
            else
            {
                autoConnectEnabled = false;
            }
        }

        /// <summary>
        /// Closing the form closes the connection, which also detaches all reader event handlers.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void OnFormClosed(object sender, EventArgs e)
        {
            CloseConn();
        }

        /// <summary>
        /// Closes any current connection, then lets FrmCreateClient, which is given this form, set
        /// up a new one. After OK the code still checks clientConn, because OK alone does not
        /// ensure a client was created; when it is null, the same tip as a cancel is shown.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void GetClient(eConnectType connType)
        {
            CloseConn();
            FrmCreateClient frm = new FrmCreateClient(this, connType);
            System.Windows.Forms.DialogResult result = frm.ShowDialog();
            if (System.Windows.Forms.DialogResult.OK == result)
            {
                if (clientConn != null)
                {
                    // Same version check, confirmation, antenna, subscribe and UI sequence as
                    // ConnectUsbDevice, so changes to one path usually need the same change in the
                    // other.
                    MsgAppGetBaseVersion msgB = new MsgAppGetBaseVersion();
                    clientConn.SendSynMsgRetry(msgB, 2000, 3);
                    if (msgB.RtCode != 0)
                    {
                        if (System.Windows.Forms.DialogResult.OK != Confirm(RCL.Val(ResourceStrings.Messages.BmDbNlrLi89(120))))
                        {
                            CloseConn();
                            return;
                        }
                    }
                    else
                    {
                        EnableAntennasByCapability((object)null, (EventArgs)null);
                    }
                    Subscribe();
                    Echo(new InvokeData(eDisplayType.IsOnline, (object)(true)));
                    EnableButton(eReaderState.Connected);
                    ShowTip(RCL.Val(ResourceStrings.Messages.BmDbNlrLi89(168)), 2000);
                    return;
                }
                ShowTip(RCL.Val(ResourceStrings.Messages.BmDbNlrLi89(212)), 2000);
                return;
            }
            // Cancel and any other dialog result, such as Abort or None, show the same tip as a
            // failed OK; they are separate branches but have the same effect.
            if (System.Windows.Forms.DialogResult.Cancel == result)
            {
                ShowTip(RCL.Val(ResourceStrings.Messages.BmDbNlrLi89(212)), 2000);
                return;
            }
            ShowTip(RCL.Val(ResourceStrings.Messages.BmDbNlrLi89(212)), 2000);
        }

        /// <summary>
        /// Does nothing when no connection exists, so callers may call it without checking. Events
        /// are cancelled before Close so no handler runs against a closing client. If any step
        /// throws, the remaining steps are skipped and clientConn may stay set.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CloseConn()
        {
            try
            {
                if (clientConn != null)
                {
                    CancelSubscribe();
                    clientConn.Close();
                    // Clearing the field is what later null checks, such as CheckConnected and
                    // ConnectUsbDevice, rely on to mean disconnected.
                    clientConn = null;
                    Echo(new InvokeData(eDisplayType.IsOnline, (object)(false)));
                    EnableButton(eReaderState.Disconnected);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Attaches the form's 27 handlers to the current client. It requires clientConn to be
        /// non-null, and each call adds another copy of every handler, so it runs once per new
        /// connection.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Subscribe()
        {
            clientConn.OnEncapedTagEpcLog += new delegateEncapedTagEpcLog(OnEncapedTagEpcLog);
            clientConn.OnEncapedTagEpcOver += new delegateEncapedTagEpcOver(delegateEncapedTagEpcOver);
            clientConn.OnEncapedTagEpcGroupReport += new delegateEncapedTagEpcGroupReport(OnEncapedTagEpcGroupReport);
            clientConn.OnEncapedAntChange += new delegateEncapedAntChange(delegateEncapedAntChange);
            clientConn.OnEncapedAntStatus += new delegateEncapedAntStatus(delegateEncapedAntStatus);
            clientConn.OnEncapedMcuTemperature += new delegateEncapedMcuTemperature(delegateEncapedMcuTemperature);
            clientConn.OnEncapedNxpEasAlarm += new delegateEncapedNxpEasAlarm(delegateEncapedNxpEasAlarm);
            clientConn.OnEncapedTag6bLog += new delegateEncapedTag6bLog(OnEncapedTag6bLog);
            clientConn.OnEncapedTag6bOver += new delegateEncapedTag6bOver(delegateEncapedTag6bOver);
            clientConn.OnEncapedTagGbLog += new delegateEncapedTagGbLog(OnEncapedTagGbLog);
            clientConn.OnEncapedTagGbOver += new delegateEncapedTagGbOver(delegateEncapedTagGbOver);
            clientConn.OnEncapedTagGbAuth += new delegateEncapedTagGbAuth(OnEncapedTagGbAuth);
            clientConn.OnEncapedTagGJbLog += new delegateEncapedTagGJbLog(OnEncapedTagGJbLog);
            clientConn.OnEncapedTagGJbOver += new delegateEncapedTagGJbOver(delegateEncapedTagGJbOver);
            clientConn.OnEncapedTagTlLog += new delegateEncapedTagTlLog(OnEncapedTagTlLog);
            clientConn.OnEncapedTagTlOver += new delegateEncapedTagTlOver(delegateEncapedTagTlOver);
            clientConn.OnEncapedTag6dLog += new delegateEncapedTag6dLog(OnEncapedTag6dLog);
            clientConn.OnEncapedTag6dOver += new delegateEncapedTag6dOver(delegateEncapedTag6dOver);
            clientConn.OnEncapedGpiStart += new delegateEncapedGpiStart(OnEncapedGpiStart);
            clientConn.OnEncapedGpiOver += new delegateEncapedGpiOver(OnEncapedGpiOver);
            clientConn.OnEncapedGpiAll += new delegateEncapedGpiAll(OnEncapedGpiAll);
            // The TCP disconnect and USB removal handlers let the form react when the link drops
            // without CloseConn being called.
            clientConn.OnTcpDisconnected += new delegateTcpDisconnected(OnTcpDisconnected);
            clientConn.OnUsbHidRemoved += new delegateUsbHidRemoved(OnUsbHidRemoved);
            clientConn.OnEncapedCacheOver += new delegateEncapedCacheOver(OnEncapedCacheOver);
            clientConn.OnEncapedIoKey += new delegateEncapedIoKey(OnEncapedIoKey);
            clientConn.OnEncapedNTransport += new delegateEncapedNTransport(OnEncapedNTransport);
            clientConn.OnEncapedJdChannel += new delegateEncapedJdChannel(OnEncapedJdChannel);
        }

        /// <summary>
        /// Removes the handlers Subscribe added. A new delegate instance works for removal because
        /// delegates compare equal by target and method. This list must match Subscribe entry for
        /// entry, or a handler left out stays attached to the old client.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CancelSubscribe()
        {
            clientConn.OnEncapedTagEpcLog -= new delegateEncapedTagEpcLog(OnEncapedTagEpcLog);
            clientConn.OnEncapedTagEpcOver -= new delegateEncapedTagEpcOver(delegateEncapedTagEpcOver);
            clientConn.OnEncapedTagEpcGroupReport -= new delegateEncapedTagEpcGroupReport(OnEncapedTagEpcGroupReport);
            clientConn.OnEncapedAntChange -= new delegateEncapedAntChange(delegateEncapedAntChange);
            clientConn.OnEncapedAntStatus -= new delegateEncapedAntStatus(delegateEncapedAntStatus);
            clientConn.OnEncapedMcuTemperature -= new delegateEncapedMcuTemperature(delegateEncapedMcuTemperature);
            clientConn.OnEncapedNxpEasAlarm -= new delegateEncapedNxpEasAlarm(delegateEncapedNxpEasAlarm);
            clientConn.OnEncapedTag6bLog -= new delegateEncapedTag6bLog(OnEncapedTag6bLog);
            clientConn.OnEncapedTag6bOver -= new delegateEncapedTag6bOver(delegateEncapedTag6bOver);
            clientConn.OnEncapedTagGbLog -= new delegateEncapedTagGbLog(OnEncapedTagGbLog);
            clientConn.OnEncapedTagGbOver -= new delegateEncapedTagGbOver(delegateEncapedTagGbOver);
            clientConn.OnEncapedTagGbAuth -= new delegateEncapedTagGbAuth(OnEncapedTagGbAuth);
            clientConn.OnEncapedTagGJbLog -= new delegateEncapedTagGJbLog(OnEncapedTagGJbLog);
            clientConn.OnEncapedTagGJbOver -= new delegateEncapedTagGJbOver(delegateEncapedTagGJbOver);
            clientConn.OnEncapedTagTlLog -= new delegateEncapedTagTlLog(OnEncapedTagTlLog);
            clientConn.OnEncapedTagTlOver -= new delegateEncapedTagTlOver(delegateEncapedTagTlOver);
            clientConn.OnEncapedTag6dLog -= new delegateEncapedTag6dLog(OnEncapedTag6dLog);
            clientConn.OnEncapedTag6dOver -= new delegateEncapedTag6dOver(delegateEncapedTag6dOver);
            clientConn.OnEncapedGpiStart -= new delegateEncapedGpiStart(OnEncapedGpiStart);
            clientConn.OnEncapedGpiOver -= new delegateEncapedGpiOver(OnEncapedGpiOver);
            clientConn.OnEncapedGpiAll -= new delegateEncapedGpiAll(OnEncapedGpiAll);
            clientConn.OnTcpDisconnected -= new delegateTcpDisconnected(OnTcpDisconnected);
            clientConn.OnUsbHidRemoved -= new delegateUsbHidRemoved(OnUsbHidRemoved);
            clientConn.OnEncapedCacheOver -= new delegateEncapedCacheOver(OnEncapedCacheOver);
            clientConn.OnEncapedIoKey -= new delegateEncapedIoKey(OnEncapedIoKey);
            clientConn.OnEncapedNTransport -= new delegateEncapedNTransport(OnEncapedNTransport);
            clientConn.OnEncapedJdChannel -= new delegateEncapedJdChannel(OnEncapedJdChannel);
        }

        /// <summary>
        /// Returns whether a client is set and shows a tip when it is not. It only tests the field
        /// and does not query the reader.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool CheckConnected()
        {
            if (clientConn == null)
            {
                ShowTip(RCL.Val(ResourceStrings.Messages.BmDbNlrLi89(256)), 2000);
                return false;
            }
            return true;
        }
    }
}
