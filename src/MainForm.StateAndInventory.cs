/*
 * Starts tag inventories and sets which controls the main window allows for each reader state.
 * EnableButton maps a requested state onto the buttons, tool strips and sensor columns of tagGrid.
 * It records the coarse state in readerState, folding every read variant into Read. Init
 * subscribes the API log handler, disables the tool strips, loads option values and four config
 * switches into fields, then starts the log worker and loads the license. The two inventory
 * handlers use those switch fields when they run. They build a protocol-specific message through
 * BuildInventoryMessage from the Tags of the antenna, protocol and mode controls, send it, and may
 * move the form into the Read state.
 */
using DrataVel.Reader.Api.DAL;
using DrataVel.Reader.Api.Protocol.Gx;
using DrataVel.Reader.Api.Utils;
using DrataVel.Reader.Demo.Config;
using DrataVel.Reader.Demo.Entity;
using DrataVel.Reader.Demo.Form;
using DrataVel.Reader.Language;
using DevComponents.DotNetBar.Metro;
using App.Licensing;
using System;
using System.Windows.Forms;
using Message = DrataVel.Reader.Api.Protocol.Gx.Message;

namespace DrataVel.Reader.Demo
{
    /// <summary>
    /// 应用app的主窗口
    /// </summary>
    public partial class MainForm : MetroAppForm
    {
        /// <summary>
        /// 状态改变时，激活有效的按钮
        /// </summary>
        /// <param name="type">模块状态</param>
        public void EnableButton(eReaderState type)
        {
            // A state value not listed below matches no case, so readerState and every control
            // stay unchanged. Each listed case ends with a call to ResetWakeFlag.
            switch (type)
            {
                // Connected turns the individual buttons and all three tool strips back on. It
                // calls Counter.TimeStop, which ends timing started by a read case. Column
                // visibility stays as the last read case left it.
                case eReaderState.Connected:
                    readerState = eReaderState.Connected;
                    Hy4HCaCtby.Enabled = true;
                    clearButton.Enabled = true;
                    clearToolButton.Enabled = true;
                    exportButton.Enabled = true;
                    filterClearToolButton.Enabled = true;
                    reconnectToolButton.Enabled = true;
                    disconnectAllToolButton.Enabled = true;
                    killButton.Enabled = true;
                    accessButton.Enabled = true;
                    killButton.Enabled = true;
                    blockWriteButton.Enabled = true;
                    fullScreenToolButton.Enabled = true;
                    eraseButton.Enabled = true;
                    mainToolStrip.Enabled = true;
                    readToolStrip.Enabled = true;
                    inventoryToolStrip.Enabled = true;
                    Counter.TimeStop();
                    ResetWakeFlag();
                    break;
                // Disconnected disables only the three tool strips and leaves each button's own
                // Enabled value untouched. Connected and Free later set those buttons to true
                // explicitly.
                case eReaderState.Disconnected:
                    readerState = eReaderState.Disconnected;
                    mainToolStrip.Enabled = false;
                    readToolStrip.Enabled = false;
                    inventoryToolStrip.Enabled = false;
                    ResetWakeFlag();
                    break;
                // Plain Read is the one case that applies both the interval and the threshold
                // settings and then opens the tag log. Like every read case, it leaves
                // mainToolStrip enabled while it disables readToolStrip and inventoryToolStrip.
                case eReaderState.Read:
                    readerState = eReaderState.Read;
                    Hy4HCaCtby.Enabled = false;
                    clearButton.Enabled = false;
                    clearToolButton.Enabled = false;
                    exportButton.Enabled = false;
                    filterClearToolButton.Enabled = false;
                    reconnectToolButton.Enabled = false;
                    disconnectAllToolButton.Enabled = false;
                    killButton.Enabled = false;
                    fullScreenToolButton.Enabled = false;
                    accessButton.Enabled = false;
                    blockWriteButton.Enabled = false;
                    eraseButton.Enabled = false;
                    readToolStrip.Enabled = false;
                    inventoryToolStrip.Enabled = false;
                    // All four sensor columns are hidden, so a plain read shows only the base tag
                    // columns. Each column is looked up by the Name of its column object.
                    tagGrid.Columns[Name_DCbias_Main.Name].Visible = false;
                    tagGrid.Columns[Name_Humidity.Name].Visible = false;
                    tagGrid.Columns[Name_Precipitate.Name].Visible = false;
                    tagGrid.Columns[Name_U8_User_Mem.Name].Visible = false;
                    // Timing started here keeps running until the Connected case calls TimeStop.
                    // Free does not stop it.
                    Counter.TimeStart();
                    ApplyReadIntervalSetting();
                    ApplyThresholdSetting();
                    ResetWakeFlag();
                    OpenTagLog();
                    break;
                case eReaderState.ReadHumidity:      //开启温湿度
                    // readerState records Read, not ReadHumidity, so code that later reads
                    // readerState cannot tell the read variants apart.
                    readerState = eReaderState.Read;
                    Hy4HCaCtby.Enabled = false;
                    clearButton.Enabled = false;
                    clearToolButton.Enabled = false;
                    exportButton.Enabled = false;
                    filterClearToolButton.Enabled = false;
                    reconnectToolButton.Enabled = false;
                    disconnectAllToolButton.Enabled = false;
                    killButton.Enabled = false;
                    accessButton.Enabled = false;
                    blockWriteButton.Enabled = false;
                    fullScreenToolButton.Enabled = false;
                    eraseButton.Enabled = false;
                    readToolStrip.Enabled = false;
                    inventoryToolStrip.Enabled = false;
                    // Only the humidity column is shown here. The other three sensor columns keep
                    // whatever visibility an earlier read case gave them.
                    tagGrid.Columns[Name_Humidity.Name].Visible = true;
                    Counter.TimeStart();
                    ResetWakeFlag();
                    break;
                case eReaderState.ReadCtesiusLtu27:
                    readerState = eReaderState.Read;
                    Hy4HCaCtby.Enabled = false;
                    clearButton.Enabled = false;
                    clearToolButton.Enabled = false;
                    exportButton.Enabled = false;
                    filterClearToolButton.Enabled = false;
                    reconnectToolButton.Enabled = false;
                    disconnectAllToolButton.Enabled = false;
                    killButton.Enabled = false;
                    accessButton.Enabled = false;
                    blockWriteButton.Enabled = false;
                    fullScreenToolButton.Enabled = false;
                    eraseButton.Enabled = false;
                    readToolStrip.Enabled = false;
                    inventoryToolStrip.Enabled = false;
                    // This variant shows the Precipitate column and hides the U8_User_Mem and
                    // DCbias_Main columns. It leaves the Humidity column as it was.
                    tagGrid.Columns[Name_U8_User_Mem.Name].Visible = false;
                    tagGrid.Columns[Name_Precipitate.Name].Visible = true;
                    tagGrid.Columns[Name_DCbias_Main.Name].Visible = false;
                    Counter.TimeStart();
                    ResetWakeFlag();
                    break;
                case eReaderState.ReadCtesiusLtu31:
                    readerState = eReaderState.Read;
                    Hy4HCaCtby.Enabled = false;
                    clearButton.Enabled = false;
                    clearToolButton.Enabled = false;
                    exportButton.Enabled = false;
                    filterClearToolButton.Enabled = false;
                    reconnectToolButton.Enabled = false;
                    disconnectAllToolButton.Enabled = false;
                    killButton.Enabled = false;
                    accessButton.Enabled = false;
                    blockWriteButton.Enabled = false;
                    fullScreenToolButton.Enabled = false;
                    eraseButton.Enabled = false;
                    readToolStrip.Enabled = false;
                    inventoryToolStrip.Enabled = false;
                    // The ReadCtesiusLtu31 and ReadCtesiusMagnusS3 cases set the same controls.
                    // Both show only the U8_User_Mem column among the three they touch.
                    tagGrid.Columns[Name_DCbias_Main.Name].Visible = false;
                    tagGrid.Columns[Name_Precipitate.Name].Visible = false;
                    tagGrid.Columns[Name_U8_User_Mem.Name].Visible = true;
                    Counter.TimeStart();
                    ResetWakeFlag();
                    break;
                case eReaderState.ReadCtesiusMagnusS3:
                    readerState = eReaderState.Read;
                    Hy4HCaCtby.Enabled = false;
                    clearButton.Enabled = false;
                    clearToolButton.Enabled = false;
                    exportButton.Enabled = false;
                    filterClearToolButton.Enabled = false;
                    reconnectToolButton.Enabled = false;
                    disconnectAllToolButton.Enabled = false;
                    killButton.Enabled = false;
                    accessButton.Enabled = false;
                    blockWriteButton.Enabled = false;
                    fullScreenToolButton.Enabled = false;
                    eraseButton.Enabled = false;
                    readToolStrip.Enabled = false;
                    inventoryToolStrip.Enabled = false;
                    tagGrid.Columns[Name_DCbias_Main.Name].Visible = false;
                    tagGrid.Columns[Name_Precipitate.Name].Visible = false;
                    tagGrid.Columns[Name_U8_User_Mem.Name].Visible = true;
                    Counter.TimeStart();
                    ResetWakeFlag();
                    break;
                case eReaderState.ReadNmv2d:
                    readerState = eReaderState.Read;
                    Hy4HCaCtby.Enabled = false;
                    clearButton.Enabled = false;
                    clearToolButton.Enabled = false;
                    exportButton.Enabled = false;
                    filterClearToolButton.Enabled = false;
                    reconnectToolButton.Enabled = false;
                    disconnectAllToolButton.Enabled = false;
                    killButton.Enabled = false;
                    accessButton.Enabled = false;
                    blockWriteButton.Enabled = false;
                    fullScreenToolButton.Enabled = false;
                    eraseButton.Enabled = false;
                    readToolStrip.Enabled = false;
                    inventoryToolStrip.Enabled = false;
                    // This case shows the DCbias_Main column and hides the other two it touches.
                    // The ReadIlian case below sets the same columns.
                    tagGrid.Columns[Name_U8_User_Mem.Name].Visible = false;
                    tagGrid.Columns[Name_Precipitate.Name].Visible = false;
                    tagGrid.Columns[Name_DCbias_Main.Name].Visible = true;
                    Counter.TimeStart();
                    ResetWakeFlag();
                    break;
                case eReaderState.ReadQuanray:
                    readerState = eReaderState.Read;
                    Hy4HCaCtby.Enabled = false;
                    clearButton.Enabled = false;
                    clearToolButton.Enabled = false;
                    exportButton.Enabled = false;
                    filterClearToolButton.Enabled = false;
                    reconnectToolButton.Enabled = false;
                    disconnectAllToolButton.Enabled = false;
                    killButton.Enabled = false;
                    accessButton.Enabled = false;
                    blockWriteButton.Enabled = false;
                    fullScreenToolButton.Enabled = false;
                    eraseButton.Enabled = false;
                    readToolStrip.Enabled = false;
                    inventoryToolStrip.Enabled = false;
                    // The three columns this case touches are all hidden. The Humidity column is
                    // not changed.
                    tagGrid.Columns[Name_U8_User_Mem.Name].Visible = false;
                    tagGrid.Columns[Name_Precipitate.Name].Visible = false;
                    tagGrid.Columns[Name_DCbias_Main.Name].Visible = false;
                    Counter.TimeStart();
                    ResetWakeFlag();
                    break;
                case eReaderState.ReadIlian:      //开启义联检测
                    readerState = eReaderState.Read;
                    Hy4HCaCtby.Enabled = false;
                    clearButton.Enabled = false;
                    clearToolButton.Enabled = false;
                    exportButton.Enabled = false;
                    filterClearToolButton.Enabled = false;
                    reconnectToolButton.Enabled = false;
                    disconnectAllToolButton.Enabled = false;
                    killButton.Enabled = false;
                    accessButton.Enabled = false;
                    blockWriteButton.Enabled = false;
                    fullScreenToolButton.Enabled = false;
                    eraseButton.Enabled = false;
                    readToolStrip.Enabled = false;
                    inventoryToolStrip.Enabled = false;
                    tagGrid.Columns[Name_U8_User_Mem.Name].Visible = false;
                    tagGrid.Columns[Name_Precipitate.Name].Visible = false;
                    // This sets the same column visibility as the ReadNmv2d case: DCbias_Main is
                    // shown and U8_User_Mem and Precipitate are hidden.
                    tagGrid.Columns[Name_DCbias_Main.Name].Visible = true;
                    Counter.TimeStart();
                    ResetWakeFlag();
                    break;
                //开启综合模式
                case eReaderState.ReadHybrid:      //多个数据
                    readerState = eReaderState.Read;
                    Hy4HCaCtby.Enabled = false;
                    clearButton.Enabled = false;
                    clearToolButton.Enabled = false;
                    exportButton.Enabled = false;
                    filterClearToolButton.Enabled = false;
                    reconnectToolButton.Enabled = false;
                    disconnectAllToolButton.Enabled = false;
                    killButton.Enabled = false;
                    accessButton.Enabled = false;
                    blockWriteButton.Enabled = false;
                    fullScreenToolButton.Enabled = false;
                    eraseButton.Enabled = false;
                    readToolStrip.Enabled = false;
                    inventoryToolStrip.Enabled = false;
                    // The hybrid case hides all four sensor columns and applies the interval
                    // setting, as plain Read does. Unlike plain Read, it applies no threshold
                    // setting and opens no tag log.
                    tagGrid.Columns[Name_DCbias_Main.Name].Visible = false;
                    tagGrid.Columns[Name_Humidity.Name].Visible = false;
                    tagGrid.Columns[Name_Precipitate.Name].Visible = false;
                    tagGrid.Columns[Name_U8_User_Mem.Name].Visible = false;
                    Counter.TimeStart();
                    ApplyReadIntervalSetting();
                    ResetWakeFlag();
                    break;
                // Free enables accessButton and readToolStrip again, which every Read variant
                // disables.
                case eReaderState.Free:
                    // Free restores the same controls as Connected but does not call
                    // Counter.TimeStop, so timing started by a read case keeps running.
                    readerState = eReaderState.Free;
                    accessButton.Enabled = true;
                    readToolStrip.Enabled = true;
                    Hy4HCaCtby.Enabled = true;
                    clearButton.Enabled = true;
                    clearToolButton.Enabled = true;
                    exportButton.Enabled = true;
                    filterClearToolButton.Enabled = true;
                    reconnectToolButton.Enabled = true;
                    disconnectAllToolButton.Enabled = true;
                    killButton.Enabled = true;
                    blockWriteButton.Enabled = true;
                    fullScreenToolButton.Enabled = true;
                    eraseButton.Enabled = true;
                    mainToolStrip.Enabled = true;
                    inventoryToolStrip.Enabled = true;
                    ResetWakeFlag();
                    break;
            }
        }

