/*
 * Runs reader hardware routines over the shared client connection. Each routine is a chain of
 * SendSynMsg requests, and the RtCode is checked after every send, with 0 taken as success.
 * RunChipTest starts an EPC inventory, waits for signalLock to be pulsed, then checks the
 * antenna's VSWR at two carrier-wave frequency cursors. ApplyReaderSettings writes fixed baseband,
 * frequency, power, beep and GPI settings. ButtonJob writes a button-specific remote configuration
 * followed by fixed network defaults. In all three, the first failing step throws, and its message
 * becomes the text reported to the form, so later steps run only when earlier ones succeeded.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Charts;
using DevComponents.DotNetBar.Schedule;
using DrataVel.Reader.Api.DAL;
using DrataVel.Reader.Api.Protocol.Gx;
using DrataVel.Reader.Api.Utils;
using GReader;

namespace DrataVel.Reader.Demo.Frms
{
    public partial class FrmTest : FrmBaseDialog
    {
        private void RunChipTest(object c)
        {
            try
            {
                WriteChipTestDebugMsg(g.CurLangMsg.ChipTest);

                // Cleared first so the flag ends up true only when every step below completes; any
                // throw leaves it false.
                chipTestPassed = false;
                cycleCount = 0;

                // Stops whatever the reader is doing so the inventory command below starts from a
                // stopped state.
                MsgBaseStop msgBaseStop = new MsgBaseStop();
                client.SendSynMsg(msgBaseStop);


                MsgBaseInventoryEpc msg = new MsgBaseInventoryEpc();
                // AntennaEnable 1 matches AntennaNum 1 used by the carrier-wave and VSWR steps, so
                // the same antenna is read and then measured.
                msg.AntennaEnable = 1;

                msg.InventoryMode = 1;

                client.SendSynMsg(msg);
                WriteChipTestDebugMsg(g.CurLangMsg.ChipTest_Handle_WaitReadTag);

                // Monitor.Wait must be called while holding signalLock, hence the lock block; it
                // releases the lock while waiting and returns true if another thread pulses it
                // within 5000 ms, false on timeout, which leads to the read-timeout branch.
                bool isRecieve = false;
                lock (signalLock)
                {
                    isRecieve = Monitor.Wait(signalLock, 5000);
                }

                if (isRecieve)
                {
                    // The reused stop message gets RtCode preset to 0xFF so the code read later
                    // comes from this send and not the earlier one; the same reset is applied
                    // before each reused message below.
                    msgBaseStop.RtCode = 0xFF;
                    client.SendSynMsg(msgBaseStop);

                    MsgTestCarrierWave msgTestCarrierWave = new MsgTestCarrierWave();
                    msgTestCarrierWave.AntennaNum = 1;
                    msgTestCarrierWave.FreqCursor = 1;
                    client.SendSynMsg(msgTestCarrierWave);

                    if (msgTestCarrierWave.RtCode != 0)
                    {
                        // The appended number is the failing frequency cursor: 1 here, 14 in the
                        // second pass.
                        throw new Exception(g.CurLangMsg.ChipTestAntSetWaveFailure + 1);
                    }

                    MsgTestVSWRcheck msgTestVSWRcheck = new MsgTestVSWRcheck();
                    client.SendSynMsg(msgTestVSWRcheck);

                    if (msgTestVSWRcheck.RtCode == 0)
                    {
                        // Passing needs PreValue minus SufValue of at least 70. For example, 120
                        // and 40 give 80 and pass, while 100 and 40 give 60 and throw the
                        // antenna-error message.
                        int temp = msgTestVSWRcheck.PreValue - msgTestVSWRcheck.SufValue;
                        WriteChipTestDebugMsg(g.CurLangMsg.ChipTest_Main_VSWRTag + msgTestVSWRcheck.PreValue + "-" +
                                              msgTestVSWRcheck.SufValue + "dB");
                        if (temp < 70)
                        {
                            throw new Exception(g.CurLangMsg.ChipTest_Main_AntError);
                        }
                    }
                    else
                    {
                        throw new Exception(g.CurLangMsg.ChipTestAntGetVSWRFailure);
                    }

                    // Second pass: stops the carrier wave, then repeats the carrier-wave and VSWR
                    // check at cursor 14 with the same message objects.
                    client.SendSynMsg(msgBaseStop);

                    msgTestCarrierWave.RtCode = 0xFF;
                    msgTestCarrierWave.AntennaNum = 1;
                    msgTestCarrierWave.FreqCursor = 14;
                    client.SendSynMsg(msgTestCarrierWave);

                    if (msgTestCarrierWave.RtCode != 0)
                    {
                        throw new Exception(g.CurLangMsg.ChipTestAntSetWaveFailure + 14);
                    }

                    msgTestVSWRcheck.RtCode = 0xFF;
                    client.SendSynMsg(msgTestVSWRcheck);

                    if (msgTestVSWRcheck.RtCode == 0)
                    {
                        int temp = msgTestVSWRcheck.PreValue - msgTestVSWRcheck.SufValue;
                        WriteChipTestDebugMsg(g.CurLangMsg.ChipTest_Main_VSWRTag + msgTestVSWRcheck.PreValue + "-" +
                                              msgTestVSWRcheck.SufValue + "dB");
                        if (temp < 70)
                        {
                            throw new Exception(g.CurLangMsg.ChipTest_Main_AntError);
                        }
                    }
                    else
                    {
                        throw new Exception(g.CurLangMsg.ChipTestAntGetVSWRFailure);
                    }
                }
                else
                {
                    // Even on timeout the inventory is stopped before the failure is thrown.
                    client.SendSynMsg(msgBaseStop);
                    throw new Exception(g.CurLangMsg.ChipTest_Handle_ReadTagTimeOut);
                }

                chipTestPassed = true;
                WriteChipTestDebugMsg(g.CurLangMsg.ChipTestResultSucceeded);
            }
            catch (Exception ex)
            {
                WriteChipTestDebugMsg(ex.Message);
            }

            // Reached after both success and failure, because the catch above takes every
            // Exception. The empty message ends the run's log output.
            RestoreButtonState();
            WriteChipTestDebugMsg(g.CurLangMsg.ChipTestTestOver);
            WriteChipTestDebugMsg("");
        }

        /// <summary>
        /// Writes one fixed default configuration. textReadme holds either the success text or the
        /// failing step's message, and the finally block always hands it to FinishWork.
        /// </summary>
        private void ApplyReaderSettings(object c)
        {
            string textReadme = "";
            try
            {
                //设置基带参数
                MsgBaseSetBaseband msgBaseSetBaseband = new MsgBaseSetBaseband();

                msgBaseSetBaseband.BaseSpeed = 0x01;
                msgBaseSetBaseband.Session = 0x00;
                msgBaseSetBaseband.QValue = 0x04;
                msgBaseSetBaseband.InventoryFlag = 0x00;

                client.SendSynMsg(msgBaseSetBaseband);
                if (msgBaseSetBaseband.RtCode != 0)
                {
                    // The numbers appended to failure texts (1 to 4) show which step failed. The
                    // baseband step uses ChipTestMainSetParamFailure, while the frequency step has
                    // its own text.
                    throw new Exception(g.CurLangMsg.ChipTestMainSetParamFailure + 1);
                }

                //设置频点
                MsgBaseSetFreqRange msgBaseSetFreqRange = new MsgBaseSetFreqRange();

                msgBaseSetFreqRange.FreqRangeIndex = 3;


                client.SendSynMsg(msgBaseSetFreqRange);
                if (msgBaseSetFreqRange.RtCode != 0)
                {
                    throw new Exception(g.CurLangMsg.ChipTestSetFreqFailure);
                }


                //设置功率
                MsgBaseSetPower msgBaseSetPower = new MsgBaseSetPower();
                msgBaseSetPower.DicPower = new Dictionary<byte, byte>();
                // A single power entry: key 0x01 with value 0x21. ButtonJob writes the same pair.
                msgBaseSetPower.DicPower.Add(0x01, 0x21);

                client.SendSynMsg(msgBaseSetPower);
                if (msgBaseSetPower.RtCode != 0)
                {
                    throw new Exception(g.CurLangMsg.ChipTestSetParamFailure + 2);
                }


                //设置开关用
                MsgAppSetBeepOnOff msgAppSetBeepOnOff = new MsgAppSetBeepOnOff();

                msgAppSetBeepOnOff.OnOff = 0;
                client.SendSynMsg(msgAppSetBeepOnOff);
                if (msgAppSetBeepOnOff.RtCode != 0)
                {
                    throw new Exception(g.CurLangMsg.ChipTestSetParamFailure + 3);
                }

                //设置GPI信息
                MsgAppSetGpiTrigger msgAppSetGpiTrigger = new MsgAppSetGpiTrigger();


                msgAppSetGpiTrigger.GpiPort = 0x00;
                msgAppSetGpiTrigger.TriggerStart = 0x01;
                msgAppSetGpiTrigger.TriggerCommand = "BB0022000022007E";
                // BtriggerCommand is derived from the hex text, so both fields carry the same
                // command; change them together. ConvertHexStringToByteArray needs valid hex text.
                msgAppSetGpiTrigger.BtriggerCommand = Util.ConvertHexStringToByteArray(msgAppSetGpiTrigger.TriggerCommand);
                msgAppSetGpiTrigger.TriggerOver = 0x02;

                client.SendSynMsg(msgAppSetGpiTrigger);
                if (msgAppSetGpiTrigger.RtCode != 0)
                {
                    throw new Exception(g.CurLangMsg.ChipTestSetParamFailure + 4);
                }


                textReadme = g.CurLangMsg.ChipTestTest_SetDefaultSucceed;
            }
            catch (Exception ex)
            {
                textReadme = ex.Message;
            }
            finally
            {
                FinishWork(textReadme);
            }
        }

        /// <summary>
        /// Carries one clicked button and its form into a worker call. Both fields must be set
        /// before HandleClick runs, since it reads them without checks.
        /// </summary>
        private sealed class ButtonJob
        {
            public Button srcBtn;
            public FrmTest owner;

            internal void HandleClick(object oo)
            {
                string Message = "";
                string param = "";
                try
                {
                    Button Sendbtn = srcBtn;


                    // Maps each known button Name to a regionLabels key. The key numbers do not
                    // follow button order; for example, BtnszszAPAC03 reads SzszParam08. Any other
                    // name leaves param empty and ends in the "参数错误!!" message.
                    switch (Sendbtn.Name)
                    {
                        case "BtnszszJNLMFR07":
                            param = owner.regionLabels["SzszParam01"];
                            break;
                        case "BtnszszAPAC02":
                            param = owner.regionLabels["SzszParam02"];
                            break;
                        case "BtnszszAPAC03":
                            param = owner.regionLabels["SzszParam08"];
                            break;
                        case "BtnszszJPNN":
                            param = owner.regionLabels["SzszParam03"];
                            break;
                        case "BtnszszJPNG":
                            param = owner.regionLabels["SzszParam04"];
                            break;
                        case "BtnszszLPTZ":
                            param = owner.regionLabels["SzszParam06"];
                            break;
                        case "BtnszszPTSD":
                            param = owner.regionLabels["SzszParam07"];
                            break;
                        case "BtnszszPTXC":
                            param = owner.regionLabels["SzszParam09"];
                            break;
                        case "BtnszszPreset09":
                            param = owner.regionLabels["SzszParam10"];
                            break;
                        case "BtnszszPreset10":
                            param = owner.regionLabels["SzszParam05"];
                            break;

                        default:
                            param = "";
                            break;
                    }

                    if (!string.IsNullOrEmpty(param))
                    {
                        // The label must hold exactly four hyphen-separated fields: remote
                        // address, port, channel number and cipher. For example, "host-9000-2-abc"
                        // gives port 9000 and channel 2. A hyphen inside any field yields more
                        // than four parts and is rejected with "参数错误!".
                        string[] s = System.Text.RegularExpressions.Regex.Split(param, "-");

                        if (s.Length == 4)
                        {
                            MsgAppSzszOnOff msgAppSzszOnOff = new MsgAppSzszOnOff();
                            msgAppSzszOnOff.RwType = 0x01; //写配置
                            msgAppSzszOnOff.OnOff = 0x01;

                            msgAppSzszOnOff.RemoteIp = s[0];
                            // Convert.ToUInt16 throws on non-numeric text or values above 65535.
                            // The catch turns that into the button's message.
                            msgAppSzszOnOff.RemotePort = Convert.ToUInt16(s[1]);
                            msgAppSzszOnOff.ChannelNo = Convert.ToUInt16(s[2]);
                            msgAppSzszOnOff.Cipher = s[3];

                            msgAppSzszOnOff.RebootTimer = 17405;

                            owner.client.SendSynMsg(msgAppSzszOnOff);
                            if (msgAppSzszOnOff.RtCode != 0)
                            {
                                throw new Exception("写配置参数失败!");
                            }
                        }
                        else
                        {
                            throw new Exception("参数错误!");
                        }
                    }
                    else
                    {
                        throw new Exception("参数错误!!");
                    }

                    // Reached only after the remote configuration write succeeded. Frequency range
                    // 0, power, device-manager servers and Ethernet settings are then written in
                    // that order, stopping at the first non-zero RtCode.
                    MsgBaseSetFreqRange msgBaseSetFreqRange = new MsgBaseSetFreqRange();

                    msgBaseSetFreqRange.FreqRangeIndex = 0x00;


                    owner.client.SendSynMsg(msgBaseSetFreqRange);
                    if (msgBaseSetFreqRange.RtCode != 0)
                    {
                        throw new Exception(g.CurLangMsg.ChipTestSetFreqFailure);
                    }


                    //设置功率
                    MsgBaseSetPower msgBaseSetPower = new MsgBaseSetPower();
                    msgBaseSetPower.DicPower = new Dictionary<byte, byte>();
                    msgBaseSetPower.DicPower.Add(0x01, 0x21);

                    owner.client.SendSynMsg(msgBaseSetPower);
                    if (msgBaseSetPower.RtCode != 0)
                    {
                        throw new Exception(g.CurLangMsg.ChipTestSetParamFailure + 2);
                    }

                    MsgAppDeviceManager msgAppDeviceManager = new MsgAppDeviceManager();
                    msgAppDeviceManager.RwType = 0x01;
                    msgAppDeviceManager.OnOff = 0x01;
                    msgAppDeviceManager.Cipher = ""; //密钥
                    msgAppDeviceManager.MainServerUrl = "http://203.0.113.10:9099/client1/LinuxWebService/LnuxWebService.asmx";
                    msgAppDeviceManager.BackServerUrl1 = "http://203.0.113.10:9099/client1/LinuxWebService/LnuxWebService.asmx";
                    msgAppDeviceManager.BackServerUrl2 = "http://203.0.113.10:9099/client1/LinuxWebService/LnuxWebService.asmx";

                    owner.client.SendSynMsg(msgAppDeviceManager);
                    if (msgAppDeviceManager.RtCode != 0)
                    {
                        throw new Exception("设置Manager参数失败!");
                    }

                    MsgAppSetEthernetIP ethernetIP = new MsgAppSetEthernetIP();
                    ethernetIP.AutoIp = 0x01;
                    ethernetIP.IP = "192.168.1.192";
                    ethernetIP.Mask = "255.255.255.0";
                    ethernetIP.Gateway = "192.168.1.1";
                    ethernetIP.Dns1 = "";
                    ethernetIP.Dns2 = "";


                    owner.client.SendSynMsg(ethernetIP);
                    if (ethernetIP.RtCode != 0)
                    {
                        throw new Exception(g.CurLangMsg.ChipTestSetParamFailure + 5);
                    }


                    Message = g.CurLangMsg.ChipTestTest_SetDefaultSucceed;
                }
                catch (Exception ex)
                {
                    Message = ex.Message;
                }
                finally
                {
                    // Runs in every case, putting either the success text or the first failure's
                    // message on the clicked button through the owner form.
                    owner.LocalizeButton(srcBtn, Message);
                }
            }
        }
    }
}
