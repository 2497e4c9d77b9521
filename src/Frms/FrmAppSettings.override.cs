/*
 * Event handlers for a settings dialog that read and write device settings over the shared
 * clientConn connection. A read handler builds a message, marks it RwType 0x00 where the type has
 * one, and sends it with SendSynMsg. When RtCode is 0, it copies reply fields from that same
 * object into controls or a tip; write handlers go the other way with RwType 0x01. Combo indices
 * are used directly as protocol values in both directions. Without a connection no message is
 * sent, and all handlers except the two preset handlers end silently on any exception through an
 * empty catch.
 */
using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.IO.Ports;
using System.Management;
using System.Net.NetworkInformation;

using System.Windows.Forms;
using System.Runtime.CompilerServices;

using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;

using DrataVel.Reader.Api.DAL;
using DrataVel.Reader.Api.Protocol.Gx;
using DrataVel.Reader.Api.Utils;

using DrataVel.Reader.Language;

namespace DrataVel.Reader.Demo.Frms
{
    public partial class FrmAppSettings : FrmBaseDialog
    {
        /// <summary>
        /// Reads the USB keyboard output settings and mirrors them into the on/off, encoding,
        /// prefix and suffix controls. After SendSynMsg returns, the reply fields RtCode, OnOff,
        /// Encode, Prefix and Suffix are read back from the same message object that was sent.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] private void GetUsbKeyboard(object sender, EventArgs e)
        {
            try
            {
              // Without a connection the handler does nothing and shows no tip.
              if (clientConn!=null)
              {
                  MsgAppUsbKeyboard cmd=new MsgAppUsbKeyboard();
			      cmd.RwType=0x00;
                  clientConn.SendSynMsg(cmd);
                  if(cmd.RtCode==0)
				   {
                       // The on/off value is used directly as a combo index, so a reply of 1
                       // selects the second item. A value beyond the item count makes the ComboBox
                       // throw, the catch swallows it, and no tip appears.
                       usbKeyboardCombo.SelectedIndex=(int)cmd.OnOff;
                       // 0xFF means no encoding was reported. Only 0 or 1 are applied; any other
                       // value leaves the encoding combo as it was.
                       if(cmd.Encode!=0xFF)
                       {
                           if(cmd.Encode<2)
                               encodeCombo.SelectedIndex=(int)cmd.Encode;
                       }
                       prefixBox.Text=cmd.Prefix;
                       // The preset combo is derived from the received text. Indices 2, 3 and 4
                       // stand for the three fixed strings PrefixPresetChanged writes, 0 for an
                       // empty prefix, and 1 for any other custom text. The fixed strings are
                       // compared first, so they win over the custom case.
                       if (prefixBox.Text.Equals(ResourceStrings.Lookup.B31xGN2Rb4x(22646)))
                       {
                           prefixPresetCombo.SelectedIndex = 2;
                       }
                       else if (prefixBox.Text.Equals(ResourceStrings.Lookup.B31xGN2Rb4x(13848)))
                       {
                           prefixPresetCombo.SelectedIndex = 3;
                       }
                       else if (prefixBox.Text.Equals(ResourceStrings.Lookup.B31xGN2Rb4x(22654)))
                       {
                           prefixPresetCombo.SelectedIndex = 4;
                       }
                       else if (string.IsNullOrEmpty(prefixBox.Text))
                       {
                           prefixPresetCombo.SelectedIndex = 0;
                       }
                       else
                       {
                           prefixPresetCombo.SelectedIndex = 1;
                       }
                       // Same mapping as the prefix, applied to the suffix controls, so a suffix
                       // equal to the second fixed string selects index 3.
                       suffixBox.Text = cmd.Suffix;
                       if (suffixBox.Text.Equals(ResourceStrings.Lookup.B31xGN2Rb4x(22646)))
                       {
                           suffixPresetCombo.SelectedIndex = 2;
                       }
                       else if (suffixBox.Text.Equals(ResourceStrings.Lookup.B31xGN2Rb4x(13848)))
                       {
                           suffixPresetCombo.SelectedIndex = 3;
                       }
                       else if (suffixBox.Text.Equals(ResourceStrings.Lookup.B31xGN2Rb4x(22654)))
                       {
                           suffixPresetCombo.SelectedIndex = 4;
                       }
                       else if (string.IsNullOrEmpty(suffixBox.Text))
                       {
                           suffixPresetCombo.SelectedIndex = 0;
                       }
                       else
                       {
                           suffixPresetCombo.SelectedIndex = 1;
                       }
					   // The success tip is shown only after every control has been filled; an
					   // exception partway through skips it.
					   ShowTip(FrmBaseDialog.GET_SUCCESS,2000);
				   }
				   else
				   	 ShowTip(FrmBaseDialog.GET_FAILURE,2000);
              }
            }
            catch
            { }
        }