        /// <summary>
        /// 初始化
        /// </summary>
        public void Init()
        {
            // Any exception in this block is swallowed by the empty catch. Every step after the
            // one that throws is skipped, including StartApiLogWorker and LoadLicense.
            try
            {
                // Event subscription adds a handler each time it runs. If Init is called twice,
                // OnApiLogMsg receives each log entry twice.
                Log.OnApiLog += OnApiLogMsg;
                // The form starts with all three tool strips disabled and keeps them that way
                // until a later EnableButton call with Connected or Free.
                EnableButton(eReaderState.Disconnected);
                // primaryCipher is assigned only when pNhqzJbxCA returns true for this key, and
                // MnqLT4ukJR is then called. When the check is false, the field keeps its previous
                // value.
                if (ReaderOptions.hgMLP08dZC().pNhqzJbxCA(RI.WAND_PACKAGE))
                {
                    primaryCipher = ReaderOptions.hgMLP08dZC().XRCLcmIiAG();
                    ReaderOptions.hgMLP08dZC().MnqLT4ukJR();
                }
                // This follows the same pattern for the second key and fills pendingMessage
                // instead.
                if (ReaderOptions.hgMLP08dZC().pNhqzJbxCA(RI.STRING_EPC))
                {
                    pendingMessage = ReaderOptions.hgMLP08dZC().XRCLcmIiAG();
                    ReaderOptions.hgMLP08dZC().MnqLT4ukJR();
                }
                // Each of the four switches is true only when its trimmed text equals "1" exactly.
                // For example, " 1 " gives true, while "01" or "true" gives false. A null setting
                // makes Trim throw, which ends Init through the catch.
                if (AppConfigControl.Instance.InventoryWaitingForReturn.Trim().Equals("1"))
                {
                    // When true, both inventory handlers send the inventory message synchronously
                    // and stop with a tip if its RtCode is nonzero.
                    autoConnect = true;//盘存并等待返回
                }
                else
                {
                    autoConnect = false;
                }
                if (AppConfigControl.Instance.DCbiasAutoBindInventory.Trim().Equals("1"))
                {
                    // When true, the inventory handlers run a synchronous MsgTestDCbiasAuto
                    // exchange before sending each inventory message.
                    autoBindInventory = true;//自动绑定DCbias盘点
                }
                else
                {
                    autoBindInventory = false;
                }
                if (AppConfigControl.Instance.ChipQiTest.Trim().Equals("1"))
                {
                    // When true, BuildInventoryMessage copies chipQiTestCheckBox into ChipQiTest
                    // on protocol-0 messages. When false, the message keeps its default value.
                    beepOnTag = true;//6c盘点带质量测试
                }
                else
                {
                    beepOnTag = false;
                }
                if (AppConfigControl.Instance.BeforeInventoryStop.Trim().Equals("1"))
                {
                    // When true, the inventory handlers send a MsgBaseStop before the new
                    // inventory message.
                    isReading = true;//盘存前先停止
                }
                else
                {
                    isReading = false;
                }
                StartApiLogWorker();
                LicenseManager.GetInstance().LoadLicense();
            }
            catch { }
        }

