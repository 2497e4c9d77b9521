/*
 * Handles settings-dialog events that read and write device options over clientConn: a middleware
 * endpoint, fork and DW channel-guard settings, a Cykeo TCP PLC timeout, antenna LED and CCB guard
 * switches, an HTTP upgrade URL, Jszy timing values, Readiot locks and Szsz settings with a timed
 * reboot. Each event handler builds a new message object from control values, passes it to
 * clientConn.SendSynMsg, then reads RtCode and any reply fields back from that same object. RtCode
 * 0 counts as success, and every tip stays for 2000 ms. Combo SelectedIndex values are sent and
 * received as raw protocol numbers, so each combo's item order fixes the value it stands for. Each
 * event handler's catch discards any exception, so a parse error or bad index ends it without a
 * tip. FillTimeCombos has to fill the reboot combos before LoadSzszOnOff can select items in them.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using DrataVel.Reader.Api.Protocol.Gx;

namespace DrataVel.Reader.Demo.Frms
{
    public partial class FrmAppSettings : FrmBaseDialog
    {
        #region 数仓中间层
        /// <summary>
        /// Writes the middleware settings to the device. RwType 1 selects writing on this message
        /// type. Unlike most save handlers here, invalid input shows a warning tip rather than
        /// returning silently.
        /// </summary>
        void SetMiddlewareConfig(object c, EventArgs e)
        {
            try
            {
                if (clientConn != null)
                {
                    // The URL check trims the text, so a URL made only of spaces is rejected.
                    // Username, password and custom id may be empty.
                    if (middlewareOnOffCombo.SelectedIndex < 0 || middlewareTypeCombo.SelectedIndex < 0
                        || string.IsNullOrEmpty(middlewareUrlBox.Text.Trim()))
                    {
                        ShowTip(ResManager.GetString("text.warning.tips.param.invalid"), 2000);
                        return;
                    }
                    MsgAppMiddlewareOnOff m_cSend = new MsgAppMiddlewareOnOff();
                    m_cSend.RwType = 1; //写
                    // Combo indices go out unchanged as bytes, so the first item in each combo
                    // sends 0.
                    m_cSend.OnOff = (byte)(middlewareOnOffCombo.SelectedIndex);
                    m_cSend.Type = (byte)(middlewareTypeCombo.SelectedIndex);
                    // The URL is sent as typed, without the Trim used by the check above, so any
                    // surrounding spaces are kept.
                    m_cSend.Url = middlewareUrlBox.Text;
                    m_cSend.Username = middlewareUsernameBox.Text;
                    m_cSend.Password = middlewarePasswordBox.Text;
                    m_cSend.CustomId = middlewareCustomIdBox.Text;
                    clientConn.SendSynMsg(m_cSend);

                    // SendSynMsg has returned by this point, so RtCode and RtMsg hold the device's
                    // answer stored on the request object.
                    if (m_cSend.RtCode == 0)
                    {
                        ShowTip(FrmBaseDialog.SET_SUCCESS, 2000);
                    }
                    else
                    {
                        ShowTip(m_cSend.RtMsg, 2000);
                    }
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Reads the fork identifiers and MQTT link from the device and fills the text boxes. The
        /// boxes are only overwritten when RtCode is 0. On failure the device's RtMsg is shown and
        /// the old values stay.
        /// </summary>
        void LoadSfFork(object c, EventArgs e)
        {
            try
            {
                if (clientConn != null)
                {
                    MsgAppGetSfFork m_cSend = new MsgAppGetSfFork();
                    clientConn.SendSynMsg(m_cSend);
                    if (m_cSend.RtCode == 0)
                    {
                        buildingIdBox.Text = m_cSend.BuildingId;
                        forkIdBox.Text = m_cSend.ForkId;
                        productIdBox.Text = m_cSend.ProductId.ToString() ?? "";
                        productKeyBox.Text = m_cSend.ProductKey;
                        productPwdBox.Text = m_cSend.ProductPwd;
                        deviceImeiBox.Text = m_cSend.DeviceImei;
                        devicePwdBox.Text = m_cSend.DevicePwd;
                        mqttServerLinkBox.Text = m_cSend.MqttServerLink;
                        ShowTip(FrmBaseDialog.GET_SUCCESS, 2000);
                    }
                    else
                    {
                        ShowTip(m_cSend.RtMsg, 2000);
                    }
                }
            }
            catch { }
        }
        /// <summary>
        /// Writes the fork settings back to the device. All eight boxes must be non-empty, or the
        /// handler returns with no tip and sends nothing.
        /// </summary>
        void SaveSfFork(object c, EventArgs e)
        {
            try
            {
                // IsNullOrEmpty is checked on untrimmed text, so a box holding only spaces passes
                // here and is then sent as an empty string after Trim.
                if (string.IsNullOrEmpty(buildingIdBox.Text) || string.IsNullOrEmpty(forkIdBox.Text) || string.IsNullOrEmpty(productIdBox.Text)
                    || string.IsNullOrEmpty(productKeyBox.Text) || string.IsNullOrEmpty(productPwdBox.Text)
                    || string.IsNullOrEmpty(deviceImeiBox.Text) || string.IsNullOrEmpty(devicePwdBox.Text) || string.IsNullOrEmpty(mqttServerLinkBox.Text))
                {
                    return;
                }
                if (clientConn != null)
                {
                    MsgAppSetSfFork m_cSend = new MsgAppSetSfFork();
                    m_cSend.BuildingId = buildingIdBox.Text.Trim();
                    m_cSend.ForkId = forkIdBox.Text.Trim();
                    // ProductId must parse as an unsigned 32-bit integer. Text such as "abc" or
                    // "-1" throws, the catch swallows it, and nothing is sent.
                    m_cSend.ProductId = uint.Parse(productIdBox.Text.Trim());
                    m_cSend.ProductKey = productKeyBox.Text.Trim();
                    m_cSend.ProductPwd = productPwdBox.Text.Trim();
                    m_cSend.DeviceImei = deviceImeiBox.Text.Trim();
                    m_cSend.DevicePwd = devicePwdBox.Text.Trim();
                    m_cSend.MqttServerLink = mqttServerLinkBox.Text.Trim();

                    clientConn.SendSynMsg(m_cSend);
                    if (m_cSend.RtCode == 0)
                    {
                        ShowTip(FrmBaseDialog.SET_SUCCESS, 2000);
                    }
                    else
                    {
                        // A fixed failure text is shown here, not the device's RtMsg.
                        ShowTip(FrmBaseDialog.SET_FAILURE, 2000);
                    }
                }
            }
            catch { }
        }
        /// <summary>
        /// Reads the DW channel-guard settings into the form. OnOff, InGpiIndex and OutGpiIndex
        /// become combo indices directly. A value past a combo's last item throws, which ends the
        /// handler with the earlier controls already updated.
        /// </summary>
        void LoadDwChannelGuard(object c, EventArgs e)
        {
            try
            {
                if (clientConn != null)
                {
                    MsgAppGetDWChannelGuard m_cSend = new MsgAppGetDWChannelGuard();
                    clientConn.SendSynMsg(m_cSend);
                    if (m_cSend.RtCode == 0)
                    {
                        guardOnOffCombo.SelectedIndex = m_cSend.OnOff;
                        guardCycleBox.Text = m_cSend.Cycle.ToString();
                        guardTimeoutBox.Text = m_cSend.Timeout.ToString();
                        guardLsUrlBox.Text = m_cSend.LsUrl;
                        guardInGpiCombo.SelectedIndex = m_cSend.InGpiIndex;
                        guardInOutTimeoutBox.Text = m_cSend.InOutTimeout.ToString();
                        guardOutGpiCombo.SelectedIndex = m_cSend.OutGpiIndex;
                        guardChannelNoBox.Text = m_cSend.ChannelNo;
                        ShowTip(FrmBaseDialog.GET_SUCCESS, 2000);
                    }
                    else
                    {
                        ShowTip(m_cSend.RtMsg, 2000);
                    }
                }
            }
            catch { }
        }
        /// <summary>
        /// Writes the channel-guard settings. All three combos must have a selection and all five
        /// boxes must be non-empty, or nothing is sent.
        /// </summary>
        void SaveDwChannelGuard(object c, EventArgs e)
        {
            try
            {
                if (guardOnOffCombo.SelectedIndex < 0 || string.IsNullOrEmpty(guardCycleBox.Text)
                    || string.IsNullOrEmpty(guardTimeoutBox.Text) || string.IsNullOrEmpty(guardLsUrlBox.Text)
                    || guardInGpiCombo.SelectedIndex < 0 || string.IsNullOrEmpty(guardInOutTimeoutBox.Text)
                    || guardOutGpiCombo.SelectedIndex < 0 || string.IsNullOrEmpty(guardChannelNoBox.Text))
                {
                    return;
                }
                if (clientConn != null)
                {
                    MsgAppSetDWChannelGuard m_cSend = new MsgAppSetDWChannelGuard();
                    m_cSend.OnOff = (byte)guardOnOffCombo.SelectedIndex;
                    // Cycle, Timeout and InOutTimeout are parsed as ushort. For example, "70000"
                    // overflows the 0–65535 range, the exception is caught, and no message is
                    // sent.
                    m_cSend.Cycle = ushort.Parse(guardCycleBox.Text.Trim());
                    m_cSend.Timeout = ushort.Parse(guardTimeoutBox.Text.Trim());
                    m_cSend.LsUrl = guardLsUrlBox.Text.Trim();
                    m_cSend.InGpiIndex = (byte)(guardInGpiCombo.SelectedIndex);
                    m_cSend.InOutTimeout = ushort.Parse(guardInOutTimeoutBox.Text.Trim());
                    m_cSend.OutGpiIndex = (byte)(guardOutGpiCombo.SelectedIndex);
                    m_cSend.ChannelNo = guardChannelNoBox.Text.Trim();
                    clientConn.SendSynMsg(m_cSend);
                    if (m_cSend.RtCode == 0)
                    {
                        ShowTip(FrmBaseDialog.SET_SUCCESS, 2000);
                    }
                    else
                    {
                        ShowTip(FrmBaseDialog.SET_FAILURE, 2000);
                    }
                }
            }
            catch { }
        }
        #endregion

        #region 环天线
        //获取超时开关
        void LoadCykeoTcpPlc(object c, EventArgs e)
        {
            // Reads the Cykeo TCP PLC switch and read timeout. The OnOff value is used as the
            // combo index.
            try
            {
                if (clientConn != null)
                {
                    MsgAppGetCykeoTcpPlc m_cSend = new MsgAppGetCykeoTcpPlc();
                    clientConn.SendSynMsg(m_cSend);
                    if (m_cSend.RtCode == 0)
                    {
                        cykeoOnOffCombo.SelectedIndex = m_cSend.OnOff;
                        cykeoReadTimeoutBox.Text = m_cSend.ReadTimeout.ToString();
                        ShowTip(FrmBaseDialog.GET_SUCCESS, 2000);
                    }
                    else
                    {
                        ShowTip(FrmBaseDialog.GET_FAILURE, 2000);
                    }
                }
            }
            catch (Exception)
            {

            }
        }
        //设置超时开关
        void SaveCykeoTcpPlc(object c, EventArgs e)
        {
            try
            {
                // Only the combo is checked. An empty timeout box makes ushort.Parse throw, so the
                // handler ends silently without sending.
                if (clientConn != null && cykeoOnOffCombo.SelectedIndex >= 0)
                {
                    MsgAppSetCykeoTcpPlc m_cSend = new MsgAppSetCykeoTcpPlc();
                    m_cSend.OnOff = (byte)cykeoOnOffCombo.SelectedIndex;
                    m_cSend.ReadTimeout = ushort.Parse(cykeoReadTimeoutBox.Text.Trim());
                    clientConn.SendSynMsg(m_cSend);
                    if (m_cSend.RtCode == 0)
                    {
                        ShowTip(FrmBaseDialog.SET_SUCCESS, 2000);
                    }
                    else
                    {
                        ShowTip(m_cSend.RtMsg, 2000);
                    }
                }
            }
            catch (Exception)
            {

            }
        }
        //点灯开关
        void LoadAntennaLed(object c, EventArgs e)
        {
            try
            {
                if (clientConn != null)
                {
                    // The same message type handles both reading and writing the LED switch.
                    // RwType 0 asks for the current value.
                    MsgAppNxpAntennaLed m_cSend = new MsgAppNxpAntennaLed();
                    m_cSend.RwType = 0;

                    clientConn.SendSynMsg(m_cSend);
                    if (m_cSend.RtCode == 0)
                    {
                        antennaLedCombo.SelectedIndex = m_cSend.OnOff;
                        ShowTip(FrmBaseDialog.GET_SUCCESS, 2000);
                    }
                    else
                    {
                        ShowTip(FrmBaseDialog.GET_FAILURE, 2000);
                    }
                }
            }
            catch { }
        }
        //点灯开关
        void SaveAntennaLed(object c, EventArgs e)
        {
            try
            {
                if (clientConn != null && antennaLedCombo.SelectedIndex >= 0)
                {
                    MsgAppNxpAntennaLed m_cSend = new MsgAppNxpAntennaLed();
                    // RwType 1 makes the device apply the OnOff value taken from the combo index.
                    m_cSend.RwType = 1; //Write
                    m_cSend.OnOff = (byte)antennaLedCombo.SelectedIndex;

                    clientConn.SendSynMsg(m_cSend);
                    if (m_cSend.RtCode == 0)
                    {
                        ShowTip(FrmBaseDialog.SET_SUCCESS, 2000);
                    }
                    else
                    {
                        ShowTip(m_cSend.RtMsg, 2000);
                    }
                }
            }
            catch { }
        }
        //通道防盗开关
        void LoadCcbGuardOnOff(object c, EventArgs e)
        {
            try
            {
                if (clientConn != null)
                {
                    // RwType 0 reads the switch. SaveCcbGuardOnOff sends the same message type
                    // with RwType 1 to write it.
                    MsgAppCCBChannelGuardOnOff m_cSend = new MsgAppCCBChannelGuardOnOff();
                    m_cSend.RwType = 0;
                    clientConn.SendSynMsg(m_cSend);
                    if (m_cSend.RtCode == 0)
                    {
                        ccbGuardOnOffCombo.SelectedIndex = m_cSend.OnOff;
                        ShowTip(FrmBaseDialog.GET_SUCCESS, 2000);
                    }
                    else
                    {
                        ShowTip(FrmBaseDialog.GET_FAILURE, 2000);
                    }

                }
            }
            catch { }
        }
        //通道防盗开关
        void SaveCcbGuardOnOff(object c, EventArgs e)
        {
            try
            {
                if (clientConn != null && ccbGuardOnOffCombo.SelectedIndex >= 0)
                {
                    MsgAppCCBChannelGuardOnOff m_cSend = new MsgAppCCBChannelGuardOnOff();
                    m_cSend.RwType = 1; //Write
                    m_cSend.OnOff = (byte)(ccbGuardOnOffCombo.SelectedIndex);
                    clientConn.SendSynMsg(m_cSend);
                    if (m_cSend.RtCode == 0)
                    {
                        ShowTip(FrmBaseDialog.SET_SUCCESS, 2000);
                    }
                    else
                    {
                        ShowTip(m_cSend.RtMsg, 2000);
                    }
                }
            }
            catch { }
        }
        //远程http升级
        void SaveHttpUpgrade(object c, EventArgs e)
        {
            // Sends an upgrade URL to the device. The message carries only the trimmed URL, and a
            // blank box sends nothing.
            try
            {
                if (clientConn != null && !string.IsNullOrEmpty(httpUpgradeUrlBox.Text.Trim()))
                {
                    MsgAppHttpUpgrade m_cSend = new MsgAppHttpUpgrade();
                    m_cSend.LsUrl = httpUpgradeUrlBox.Text.Trim();
                    clientConn.SendSynMsg(m_cSend);
                    if (m_cSend.RtCode == 0)
                    {
                        ShowTip(FrmBaseDialog.SET_SUCCESS, 2000);
                    }
                    else
                    {
                        ShowTip(m_cSend.RtMsg, 2000);
                    }
                }
            }
            catch { }
        }
        //中间层Get
        void LoadJszy(object c, EventArgs e)
        {
            // Reads the Jszy settings. The numeric fields are shown through ToString, and OnOff
            // selects the combo item.
            try
            {
                if (clientConn != null)
                {
                    MsgAppGetJszy m_cSend = new MsgAppGetJszy();
                    clientConn.SendSynMsg(m_cSend);
                    if (m_cSend.RtCode == 0)
                    {
                        jszyOnOffCombo.SelectedIndex = m_cSend.OnOff;
                        jszyStartTimeBox.Text = m_cSend.StartTime.ToString() ?? "";
                        jszyOverTimeBox.Text = m_cSend.OverTime.ToString() ?? "";
                        jszyStackTimeBox.Text = m_cSend.StackTime.ToString() ?? "";
                        jszyMinReadCountBox.Text = m_cSend.MinReadCount.ToString() ?? "";
                        jszyHttpTimeoutBox.Text = m_cSend.HttpRequestTimeout.ToString() ?? "";
                        jszyLsUrlBox.Text = m_cSend.LsUrl;
                        ShowTip(FrmBaseDialog.GET_SUCCESS, 2000);
                    }
                    else
                    {
                        ShowTip(m_cSend.RtMsg, 2000);
                    }
                }
            }
            catch { }
        }
        //中间层Set
        void SaveJszy(object c, EventArgs e)
        {
            try
            {
                // OnOff must be selected and every field filled; otherwise nothing is sent.
                if (jszyOnOffCombo.SelectedIndex < 0
                    || string.IsNullOrEmpty(jszyStartTimeBox.Text) || string.IsNullOrEmpty(jszyOverTimeBox.Text)
                    || string.IsNullOrEmpty(jszyStackTimeBox.Text) || string.IsNullOrEmpty(jszyMinReadCountBox.Text)
                    || string.IsNullOrEmpty(jszyHttpTimeoutBox.Text) || string.IsNullOrEmpty(jszyLsUrlBox.Text))
                {
                    return;
                }
                // The fields are validated before clientConn is checked. With no connection, a
                // fully filled form still sends nothing and shows no tip.
                if (clientConn != null)
                {
                    MsgAppSetJszy m_cSend = new MsgAppSetJszy();
                    m_cSend.OnOff = (byte)(jszyOnOffCombo.SelectedIndex);
                    // Each numeric box must hold a value from 0 to 65535. Anything else throws
                    // inside the try, and the catch ends the handler before the send.
                    m_cSend.StartTime = ushort.Parse(jszyStartTimeBox.Text);
                    m_cSend.OverTime = ushort.Parse(jszyOverTimeBox.Text);
                    m_cSend.StackTime = ushort.Parse(jszyStackTimeBox.Text);
                    m_cSend.MinReadCount = ushort.Parse(jszyMinReadCountBox.Text);
                    m_cSend.HttpRequestTimeout = ushort.Parse(jszyHttpTimeoutBox.Text);
                    m_cSend.LsUrl = jszyLsUrlBox.Text.Trim();
                    clientConn.SendSynMsg(m_cSend);
                    if (m_cSend.RtCode == 0)
                    {
                        ShowTip(FrmBaseDialog.SET_SUCCESS, 2000);
                    }
                    else
                    {
                        ShowTip(FrmBaseDialog.SET_FAILURE, 2000);
                    }
                }
            }
            catch { }
        }
        /// <summary>
        /// Sets each check box in lockCheckGroup from the lock-state map, using the box's Tag as
        /// the integer key. A state of 1 clears the box, and any other value or a missing key
        /// checks it. For example, the map {1:1, 2:0} leaves Tag 1 unchecked and Tags 2 and 3
        /// checked. A null or empty map returns at once and leaves every box as it was.
        /// </summary>
        void ApplyLockState(Dictionary<int, byte> c)
        {
            if (c == null || c.Count <= 0) { return; }
            foreach (var ctl in lockCheckGroup.Controls)
            {
                // Controls that are not CheckBoxX are skipped, so other controls may share the
                // group.
                var chk = ctl as DevComponents.DotNetBar.Controls.CheckBoxX;
                if (chk != null)
                {
                    // The Tag must hold an integer. A null or non-numeric Tag throws, and this
                    // method has no catch of its own; inside LoadReadiotLock that handler's catch
                    // discards it.
                    int idx = int.Parse(chk.Tag.ToString());
                    if (c.ContainsKey(idx) && c[idx] == 1)
                    {
                        chk.Checked = false;
                    }
                    else
                    {
                        chk.Checked = true;
                    }
                }
            }
        }
        /// <summary>
        /// Sends one lock command built from the cabinet combo, the lock combo and the delay box.
        /// Missing input returns silently.
        /// </summary>
        void SaveReadiotLock(object c, EventArgs e)
        {
            try
            {
                if (clientConn != null)
                {
                    if (lockCabinetCombo.SelectedIndex < 0 || lockNoCombo.SelectedIndex < 0
                        || string.IsNullOrEmpty(lockDelayBox.Text.Trim()))
                    {
                        return;
                    }
                    MsgAppSetReadiotLock m_cSend = new MsgAppSetReadiotLock();
                    // Cabinet and lock numbers are counted from 1, so the first combo item (index
                    // 0) sends 1.
                    m_cSend.CabinetNo = (uint)(lockCabinetCombo.SelectedIndex + 1);
                    m_cSend.LockNo = (uint)(lockNoCombo.SelectedIndex + 1);
                    // The delay is parsed as int and then cast to uint. Non-numeric text throws
                    // and nothing is sent.
                    m_cSend.Delay = (uint)int.Parse(lockDelayBox.Text.Trim());
                    clientConn.SendSynMsg(m_cSend);
                    if (m_cSend.RtCode == 0)
                    {
                        ShowTip(FrmBaseDialog.SET_SUCCESS, 2000);
                    }
                    else
                    {
                        ShowTip(FrmBaseDialog.SET_FAILURE, 2000);
                    }

                }
            }
            catch (Exception)
            {

            }
        }
        /// <summary>
        /// Reads the lock states and applies them to the check boxes through ApplyLockState. On
        /// success no tip is shown, unlike the other load handlers.
        /// </summary>
        void LoadReadiotLock(object c, EventArgs e)
        {
            try
            {
                if (clientConn != null)
                {
                    MsgAppGetReadiotLock m_cSend = new MsgAppGetReadiotLock();
                    clientConn.SendSynMsg(m_cSend);
                    if (m_cSend.RtCode == 0)
                    {
                        ApplyLockState(m_cSend.DicLockState);
                    }
                    else
                    {
                        ShowTip(m_cSend.RtMsg, 2000);
                    }
                }
            }
            catch (Exception)
            {

            }
        }
        /// <summary>
        /// Fills the hour (0–23), minute (0–59) and second (0–59) combos with integers equal to
        /// their indices and selects the first item of each. Because index and value match,
        /// LoadSzszOnOff can pick items by setting SelectedIndex to a computed time part.
        /// </summary>
        void FillTimeCombos()
        {
            rebootHourCombo.Items.Clear();
            for (int ix = 0; ix < 24; ix++)
            {
                rebootHourCombo.Items.Add(ix);
            }
            if (rebootHourCombo.Items.Count > 0)
            {
                rebootHourCombo.SelectedIndex = 0;
            }
            rebootMinuteCombo.Items.Clear();
            for (int ix = 0; ix < 60; ix++)
            {
                rebootMinuteCombo.Items.Add(ix);
            }
            if (rebootMinuteCombo.Items.Count > 0)
            {
                rebootMinuteCombo.SelectedIndex = 0;
            }
            rebootSecondCombo.Items.Clear();
            for (int ix = 0; ix < 60; ix++)
            {
                rebootSecondCombo.Items.Add(ix);
            }
            if (rebootSecondCombo.Items.Count > 0)
            {
                rebootSecondCombo.SelectedIndex = 0;
            }
        }
        //定时重启
        void LoadSzszOnOff(object c, EventArgs e)
        {
            try
            {
                if (clientConn != null)
                {
                    MsgAppSzszOnOff m_cSend = new MsgAppSzszOnOff();
                    m_cSend.RwType = 0;
                    clientConn.SendSynMsg(m_cSend);
                    if (m_cSend.RtCode == 0)
                    {
                        onOffCombo.SelectedIndex = (int)m_cSend.OnOff;
                        if (m_cSend.RemoteIp != null)
                        { remoteIpBox.Text = m_cSend.RemoteIp; }
                        remotePortBox.Text = m_cSend.RemotePort.ToString();
                        channelNoBox.Text = m_cSend.ChannelNo.ToString();
                        if (m_cSend.Cipher != null) { cipherBox.Text = m_cSend.Cipher; }
                        if (m_cSend.SerialNo != null) { serialNoBox.Text = m_cSend.SerialNo; }
                        // uint.MaxValue marks the timed reboot as off. Any other value is a time
                        // of day in seconds, shown as hour, minute and second.
                        if (m_cSend.RebootTimer == uint.MaxValue)
                        {
                            rebootCheck.Checked = false;
                        }
                        else
                        {
                            rebootCheck.Checked = true;
                            // For example, 9045 gives 9045 / 3600 = 2 hours, then 9045 % 3600 =
                            // 1845, so 1845 / 60 = 30 minutes and 1845 % 60 = 45 seconds.
                            int hourPart = (int)m_cSend.RebootTimer / 3600;
                            int minutePart = ((int)m_cSend.RebootTimer % 3600) / 60;
                            int secondsPart = ((int)m_cSend.RebootTimer % 3600) % 60;
                            // A value of 86400 or more gives an hour above 23, past the last item
                            // of rebootHourCombo. That throws and is caught, leaving the controls
                            // set above unchanged. The same happens if FillTimeCombos has not run
                            // yet.
                            rebootHourCombo.SelectedIndex = hourPart;
                            rebootMinuteCombo.SelectedIndex = minutePart;
                            rebootSecondCombo.SelectedIndex = secondsPart;
                        }
                    }
                    else
                    {
                        // Only the read failure is reported. A successful read shows no tip,
                        // unlike the other load handlers.
                        ShowTip(FrmBaseDialog.GET_FAILURE, 2000);
                    }
                }
            }
            catch { }
        }
        #endregion 
    }
}