        /// <summary>
        /// Writes the USB keyboard settings from the controls. It needs a connection and an on/off
        /// selection; otherwise nothing is sent.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] private void SetUsbKeyboard(object sender, EventArgs e)
        {
            try
            {
               if (clientConn!=null&& usbKeyboardCombo.SelectedIndex>=0)
               {
                   MsgAppUsbKeyboard cmd=new MsgAppUsbKeyboard();
                   // RwType 0x01 marks the message as a write, matching the 0x00 the read handler
                   // uses.
                   cmd.RwType=0x01;
                   cmd.OnOff=(byte)usbKeyboardCombo.SelectedIndex;
                   // Encoding, prefix and suffix are assigned only when the user supplied them. An
                   // unselected encoding or an empty box leaves that field at the value the
                   // message type starts with.
                   if(encodeCombo.SelectedIndex>=0)
                      cmd.Encode=(byte)encodeCombo.SelectedIndex;
                   if(prefixBox.Text!="")
                      cmd.Prefix=prefixBox.Text;
                   if(suffixBox.Text!="")
                      cmd.Suffix=suffixBox.Text;
                   // The call returns with RtCode and RtMsg filled on the same object, which the
                   // branch below inspects.
                   clientConn.SendSynMsg(cmd);
                   if(cmd.RtCode==0)
                      ShowTip(FrmBaseDialog.SET_SUCCESS,2000);
                   else
                      ShowTip(cmd.RtMsg,2000);
               }
            }
            catch
            { }
        }
        /// <summary>
        /// Reads the watchdog on/off value; the reply value becomes the watchdog combo index
        /// directly.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] private void GetWatchDog(object sender, EventArgs e)
        {
            try
            {
              if (clientConn!=null)
              {
                  MsgAppWatchDog cmd=new MsgAppWatchDog();
			      cmd.RwType=0x00;
                  clientConn.SendSynMsg(cmd);
                  if(cmd.RtCode==0)
				   {
                       watchDogCombo.SelectedIndex=(int)cmd.OnOff;
					   ShowTip(FrmBaseDialog.GET_SUCCESS,2000);
				   }
				   else
				   	 ShowTip(FrmBaseDialog.GET_FAILURE,2000);
              }
            }
            catch
            { }
        }

        /// <summary>
        /// Writes the selected watchdog index as the on/off byte with RwType 0x01. With no
        /// selection (index -1) nothing is sent.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] private void SetWatchDog(object sender, EventArgs e)
        {
            try
            {
               if (clientConn!=null&& watchDogCombo.SelectedIndex>=0)
               {
                   MsgAppWatchDog cmd=new MsgAppWatchDog();
                   cmd.RwType=0x01;
                   cmd.OnOff=(byte)watchDogCombo.SelectedIndex;
                   clientConn.SendSynMsg(cmd);
                   if(cmd.RtCode==0)
                      ShowTip(FrmBaseDialog.SET_SUCCESS,2000);
                   else
                      ShowTip(cmd.RtMsg,2000);
               }
            }
            catch
            { }
        }

        /// <summary>
        /// Reads the GPS on/off state using the same read pattern as the watchdog handler.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] private void GetGps(object sender, EventArgs e)
        {
            try
            {
              if (clientConn!=null)
              {
                  MsgAppGps cmd=new MsgAppGps();
			      cmd.RwType=0x00;
                  clientConn.SendSynMsg(cmd);
                  if(cmd.RtCode==0)
				   {
                       gpsCombo.SelectedIndex=(int)cmd.OnOff;
					   ShowTip(FrmBaseDialog.GET_SUCCESS,2000);
				   }
				   else
				   	 ShowTip(FrmBaseDialog.GET_FAILURE,2000);
              }
            }
            catch
            { }
        }