        /// <summary>
        /// 退出程序
        /// </summary>
        /// <param name="c"></param>
        /// <param name="e"></param>
        private void OnExitClicked(object c, EventArgs e)
        {
            // Application.Exit is used instead of closing only this form, so every open window of
            // the application is asked to close.
            System.Windows.Forms.Application.Exit();
        }

        /// <summary>
        /// 构建新的盘存指令
        /// </summary>
        /// <param name="c">盘存指令过滤器类型</param>
        /// <returns>盘存指令</returns>
        private Message BuildInventoryMessage(eParamFilterArea c)
        {
            // msg stays null for a protocol index outside 0 to 5 and whenever a parse throws. Each
            // branch assigns msg only after all its fields are set, so a failed timeout parse
            // returns null rather than a half-filled message.
            Message msg = null;
            try
            {
                // The three Tags hold numbers as text. A null Tag or a non-numeric value throws,
                // and the method then returns null. For example, a protocolGroup.Tag of "2"
                // selects the MsgBaseInventoryGb branch.
                UInt32 outputAntenna = UInt32.Parse(antennaPanel.Tag.ToString());
                int tagProtocolIndex = int.Parse(protocolGroup.Tag.ToString());
                // The later (byte) casts keep only the low eight bits in the default unchecked
                // context. A mode index of 300 would be sent as 44.
                int dedicatedModeParamIndex = int.Parse(modeGroup.Tag.ToString());
                if (0 == tagProtocolIndex)
                {
                    MsgBaseInventoryEpc msg6C = new MsgBaseInventoryEpc();
                    msg6C.AntennaEnable = outputAntenna;
                    msg6C.InventoryMode = (byte)dedicatedModeParamIndex;
                    // With the TID filter, a ReadTid with Mode 0 and Len 6 is attached. With the
                    // EPC filter, ReadTid is left unset.
                    if (eParamFilterArea.TID == c)
                    {
                        msg6C.ReadTid = new ParamEpcReadTid();
                        msg6C.ReadTid.Mode = 0;
                        msg6C.ReadTid.Len = 6;
                    }
                    // Timeout is written only when the box is checked; otherwise it keeps the
                    // message's default. uint.Parse rejects text such as "-5" or "abc", and the
                    // catch then makes the method return null.
                    if (timeoutCheckBox.Checked)
                    {
                        msg6C.Timeout = uint.Parse(timeoutTextBox.Text.Trim());
                    }
                    // ChipQiTest is written only when the config switch stored in beepOnTag is on.
                    // With the switch off, the checkbox is ignored and the message keeps its
                    // default.
                    if (beepOnTag == true) {
                        if (chipQiTestCheckBox.Checked)
                        {
                            msg6C.ChipQiTest = 1;
                        }
                        else
                        {
                            msg6C.ChipQiTest = 0; 
                        }
                    }
                    msg = msg6C;
                }
                else if (1 == tagProtocolIndex)
                {
                    MsgBaseInventory6b msg6B = new MsgBaseInventory6b();
                    msg6B.AntennaEnable = outputAntenna;
                    msg6B.InventoryMode = (byte)dedicatedModeParamIndex;
                    // The EPC filter returns null for protocol index 1. RunInventory therefore
                    // shows a tip and starts nothing for this protocol, while RunInventoryWithTid
                    // can start it.
                    if (eParamFilterArea.EPC == c)
                    {
                        return null;
                    }
                    if (eParamFilterArea.TID == c)
                    {
                        // This message type has no ReadTid. The TID filter sets Area to 0 instead,
                        // and other filters leave Area at its default.
                        msg6B.Area = 0;
                    }
                    if (timeoutCheckBox.Checked)
                    {
                        msg6B.Timeout = uint.Parse(timeoutTextBox.Text.Trim());
                    }
                    msg = msg6B;
                }
                else if (2 == tagProtocolIndex)
                {
                    MsgBaseInventoryGb msgGB = new MsgBaseInventoryGb();
                    msgGB.AntennaEnable = outputAntenna;
                    msgGB.InventoryMode = (byte)dedicatedModeParamIndex;
                    if (eParamFilterArea.TID == c)
                    {
                        msgGB.ReadTid = new ParamEpcReadTid();
                        msgGB.ReadTid.Mode = 0;
                        msgGB.ReadTid.Len = 6;
                    }
                    if (timeoutCheckBox.Checked)
                    {
                        msgGB.Timeout = uint.Parse(timeoutTextBox.Text.Trim());
                    }
                    msg = msgGB;
                }
                else if (3 == tagProtocolIndex)
                {
                    MsgBaseInventoryGJb msgGJB = new MsgBaseInventoryGJb();
                    msgGJB.AntennaEnable = outputAntenna;
                    msgGJB.InventoryMode = (byte)dedicatedModeParamIndex;
                    if (eParamFilterArea.TID == c)
                    {
                        msgGJB.ReadTid = new ParamEpcReadTid();
                        msgGJB.ReadTid.Mode = 0;
                        msgGJB.ReadTid.Len = 6;
                    }
                    if (timeoutCheckBox.Checked)
                    {
                        msgGJB.Timeout = uint.Parse(timeoutTextBox.Text.Trim());
                    }
                    msg = msgGJB;
                }
                else if (4 == tagProtocolIndex)
                {
                    // Indexes 4 and 5 ignore the filter argument, so the EPC and TID requests
                    // produce the same message.
                    MsgBaseInventoryTl msgTL = new MsgBaseInventoryTl();
                    msgTL.AntennaEnable = outputAntenna;
                    msgTL.InventoryMode = (byte)dedicatedModeParamIndex;
                    if (timeoutCheckBox.Checked)
                    {
                        msgTL.Timeout = uint.Parse(timeoutTextBox.Text.Trim());
                    }
                    msg = msgTL;
                }
                else if (5 == tagProtocolIndex)
                {
                    MsgBaseInventory6d msgGJB = new MsgBaseInventory6d();
                    msgGJB.AntennaEnable = outputAntenna;
                    msgGJB.InventoryMode = (byte)dedicatedModeParamIndex;
                    if (timeoutCheckBox.Checked)
                    {
                        msgGJB.Timeout = uint.Parse(timeoutTextBox.Text.Trim());
                    }
                    msg = msgGJB;
                }
            }
            catch
            {
            }
            // The result is either a fully set message or null. Both callers treat null as a
            // reason to show a tip and return before clearing any data.
            return msg;
        }

