/*
 * Attaches this form's handlers to the events of `clientConn` and detaches them again, and guards
 * reader operations by checking that a connection object exists. `Subscribe` and `CancelSubscribe`
 * must be called as a pair on the same `clientConn`. Each event gets one handler per `Subscribe`
 * call, so calling it twice makes every handler run twice until `CancelSubscribe` is also called
 * twice.
 */
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Metro;
using DrataVel.Reader.Api.DAL;
using DrataVel.Reader.Language;

namespace DrataVel.Reader.Demo
{
    public partial class MainForm : MetroAppForm
    {
        /// <summary>
        /// Both this method and `CancelSubscribe` dereference `clientConn` without a null check, so
        /// a connection must be assigned before either is called.
        /// </summary>
        public void Subscribe()
        {
            clientConn.OnEncapedTagEpcLog += OnEncapedTagEpcLog;
            // Handlers named `delegate...` are stored delegate fields rather than method groups;
            // if one of these fields is reassigned between subscribe and unsubscribe, the matching
            // `-=` removes nothing and the old handler keeps firing.
            clientConn.OnEncapedTagEpcOver += delegateEncapedTagEpcOver;
            clientConn.OnEncapedTagEpcGroupReport += OnEncapedTagEpcGroupReport;
            clientConn.OnEncapedAntChange += delegateEncapedAntChange;
            clientConn.OnEncapedAntStatus += delegateEncapedAntStatus;
            clientConn.OnEncapedMcuTemperature += delegateEncapedMcuTemperature;
            clientConn.OnEncapedNxpEasAlarm += delegateEncapedNxpEasAlarm;
            clientConn.OnEncapedTag6bLog += OnEncapedTag6bLog;
            clientConn.OnEncapedTag6bOver += delegateEncapedTag6bOver;
            clientConn.OnEncapedTagGbLog += OnEncapedTagGbLog;
            clientConn.OnEncapedTagGbOver += delegateEncapedTagGbOver;
            clientConn.OnEncapedTagGbAuth += OnEncapedTagGbAuth;
            clientConn.OnEncapedTagGJbLog += OnEncapedTagGJbLog;
            clientConn.OnEncapedTagGJbOver += delegateEncapedTagGJbOver;
            clientConn.OnEncapedTagTlLog += OnEncapedTagTlLog;
            clientConn.OnEncapedTagTlOver += delegateEncapedTagTlOver;
            clientConn.OnEncapedTag6dLog += OnEncapedTag6dLog;
            clientConn.OnEncapedTag6dOver += delegateEncapedTag6dOver;
            clientConn.OnEncapedGpiStart += OnEncapedGpiStart;
            clientConn.OnEncapedGpiOver += OnEncapedGpiOver;
            clientConn.OnEncapedGpiAll += OnEncapedGpiAll;
            // Disconnect and device-removal events are wired here together with the tag events, so
            // they reach the form only while it is subscribed.
            clientConn.OnTcpDisconnected += OnTcpDisconnected;
            clientConn.OnUsbHidRemoved += OnUsbHidRemoved;
            clientConn.OnEncapedCacheOver += OnEncapedCacheOver;
            clientConn.OnEncapedIoKey += OnEncapedIoKey;
            clientConn.OnEncapedNTransport += OnEncapedNTransport;
            clientConn.OnEncapedJdChannel += OnEncapedJdChannel;
        }

        /// <summary>
        /// Removes handlers in the same event set as `Subscribe`; a handler never added is ignored
        /// by `-=`, so calling this without a prior `Subscribe` does not throw as long as
        /// `clientConn` is non-null.
        /// </summary>
        public void CancelSubscribe()
        {
            clientConn.OnEncapedTagEpcLog -= OnEncapedTagEpcLog;
            clientConn.OnEncapedTagEpcOver -= delegateEncapedTagEpcOver;
            clientConn.OnEncapedTagEpcGroupReport -= OnEncapedTagEpcGroupReport;
            clientConn.OnEncapedAntChange -= delegateEncapedAntChange;

            clientConn.OnEncapedAntStatus -= delegateEncapedAntStatus;
            clientConn.OnEncapedMcuTemperature -= delegateEncapedMcuTemperature;
            clientConn.OnEncapedNxpEasAlarm -= delegateEncapedNxpEasAlarm;
            clientConn.OnEncapedTag6bLog -= OnEncapedTag6bLog;
            clientConn.OnEncapedTag6bOver -= delegateEncapedTag6bOver;
            clientConn.OnEncapedTagGbLog -= OnEncapedTagGbLog;
            clientConn.OnEncapedTagGbOver -= delegateEncapedTagGbOver;
            clientConn.OnEncapedTagGbAuth -= OnEncapedTagGbAuth;
            clientConn.OnEncapedTagGJbLog -= OnEncapedTagGJbLog;
            clientConn.OnEncapedTagGJbOver -= delegateEncapedTagGJbOver;
            clientConn.OnEncapedTagTlLog -= OnEncapedTagTlLog;
            clientConn.OnEncapedTagTlOver -= delegateEncapedTagTlOver;
            clientConn.OnEncapedTag6dLog -= OnEncapedTag6dLog;
            clientConn.OnEncapedTag6dOver -= delegateEncapedTag6dOver;
            clientConn.OnEncapedGpiStart -= OnEncapedGpiStart;
            clientConn.OnEncapedGpiOver -= OnEncapedGpiOver;
            clientConn.OnEncapedGpiAll -= OnEncapedGpiAll;
            clientConn.OnTcpDisconnected -= OnTcpDisconnected;
            clientConn.OnUsbHidRemoved -= OnUsbHidRemoved;
            clientConn.OnEncapedCacheOver -= OnEncapedCacheOver;
            clientConn.OnEncapedIoKey -= OnEncapedIoKey;
            clientConn.OnEncapedNTransport -= OnEncapedNTransport;
            clientConn.OnEncapedJdChannel -= OnEncapedJdChannel;
        }

        /// <summary>
        /// Callers use this as a gate before touching the reader: a null `clientConn` yields false
        /// after showing a localized tip, and any non-null object yields true without testing the
        /// link itself.
        /// </summary>
        public bool CheckConnected()
        {
            if (null == clientConn)
            {
                ShowTip(RCL.Val(ResourceStrings.Lookup.B31xGN2Rb4x(238)), 2000);
                return false;
            }
            return true;
        }
    }
}