        /// <summary>
        /// Writes the GPS combo index as the on/off byte, so index 0 sends 0 and index 1 sends 1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] private void SetGps(object sender, EventArgs e)
        {
            try
            {
               if (clientConn!=null&& gpsCombo.SelectedIndex>=0)
               {
                   MsgAppGps cmd=new MsgAppGps();
                   cmd.RwType=0x01;
                   cmd.OnOff=(byte)gpsCombo.SelectedIndex;
                   clientConn.SendSynMsg(cmd);
                   if(cmd.RtCode==0)
                      ShowTip(FrmBaseDialog.SET_SUCCESS,2000);
                   else
                      ShowTip(cmd.RtMsg,2000);
               }
            }
            catch
            { }
        }

        /// <summary>
        /// Queries a single GPS value chosen in gpsItemCombo and shows the returned text as a tip
        /// rather than in a control.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] private void GetGpsItem(object sender, EventArgs e)
        {
            try
            {
                // The selection check runs before the connection check, so a missing item is
                // reported even when disconnected.
                if (gpsItemCombo.SelectedIndex<0)
                {
                    ShowTip(ResourceStrings.Lookup.B31xGN2Rb4x(22660), 2000);
                    return;
                }
              if (clientConn!=null)
              {
                  MsgAppGetGpsItem cmd=new MsgAppGetGpsItem();
                  // The combo index is the item type byte, so the third entry asks for item type
                  // 2.
                  cmd.ItemType = (byte)gpsItemCombo.SelectedIndex;
                  clientConn.SendSynMsg(cmd);
                  if(cmd.RtCode==0)
				   {
					   ShowTip(cmd.ItemValue, 2000);
				   }
				   else
				   	 ShowTip(FrmBaseDialog.GET_FAILURE,2000);
              }
            }
            catch
            { }
        }
        /// <summary>
        /// Reads the 4G network on/off state into net4GCombo.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] private void GetNet4G(object sender, EventArgs e)
        {
            try
            {
              if (clientConn!=null)
              {
                  MsgAppNet4G cmd=new MsgAppNet4G();
			      cmd.RwType=0x00;
                  clientConn.SendSynMsg(cmd);
                  if(cmd.RtCode==0)
				   {
                       net4GCombo.SelectedIndex=(int)cmd.OnOff;
					   ShowTip(FrmBaseDialog.GET_SUCCESS,2000);
				   }
				   else
				   	 ShowTip(FrmBaseDialog.GET_FAILURE,2000);
              }
            }
            catch
            { }
        }

        /// <summary>
        /// Writes the 4G network on/off state from net4GCombo's index; with no selection nothing is
        /// sent.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] private void SetNet4G(object sender, EventArgs e)
        {
            try
            {
               if (clientConn!=null&& net4GCombo.SelectedIndex>=0)
               {
                   MsgAppNet4G cmd=new MsgAppNet4G();
                   cmd.RwType=0x01;
                   cmd.OnOff=(byte)net4GCombo.SelectedIndex;
                   clientConn.SendSynMsg(cmd);
                   if(cmd.RtCode==0)
                      ShowTip(FrmBaseDialog.SET_SUCCESS,2000);
                   else
                      ShowTip(cmd.RtMsg,2000);
               }
            }
            catch
            { }
        }

        /// <summary>
        /// Asks for the IO key state and shows IoKeyPower, converted by Util.ParseToString, as a
        /// tip. This message carries no RwType and is only read.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] private void GetIoKeyState(object sender, EventArgs e)
        {
            try
            {
              if (clientConn!=null)
              {
                  MsgAppGetIoKeyState cmd=new MsgAppGetIoKeyState();
                  clientConn.SendSynMsg(cmd);
                  if(cmd.RtCode==0)
				   {
					   ShowTip(Util.ParseToString(cmd.IoKeyPower), 2000);
				   }
				   else
				   	 ShowTip(FrmBaseDialog.GET_FAILURE,2000);
              }
            }
            catch
            { }
        }

        /// <summary>
        /// Shows address, mask and gateway in one tip, with the same looked-up separator string
        /// placed between each pair.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] private void GetNet4GIp(object sender, EventArgs e)
        {
            try
            {
              if (clientConn!=null)
              {
                  MsgAppGet4GIp cmd=new MsgAppGet4GIp();
                  clientConn.SendSynMsg(cmd);
                  if(cmd.RtCode==0)
				   {
                        ShowTip(cmd.IP+ResourceStrings.Lookup.B31xGN2Rb4x(22726)+cmd.Mask+ResourceStrings.Lookup.B31xGN2Rb4x(22726)+cmd.Gateway,2000);
				   }
				   else
				   	 ShowTip(FrmBaseDialog.GET_FAILURE,2000);
              }
            }
            catch
            { }
        }