        /// <summary>
        /// 盘存开始事件
        /// </summary>
        /// <param name="c"></param>
        /// <param name="e"></param>
        private void RunInventory(object c, EventArgs e)
        {
            // Nothing happens when CheckConnected returns false.
            if (CheckConnected())
            {
                // DesDcbLastKey is set back to 0 at the start of every inventory run, before any
                // message is sent.
                clientConn.DesDcbLastKey = 0;
                if (isReading == true) {
                    // The stop is sent without waiting for a reply, so the inventory message
                    // follows right after it.
                    clientConn.SendUnsynMsg(new MsgBaseStop());
                }
                Message newMsg = BuildInventoryMessage(eParamFilterArea.EPC);
                if (newMsg == null)
                {
                    ShowTip(RCL.Val(RI.SERIAL_PORT_IS_EMPTY), 2000);
                    return;
                }
                // Tag data is cleared only after a message has been built. A failed build leaves
                // the grid's current data in place.
                ClearTagData(null, null);
                // pack is called before toBytes, and lastInventoryMsg keeps the hex text of those
                // packed bytes.
                newMsg.pack();
                lastInventoryMsg = Util.ConvertByteArrayToHexString(newMsg.toBytes());
                if (autoBindInventory == true)
                {
                    // The bind exchange waits up to 25000 for a reply. A nonzero RtCode only shows
                    // a tip, and the inventory is still sent afterward.
                    MsgTestDCbiasAuto msgTestDCbiasAuto = new MsgTestDCbiasAuto();
                    clientConn.SendSynMsg(msgTestDCbiasAuto, 25000); //同步发送
                    if (msgTestDCbiasAuto.RtCode != 0)
                    {
                        ShowTip("自动绑定DCbias失败,请确认日志区域是否有输出或至少放置6张DCbias标签。" + newMsg.RtMsg + "       Code: " + newMsg.RtCode.ToString() + "    建议重启程序调试！", 2000);
                    }
                }
                // In unsynchronous mode the call does not wait for a reply, and RtCode is not
                // checked below.
                if (autoConnect == false)
                {
                    clientConn.SendUnsynMsg(newMsg);
                }
                else
                {
                    clientConn.SendSynMsg(newMsg) ;
                }
                // After a synchronous send, a nonzero RtCode shows its RtMsg and returns. The form
                // then stays out of the Read state and the controls keep their current state.
                if (autoConnect == true)
                {
                    if (newMsg.RtCode != 0)
                    {
                        ShowTip(newMsg.RtMsg, 2000);
                        return;
                    }
                }
                // The form enters the Read state only when antennaTwoRadio is checked and the
                // timeout box is unchecked. Otherwise EnableButton is not called and every control
                // stays as it was.
                if (antennaTwoRadio.Checked == true && timeoutCheckBox.Checked == false)
                {
                    EnableButton(eReaderState.Read);
                }
            }
        }

        /// <summary>
        /// 带TID的盘存开始事件
        /// </summary>
        /// <param name="c"></param>
        /// <param name="e"></param>
        private void RunInventoryWithTid(object c, EventArgs e)
        {
            // This runs the same sequence as RunInventory but builds the message with the TID
            // filter. For protocol index 1 the build succeeds with Area 0, so only an unknown
            // protocol index or a parse failure produces the null tip.
            if (CheckConnected())
            {
                clientConn.DesDcbLastKey = 0;
                if (isReading == true) {
                    clientConn.SendUnsynMsg(new MsgBaseStop());
                }
                Message tidMsg = BuildInventoryMessage(eParamFilterArea.TID);
                if (tidMsg == null)
                {
                    ShowTip(RCL.Val(RI.SERIAL_PORT_IS_EMPTY), 2000);
                    return;
                }
                ClearTagData(null, null);
                tidMsg.pack();
                lastInventoryMsg = Util.ConvertByteArrayToHexString(tidMsg.toBytes());
                if (autoBindInventory == true)
                {
                    MsgTestDCbiasAuto bindMsg = new MsgTestDCbiasAuto();
                    // As in RunInventory, a failed bind exchange shows a tip but does not stop the
                    // inventory. This tip includes RtMsg but no code.
                    clientConn.SendSynMsg(bindMsg, 25000); //同步发送
                    if (bindMsg.RtCode != 0)
                    {
                        ShowTip("自动绑定DCbias失败,请确认日志区域是否有输出或至少放置6张DCbias标签。" + tidMsg.RtMsg + "    建议重启程序调试！", 2000);
                    }
                }
                if (autoConnect == false)
                {
                    clientConn.SendUnsynMsg(tidMsg);
                }
                else
                {
                    clientConn.SendSynMsg(tidMsg);
                }
                // The synchronous check and the early return are combined into one condition. The
                // effect matches RunInventory: a nonzero RtCode leaves the form out of the Read
                // state.
                if (autoConnect == true && tidMsg.RtCode != 0)
                {
                    ShowTip(tidMsg.RtMsg, 2000);
                    return;
                }
                if (antennaTwoRadio.Checked == true && timeoutCheckBox.Checked == false)
                {
                    EnableButton(eReaderState.Read);
                }
            }
        }
    }
}