        /// <summary>
        /// Shows the reported state as text. The ?? guards against ToString returning null, so
        /// ShowTip always gets a string.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] private void GetInternetState(object sender, EventArgs e)
        {
            try
            {
              if (clientConn!=null)
              {
                  MsgAppGetInternetState cmd=new MsgAppGetInternetState();
                  clientConn.SendSynMsg(cmd);
                  if(cmd.RtCode==0)
				   {
					   ShowTip(cmd.State.ToString()??"", 2000);
				   }
				   else
				   	 ShowTip(FrmBaseDialog.GET_FAILURE,2000);
              }
            }
            catch
            { }
        }
        /// <summary>
        /// A selection in internetTopCombo is required; its index goes out as the priority.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] private void SetInternetTop(object sender, EventArgs e)
        {
            try
            {
                if (clientConn != null && internetTopCombo.SelectedIndex >= 0)
                {
                    MsgAppInternetTop cmd = new MsgAppInternetTop();
                    cmd.Priority = (byte)internetTopCombo.SelectedIndex;
                    clientConn.SendSynMsg(cmd);
                    // Unlike most other setters, a rejection shows the generic SET_FAILURE tip
                    // rather than the device's RtMsg.
                    if (cmd.RtCode == 0)
                        ShowTip(FrmBaseDialog.SET_SUCCESS, 2000);
                    else
                        ShowTip(FrmBaseDialog.SET_FAILURE, 2000);
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Reads the ICCID and shows it as a tip; a null value is shown as an empty string.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] private void GetNet4GIccid(object sender, EventArgs e)
        {
            try
            {
              if (clientConn!=null)
              {
                  MsgAppGet4gICCID cmd=new MsgAppGet4gICCID();
                  clientConn.SendSynMsg(cmd);
                  if(cmd.RtCode==0)
				   {
					   ShowTip(cmd.Iccid??"", 2000);
				   }
				   else
				   	 ShowTip(FrmBaseDialog.GET_FAILURE,2000);
              }
            }
            catch
            { }
        }

        /// <summary>
        /// Keeps prefixBox in step with the preset combo. Indices above 1 lock the box and fill it
        /// with a fixed string, index 0 clears it, and index 1 unlocks it while keeping the current
        /// text. An index of -1 also falls into the else branch and only re-enables the box.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] private void PrefixPresetChanged(object sender, EventArgs e)
        {
            if (prefixPresetCombo.SelectedIndex > 1)
            {
                // Locking the box means a preset value can only be changed by picking another
                // entry in the combo.
                prefixBox.Enabled = false;

                if (prefixPresetCombo.SelectedIndex==2)
                {
                    prefixBox.Text = ResourceStrings.Lookup.B31xGN2Rb4x(22646);
                }
                if (prefixPresetCombo.SelectedIndex==3)
                {
                    prefixBox.Text = ResourceStrings.Lookup.B31xGN2Rb4x(13848);
                }
                if (prefixPresetCombo.SelectedIndex==4)
                {
                    prefixBox.Text = ResourceStrings.Lookup.B31xGN2Rb4x(22654);
                }
            }
            else
            {
                if (prefixPresetCombo.SelectedIndex == 0)
                {
                    // Clearing on index 0 makes SetUsbKeyboard skip the prefix, since it assigns
                    // only non-empty text.
                    prefixBox.Text = "";
                }
                prefixBox.Enabled = true;
            }
        }
        /// <summary>
        /// Mirror of PrefixPresetChanged for suffixBox, using the same three fixed strings at
        /// indices 2 to 4.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] private void SuffixPresetChanged(object sender, EventArgs e)
        {
            if (suffixPresetCombo.SelectedIndex > 1)
            {
                suffixBox.Enabled = false;
                if (suffixPresetCombo.SelectedIndex == 2)
                {
                    suffixBox.Text = ResourceStrings.Lookup.B31xGN2Rb4x(22646);
                }
                if (suffixPresetCombo.SelectedIndex == 3)
                {
                    suffixBox.Text = ResourceStrings.Lookup.B31xGN2Rb4x(13848);
                }
                if (suffixPresetCombo.SelectedIndex == 4)
                {
                    suffixBox.Text = ResourceStrings.Lookup.B31xGN2Rb4x(22654);
                }
            }
            else
            {
                // As with the prefix, index 0 empties the box, while index 1 leaves the current
                // text editable.
                if (suffixPresetCombo.SelectedIndex == 0)
                {
                    suffixBox.Text = "";
                }
                suffixBox.Enabled = true;
            }
        }

        /// <summary>
        /// Reads the Ethernet IPv6 configuration into the address controls. Neither success nor
        /// failure shows a tip.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] private void GetEthernetIPv6(object sender, EventArgs e)
        {
            try
            {
                if (clientConn != null)
                {
                    MsgAppGetEthernetIPv6 cmd = new MsgAppGetEthernetIPv6();
                    clientConn.SendSynMsg(cmd);
                     if(cmd.RtCode==0)
				    {
                        // AutoIp 0 checks the automatic radio and 1 the static radio. Any other
                        // value leaves both radios as they were, while the address fields below
                        // are still filled.
                        if(cmd.AutoIp==0)
                        {
                             autoIpRadio.Checked=true;
                             staticIpRadio.Checked=false;
                        }
                        else if(cmd.AutoIp==1)
                        {
                            autoIpRadio.Checked=false;
                            staticIpRadio.Checked=true;
                        }
                        ipBox.Text=cmd.IP;
                        // The mask arrives as a number and is shown as its decimal text, the same
                        // form SetEthernetIPv6 parses back with uint.Parse.
                        maskBox.Text=cmd.Mask.ToString();
                        gatewayBox.Text=cmd.Gateway;
                        dns1Box.Text=cmd.Dns1;
                        dns2Box.Text=cmd.Dns2;
                        linkLocalBox.Text = cmd.IPLinkLocal;
                    }
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Sends the Ethernet IPv6 configuration. When dhcpRadio is checked, only AutoIp 0 goes out
        /// and the address boxes are ignored. Otherwise AutoIp 1 is sent with the trimmed address,
        /// mask, gateway and DNS fields.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] private void SetEthernetIPv6(object sender, EventArgs e)
        {
            try
            {
                if (clientConn != null)
                {
                    MsgAppSetEthernetIPv6 cmd = new MsgAppSetEthernetIPv6();
                    if(dhcpRadio.Checked)
                    {
                        cmd.AutoIp = (byte)0;
                    }
                    else
                    {
                        cmd.AutoIp = (byte)1;
                        cmd.IP=ipBox.Text.Trim();
                        // uint.Parse runs before anything is sent, so a mask box that is empty or
                        // not a whole number throws, the catch swallows it, and no message goes
                        // out. An entry of "64" becomes 64.
                        cmd.Mask=uint.Parse(maskBox.Text.Trim());
                        cmd.Gateway=gatewayBox.Text.Trim();
                        cmd.Dns1=dns1Box.Text.Trim();
                        cmd.Dns2=dns2Box.Text.Trim();
                    }
                    clientConn.SendSynMsg(cmd);
                    if (cmd.RtCode == 0)
                        ShowTip(FrmBaseDialog.SET_SUCCESS, 2000);
                    else
                        ShowTip(cmd.RtMsg, 2000);
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Reads the temperature control settings. Threshold and Temperature come back scaled by
        /// 100: a threshold of 2550 becomes 25.5 before the looked-up format string is applied. The
        /// current temperature is divided by 100 before the looked-up suffix text is appended. No
        /// tip is shown.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] private void GetTemperatureControl(object sender, EventArgs e)
        {
            try
            {
                if (clientConn != null)
                {
                    MsgAppGetTemperatureControl cmd = new MsgAppGetTemperatureControl();
                    clientConn.SendSynMsg(cmd);
                    if (cmd.RtCode == 0)
                    {
                        // On/off and action values are used directly as combo indices, as in the
                        // other read handlers.
                        temperatureOnOffCombo.SelectedIndex = (int)cmd.OnOff;
                        thresholdBox.Text = (cmd.Threshold/100.0).ToString(ResourceStrings.Lookup.B31xGN2Rb4x(22732));
                        actionCombo.SelectedIndex = (int)cmd.Action;
                        temperatureLabel.Text = (cmd.Temperature/100)+ResourceStrings.Lookup.B31xGN2Rb4x(4252);
                    }
                }
            }
            catch
            { }
        }
        /// <summary>
        /// Writes the temperature control settings. Fields are filled only when on/off and action
        /// are selected and the threshold box is not empty.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] private void SetTemperatureControl(object sender, EventArgs e)
        {
            try
            {
                if (clientConn != null)
                {
                    MsgAppSetTemperatureControl cmd = new MsgAppSetTemperatureControl();
                    if (temperatureOnOffCombo.SelectedIndex>=0 && !string.IsNullOrEmpty(thresholdBox.Text) && actionCombo.SelectedIndex >= 0)
                    {
                        cmd.OnOff=(byte)temperatureOnOffCombo.SelectedIndex;
                        // The threshold is scaled by 100 to match the read handler, so "25.5"
                        // becomes 2550. The short cast keeps the useful range at -327.68 to
                        // 327.67. double.Parse follows the current culture's decimal separator,
                        // and non-numeric text throws before the message is sent.
                        cmd.Threshold = (short)(double.Parse(thresholdBox.Text.Trim()) * 100);
                        cmd.Action=(byte)actionCombo.SelectedIndex;
                    }
                    clientConn.SendSynMsg(cmd);
                    if (cmd.RtCode == 0)
                        ShowTip(FrmBaseDialog.SET_SUCCESS, 2000);
                    else
                        ShowTip(cmd.RtMsg, 2000);
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Reads the group report settings. On/off and group type become combo indices, and the
        /// cycle time is shown as decimal text.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] private void GetGroupReport(object sender, EventArgs e)
        {
            try
            {
                if (clientConn != null)
                {
                    MsgAppGroupReportOnOff cmd = new MsgAppGroupReportOnOff();
                    cmd.RwType=0x00;
                    clientConn.SendSynMsg(cmd);
                    if (cmd.RtCode == 0)
                    {
                        groupOnOffCombo.SelectedIndex = (int)cmd.OnOff;
                        groupTypeCombo.SelectedIndex = (int)cmd.GroupType;
                        cycleTimeBox.Text = cmd.CycleTime.ToString();
                    }
                }
            }
            catch
            { }
        }
        /// <summary>
        /// Writes the group report settings with RwType 0x01. Fields are filled only when an on/off
        /// value is chosen and the cycle time box is not empty.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] private void SetGroupReport(object sender, EventArgs e)
        {
            try
            {
                if (clientConn != null)
                {
                    MsgAppGroupReportOnOff cmd = new MsgAppGroupReportOnOff();
                    cmd.RwType = 0x01;
                    if (groupOnOffCombo.SelectedIndex>=0 && !string.IsNullOrEmpty(cycleTimeBox.Text))
                    {
                        cmd.OnOff = (byte)groupOnOffCombo.SelectedIndex;
                        cmd.GroupType = (byte)groupTypeCombo.SelectedIndex;
                        // uint.Parse throws on negative or non-numeric cycle times. The exception
                        // ends the handler before SendSynMsg, so nothing reaches the device.
                        cmd.CycleTime = uint.Parse(cycleTimeBox.Text.Trim());
                    }
                    clientConn.SendSynMsg(cmd);
                    if (cmd.RtCode == 0)
                        ShowTip(FrmBaseDialog.SET_SUCCESS, 2000);
                    else
                        ShowTip(cmd.RtMsg, 2000);
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Reads the WiFi on/off state into wifiOnOffCombo, returning early when there is no
        /// connection.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] private void GetWifiOnOff(object sender, EventArgs e)
        {
            try
            {
                if (clientConn == null)
                    return;
                MsgAppGetWifiOnOff cmd = new MsgAppGetWifiOnOff();
                clientConn.SendSynMsg(cmd);
                if (cmd.RtCode == 0)
                {
                    wifiOnOffCombo.SelectedIndex = (int)cmd.OnOff;
                    ShowTip(FrmBaseDialog.GET_SUCCESS, 2000);
                }
                else
                {
                    ShowTip(FrmBaseDialog.GET_FAILURE, 2000);
                }
            }
            catch
            { }
        }
        /// <summary>
        /// Sends the WiFi on/off choice through SendUnsynMsg rather than SendSynMsg and never
        /// checks RtCode. The tip at the end is therefore shown whatever the device answers.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] private void SetWifiOnOff(object sender, EventArgs e)
        {
            try
            {
                if (clientConn == null)
                {
                    return;
                }
                if (wifiOnOffCombo.SelectedIndex >= 0)
                {
                    MsgAppSetWifiOnOff cmd = new MsgAppSetWifiOnOff();
                    cmd.OnOff = (byte)wifiOnOffCombo.SelectedIndex;
                    clientConn.SendUnsynMsg(cmd);
                    // This tip text passes through RCL.Val after the lookup, unlike the other
                    // tips, which use lookup results or FrmBaseDialog constants directly.
                    ShowTip(RCL.Val(ResourceStrings.Lookup.B31xGN2Rb4x(22740)), 2000);
                }
            }
            catch
            { }
        }
    }
}
