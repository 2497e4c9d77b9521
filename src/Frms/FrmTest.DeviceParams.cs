/*
 * Event handlers on the test dialog that read and write device parameters over `client`: RSSI
 * calibration, serial number and related credentials, working mode with serial-port settings, EPC
 * password, Ethernet MAC, register and gain values, frequency range, and two per-antenna commands.
 * Most handlers follow one pattern. If `client` is null they call LoadClient and send nothing.
 * Otherwise they build a message from form controls, send it synchronously, and on RtCode 0 copy
 * reply fields into controls and show a tip. Nearly every handler catches and discards exceptions,
 * so bad input fails silently. The antenna radio buttons store a bit mask in antennaGroupBox.Tag,
 * which the two antenna commands read.
 */
using DrataVel.Reader.Api.Protocol.Gx;
using DrataVel.Reader.Api.Utils;
using DrataVel.Reader.Language;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

namespace DrataVel.Reader.Demo.Frms
{
	public partial class FrmTest : FrmBaseDialog
	{
		/// <summary>
		/// Sends the SJC capacity test and shows the I, Q and S bytes and the SJC value. The
		/// request flag is set only when the checkbox is ticked; otherwise the message keeps its
		/// default.
		/// </summary>
		private void ReadSjcCapacity(object c, System.EventArgs e)
		{
			try
			{
				if ((object)client != null)
				{
					MsgTestSJCCapacity m = new MsgTestSJCCapacity();
					if (GetSjcCheckBox.Checked)
					{
						m.IsGetSJC = true;
					}
					client.SendSynMsg(m);
					if (m.RtCode == 0)
					{
						// Each single byte is wrapped in a one-element array so the shared
						// byte-array hex formatter can display it.
						IValueBox.Text = DrataVel.Reader.Api.Utils.Util.BytesToHexString(new byte[] { m.ValueI });
						QValueBox.Text = DrataVel.Reader.Api.Utils.Util.BytesToHexString(new byte[] { m.ValueQ });
						SValueBox.Text = DrataVel.Reader.Api.Utils.Util.BytesToHexString(new byte[] { m.ValueS });
						SjcValueBox.Text = m.SjcValue.ToString();
						ShowTip(OPTION_SUCCESS, 2000);
					}
					else
					{
						ShowTip(GET_FAILURE, 2000);
					}
				}
				else
				{
					// Without a client the request is not sent; LoadClient runs instead and the
					// user has to trigger the read again.
					LoadClient();
				}
			}
			catch (Exception ex)
			{
			}
			finally
			{
			}
		}
		/// <summary>
		/// Re-reads both the VSWR check and the SJC values by calling their handlers directly with
		/// null sender and args. ReadSjcCapacity ignores both arguments.
		/// </summary>
		private void RefreshTestValues(object c, System.EventArgs e)
		{
			OnVswrCheckClick(null, null);
			ReadSjcCapacity(null, null);
		}
		private void GetRssiCalibration(object c, System.EventArgs e)
		{
			try
			{
				if ((object)client != null)
				{
					MsgTestGetRssiCalibration m = new MsgTestGetRssiCalibration();
					client.SendSynMsg(m);
					if (m.RtCode == 0)
					{
						RssiCalibrationBox.Text = m.StandardValue.ToString();
						ShowTip(GET_SUCCESS, 2000);
					}
				}
				else
				{
					LoadClient();
				}
			}
			catch (Exception ex)
			{
			}
			finally
			{
			}
		}
		private void SetRssiCalibration(object c, System.EventArgs e)
		{
			try
			{
				if ((object)client != null)
				{
					MsgTestSetRssiCalibration m = new MsgTestSetRssiCalibration();
					// short.Parse throws for empty text, non-numeric text or values outside
					// -32768..32767. The catch below swallows that, so nothing is sent and no tip
					// is shown.
					m.StandardValue = short.Parse(RssiCalibrationBox.Text.Trim());
					client.SendSynMsg(m);
					if (m.RtCode == 0)
					{
						ShowTip(SET_SUCCESS, 2000);
					}
				}
				else
				{
					LoadClient();
				}
			}
			catch (Exception ex)
			{
			}
			finally
			{
			}
		}
		private void SetSerialNo(object c, System.EventArgs e)
		{
			try
			{
				if ((object)client != null)
				{
					// The trimmed serial number must be exactly 20 characters; any other length
					// shows a localized tip and sends nothing.
					if (!string.IsNullOrEmpty(SerialNoBox.Text) && SerialNoBox.Text.Trim().Length == 20)
					{
						MsgTestSerialNoSet m = new MsgTestSerialNoSet();
						m.Imei = SerialNoBox.Text.Trim();
						// Each optional field is copied only when its box has text, so empty boxes
						// leave the message property at its default.
						if (!String.IsNullOrEmpty(TuyaPidBox.Text))
						{
							m.TuyaPid = TuyaPidBox.Text.Trim();
						}
						if (!String.IsNullOrEmpty(TuyaUuidBox.Text))
						{
							m.TuyaUuid = TuyaUuidBox.Text.Trim();
						}
						if (!String.IsNullOrEmpty(TuyaAuthKeyBox.Text))
						{
							m.TuyaAuthKey = TuyaAuthKeyBox.Text.Trim();
						}
						if (!String.IsNullOrEmpty(TuyaShortUrlBox.Text))
						{
							m.TuyaShortUrl = TuyaShortUrlBox.Text.Trim();
						}
						client.SendSynMsg(m);
						if (m.RtCode == 0)
						{
							ShowTip(SET_SUCCESS, 2000);
						}
						else
						{
							ShowTip(m.RtMsg, 2000);
						}
					}
					else
					{
						ShowTip(RCL.Val("WJ3zWkOWZd"), 2000);
					}
				}
				else
				{
					LoadClient();
				}
			}
			catch (Exception ex)
			{
			}
			finally
			{

			}
		}
		private void GetSerialNo(object c, System.EventArgs e)
		{
			try
			{
				if ((object)client != null)
				{
					MsgAppGetReaderInfo m = new MsgAppGetReaderInfo();
					// Waits with a 1000 timeout argument instead of the default used by most other
					// handlers.
					client.SendSynMsg(m, 1000);
					if (m.RtCode == 0)
					{
						// The serial box is always overwritten. The optional boxes change only
						// when the reply has a non-empty value, so earlier text in them stays
						// otherwise.
						SerialNoBox.Text = m.Imei;
						if (!String.IsNullOrEmpty(m.TuyaPid))
						{
							TuyaPidBox.Text = m.TuyaPid;
						}
						if (!String.IsNullOrEmpty(m.TuyaUuid))
						{
							TuyaUuidBox.Text = m.TuyaUuid;
						}
						if (!String.IsNullOrEmpty(m.TuyaAuthKey))
						{
							TuyaAuthKeyBox.Text = m.TuyaAuthKey;
						}
						if (!String.IsNullOrEmpty(m.TuyaShortUrl))
						{
							TuyaShortUrlBox.Text = m.TuyaShortUrl;
						}
						ShowTip(GET_SUCCESS, 2000);
					}
					else
					{
						ShowTip(GET_FAILURE, 2000);
					}
				}
				else
				{
					LoadClient();
				}
			}
			catch (Exception ex)
			{
			}
			finally
			{
				
			}
		}
		private void GetWorkingMode(object c, System.EventArgs e)
		{
			try
			{
				if ((object)client != null)
				{
					MsgTestWorkingModeGet m = new MsgTestWorkingModeGet();
					client.SendSynMsg(m, 1000);
					if (m.RtCode == 0)
					{
						// Device mode codes go through ModeToIndex, and an unknown code throws
						// KeyNotFoundException, which is swallowed. The serial settings are used
						// directly as combo indices, so the device values must follow the combo
						// item order. An out-of-range value throws and skips the remaining
						// assignments and the tip.
						WorkingModeCombo.SelectedIndex = ModeToIndex(m.Mode);
						Rs485BaudrateCombo.SelectedIndex = m.Rs485Baudrate;
						Rs485DatabitsCombo.SelectedIndex = m.Rs485Databits;
						Rs485ParityCombo.SelectedIndex = m.Rs485Parity;
						Rs485StopbitsCombo.SelectedIndex = m.Rs485Stopbits;
						Rs232BaudrateCombo.SelectedIndex = m.Rs232Baudrate;
						ShowTip(GET_SUCCESS, 2000);
					}
					else
					{
						ShowTip(GET_FAILURE, 2000);
					}
				}
				else
				{
					LoadClient();
				}
			}
			catch (Exception ex)
			{
			}
			finally
			{
				
			}
		}

		private void SetWorkingMode(object c, System.EventArgs e)
		{
			try
			{
				if ((object)client != null)
				{
					MsgTestWorkingModeSet m = new MsgTestWorkingModeSet();

					if (WorkingModeCombo.SelectedIndex >= 0)
					{
						m.Mode = (byte)(IndexToMode(WorkingModeCombo.SelectedIndex));
						// Index 1 (mode 8) sends the RS485 settings and index 2 (mode 9) sends the
						// RS232 baud rate; the other modes send no serial settings.
						if (WorkingModeCombo.SelectedIndex == 1)
						{
							//RS485
							if (Rs485BaudrateCombo.SelectedIndex < 0 || Rs485DatabitsCombo.SelectedIndex < 0 || Rs485ParityCombo.SelectedIndex < 0 || Rs485StopbitsCombo.SelectedIndex < 0)
							{
								// A missing selection throws a localized message, which the catch
								// below shows as a tip.
								throw new Exception(RCL.Val("s6XzsOY8RR"));
							}
							m.Rs485Baudrate = (byte)Rs485BaudrateCombo.SelectedIndex;
							m.Rs485Databits = (byte)Rs485DatabitsCombo.SelectedIndex;
							m.Rs485Parity = (byte)Rs485ParityCombo.SelectedIndex;
							m.Rs485Stopbits = (byte)Rs485StopbitsCombo.SelectedIndex;
						}
						else if (WorkingModeCombo.SelectedIndex == 2)
						{
							//RS232
							if (Rs232BaudrateCombo.SelectedIndex < 0)
							{
								throw new Exception(RCL.Val("s6XzsOY8RR"));
							}
							m.Rs232Baudrate = (byte)Rs232BaudrateCombo.SelectedIndex;
						}
						client.SendSynMsg(m);
						if (m.RtCode == 0)
						{
							ShowTip(SET_SUCCESS, 2000);
						}
						else
						{
							ShowTip(m.RtMsg, 2000);
						}
					}
					else
					{
						throw new Exception(RCL.Val("s6XzsOY8RR"));
					}
				}
				else
				{
					LoadClient();
				}
			}
			catch (Exception ex)
			{
				// Unlike the other handlers, this one shows the exception text, so validation
				// failures reach the user.
				ShowTip(ex.Message, 2000);
			}
			finally
			{
				
			}
		}

		private void RestoreDefault(object c, System.EventArgs e)
		{
			try
			{
				if ((object)client != null)
				{
					MsgAppRestoreDefault m = new MsgAppRestoreDefault();
					// The restore is sent without waiting for a reply. The 500 ms sleep blocks the
					// UI thread. SetWorkingMode then re-sends the mode currently selected in the
					// dialog, so that selection is applied again after the reset.
					client.SendUnsynMsg(m);
					System.Threading.Thread.Sleep(500);
					SetWorkingMode(null, null);
				}
				else
				{
					LoadClient();
				}
			}
			catch (Exception ex)
			{
			}
			finally
			{
				
			}
		}
		/// <summary>
		/// Maps a device mode code to a combo position: 1→0, 8→1, 9→2, 10→3, 11→4. Any other code
		/// throws KeyNotFoundException. A new dictionary is built on each call.
		/// </summary>
		private int ModeToIndex(int c)
		{
			return new Dictionary<int, int>
					  {
						{1,0},
						{8,1},
						{9,2},
						{10,3},
						{11,4}
					  }[c];
		}
		/// <summary>
		/// Inverse of ModeToIndex: combo position 0→1, 1→8, 2→9, 3→10, 4→11. A position outside
		/// 0..4 throws KeyNotFoundException.
		/// </summary>
		private int IndexToMode(int c)
		{
			return new Dictionary<int, int>
					  {
						{0,1},
						{1,8},
						{2,9},
						{3,10},
						{4,11}
					  }[c];
		}
		private void GetEpcEncryptParam(object c, System.EventArgs e)
		{
			try
			{
				if ((object)client != null)
				{
					MsgTestGetEpcEncryParam m = new MsgTestGetEpcEncryParam();
					client.SendSynMsg(m);
					if (m.RtCode == 0)
					{
						// The password is converted to a two-byte array and shown as hex in the
						// password box.
						byte[] byteValue = Util.ConvertIntToByteArray(m.Password, 2);
						EpcPasswordBox.Text = Util.ConvertByteArrayToHexString(byteValue);
						ShowTip(GET_SUCCESS, 2000);
					}
				}
				else
				{
					LoadClient();
				}
			}
			catch (Exception ex)
			{
			}
			finally
			{
			}
		}

		private void SetEpcEncryptParam(object c, System.EventArgs e)
		{
			try
			{
				if ((object)client != null)
				{
					MsgTestSetEpcEncryParam m = new MsgTestSetEpcEncryParam();
					// Hex text is turned into bytes and then into bits. CalculateVal reads 16 bits
					// starting at bit 0; startvalue is passed by reference and is advanced by the
					// call. The result is narrowed to ushort.
					BitArray passwordvalue = Util.ConvertByteArrayToBitArray(Util.ConvertHexStringToByteArray(EpcPasswordBox.Text.Trim()));
					int startvalue = 0;
					m.Password = (ushort)(ulong)Util.CalculateVal(ref passwordvalue, ref startvalue, 16);
					client.SendSynMsg(m);
					if (m.RtCode == 0)
					{
						ShowTip(SET_SUCCESS, 2000);
					}
				}
				else
				{
					LoadClient();
				}
			}
			catch (Exception ex)
			{
			}
			finally
			{
			}
		}
		private void GetEthernetMac(object c, System.EventArgs e)
		{
			try
			{
				if ((object)client != null)
				{
					MsgAppGetEthernetMac m = new MsgAppGetEthernetMac();
					client.SendSynMsg(m);
					if (m.RtCode == 0)
					{
						EthernetMacBox.Text = m.EthernetMac;
					}
				}
				else
				{
					LoadClient();
				}
			}
			catch (Exception ex)
			{
			}
			finally
			{
			}
		}

		private void SetEthernetMac(object c, System.EventArgs e)
		{
			try
			{
				if ((object)client != null)
				{
					// Only the length is checked: 17 characters matches six two-digit pairs with
					// separators, as in "AA:BB:CC:DD:EE:FF".
					if (!string.IsNullOrEmpty(EthernetMacBox.Text) && EthernetMacBox.Text.Trim().Length == 17)
					{
						MsgAppSetReaderMac m = new MsgAppSetReaderMac();
						m.EthernetMac = EthernetMacBox.Text.Trim();
						client.SendSynMsg(m);
						if (m.RtCode == 0)
						{
							ShowTip(SET_SUCCESS, 2000);
						}else
						{
							ShowTip(m.RtMsg, 2000);
						}
					}
					else
					{
						ShowTip(RCL.Val("WJ3zWkOWZd"), 2000);
					}
				}
				else
				{
					LoadClient();
				}
			}
			catch (Exception ex)
			{
			}
			finally
			{
				
			}
		}

		private void ReadRegister(object c, System.EventArgs e)
		{

			try
			{
				// An empty address shows a localized tip and returns before any message is built.
				if (string.IsNullOrEmpty(RegisterAddressBox.Text.Trim()))
				{
					ShowTip(RCL.Val("lp3zYi4YBW"), 2000);
					return;
				}
				MsgTestR2000RegisterRW m = new MsgTestR2000RegisterRW();
				m.RwType = 0;
				byte[] start = Util.ConvertHexStringToByteArray(RegisterAddressBox.Text.Trim());
				// The bytes are reversed so that BitConverter on a little-endian machine reads the
				// typed hex as big-endian. For example, "0102" gives {01,02}, then {02,01}, which
				// reads as 0x0102. With "010203" the last two typed bytes win (0x0203). A single
				// byte throws, and the exception is swallowed.
				Array.Reverse(start);
				m.Start = BitConverter.ToUInt16(start, 0);
				client.SendSynMsg(m);
				if (m.RtCode == 0)
				{
					byte[] byteValue = Util.ConvertIntToByteArray(m.ReadData, 2);
					RegisterValueBox.Text = Util.ConvertByteArrayToHexString(byteValue);
					ShowTip(OPTION_SUCCESS, 2000);
				}
				else
				{
					// The value box is cleared on failure so that an old reading is not mistaken
					// for the new one.
					RegisterValueBox.Text = "";
					ShowTip(m.RtMsg, 2000);
				}
			}
			catch (Exception ex)
			{
			}
			finally
			{
				
			}
		}
		private void WriteRegister(object c, System.EventArgs e)
		{

			try
			{
				if (string.IsNullOrEmpty(RegisterAddressBox.Text.Trim()) ||
				    string.IsNullOrEmpty(RegisterValueBox.Text.Trim())
				   )
				{
					ShowTip(RCL.Val("lp3zYi4YBW"), 2000);
					return;
				}
				MsgTestR2000RegisterRW m = new MsgTestR2000RegisterRW();
				m.RwType = 1;
				byte[] start = Util.ConvertHexStringToByteArray(RegisterAddressBox.Text.Trim());
				Array.Reverse(start);
				m.Start = BitConverter.ToUInt16(start, 0);
				byte[] writeData = Util.ConvertHexStringToByteArray(RegisterValueBox.Text.Trim());
				// Value text is reversed for the same reason as the address, so typed "ABCD" is
				// sent as 0xABCD.
				Array.Reverse(writeData);
				m.WriteData = BitConverter.ToUInt16(writeData, 0);
				client.SendSynMsg(m);
				if (m.RtCode == 0)
				{
					ShowTip(OPTION_SUCCESS, 2000);
				}
				else
				{
					ShowTip(m.RtMsg, 2000);
				}
			}
			catch (Exception ex)
			{
			}
			finally
			{
				
			}
		}

		/// <summary>
		/// This handler has no try/catch, so exceptions from sending or formatting propagate to the
		/// WinForms event dispatcher.
		/// </summary>
		private void GetGain(object c, System.EventArgs e)
		{
			if ((object)client == null)
			{
				LoadClient();
				return;
			}
			MsgTestR2000Gain m = new MsgTestR2000Gain();
			m.RwType = 0;
			client.SendSynMsg(m);
			if (m.RtCode == 0)
			{
				byte[] byteValue = Util.ConvertIntToByteArray(m.ReadData, 2);
				GainValueBox.Text = Util.ConvertByteArrayToHexString(byteValue);
				ShowTip(OPTION_SUCCESS, 2000);
			}
			else
			{
				// Cleared on failure, as in ReadRegister.
				GainValueBox.Text = "";
				ShowTip(m.RtMsg, 2000);
			}
		}
		private void SetGain(object c, System.EventArgs e)
		{
			try
			{
				if ((object)client != null)
				{
					if (string.IsNullOrEmpty(GainValueBox.Text.Trim()))
					{
						ShowTip(RCL.Val("lp3zYi4YBW"), 2000);
						return;
					}
					var m = new MsgTestR2000Gain();
					m.RwType = 1;
					byte[] writeData = Util.ConvertHexStringToByteArray(GainValueBox.Text.Trim());
					// Reversal makes the typed hex big-endian on a little-endian machine, as for
					// the register value.
					Array.Reverse(writeData);
					m.WriteData = BitConverter.ToUInt16(writeData, 0);
					client.SendSynMsg(m);
					if (m.RtCode == 0)
					{
						ShowTip(SET_SUCCESS, 2000);
					}
				}
				else
				{
					LoadClient();
				}
			}
			catch (Exception ex)
			{
			}
			finally
			{
				
			}
		}
		private void GetFreqRange(object c, System.EventArgs e)
		{
			try
			{
				if ((object)client != null)
				{
					MsgBaseGetFreqRange m = new MsgBaseGetFreqRange();
					client.SendSynMsg(m);
					// A reported index of 255 leaves the combo unchanged. RtCode is not checked,
					// and RefreshFrequencyCombos runs in every case.
					if (255 != m.FreqRangeIndex)
					{
						secondFreqRangeCombo.SelectedIndex = m.FreqRangeIndex;
					}
					RefreshFrequencyCombos();
				}
				else
				{
					LoadClient();
				}
			}
			catch (Exception ex)
			{
			}
			finally
			{
				
			}
		}
		private void SetFreqRange(object c, System.EventArgs e)
		{
			try
			{
				// Sends only when a range is selected. The combo position is sent as the range
				// index, so the item order must match the device's numbering.
				if (secondFreqRangeCombo.SelectedIndex >= 0)
				{
					MsgBaseSetFreqRange m = new MsgBaseSetFreqRange();
					m.FreqRangeIndex = (byte)secondFreqRangeCombo.SelectedIndex;
					client.SendSynMsg(m);
					if (m.RtCode == 0)
					{
						// The frequency combos are refreshed only after a successful set, so they
						// reflect the newly applied range.
						ShowTip(RCL.Val("MRGSAnJJMj"), 2000);
						RefreshFrequencyCombos();
					}
				}
			}
			catch (Exception ex)
			{
			}
			finally
			{
				
			}
		}
		/// <summary>
		/// CheckedChanged fires for both the button losing the check and the one gaining it, so
		/// only the checked button updates the mask.
		/// </summary>
		private void OnAntennaRadioCheckedChanged(object c, System.EventArgs e)
		{
			RadioButton rbtn = c as RadioButton;
			if (rbtn != null && rbtn.Checked)
			{
				// The radio Tag holds an antenna number n, and the mask is 2^n. For example, Tag
				// "3" gives 8, which is bit 3. The mask is stored on the group box for the two
				// antenna commands.
				var value = (uint)Math.Pow(2, uint.Parse(rbtn.Tag.ToString()));
				antennaGroupBox.Tag = value;
			}
		}
		private void SendGjbNak(object c, System.EventArgs e)
		{
			try
			{
				if ((object)client != null)
				{
					// Reads the mask stored by OnAntennaRadioCheckedChanged. With no frequency
					// selected, SelectedIndex -1 cast to byte becomes 255.
					var value = uint.Parse(antennaGroupBox.Tag.ToString());
					MsgTestGjbNAK m = new MsgTestGjbNAK();
					m.AntennaNum = value;
					m.FreqCursor = (byte)frequencyComboBox.SelectedIndex;
					client.SendSynMsg(m);
					if (m.RtCode == 0)
					{
						ShowTip(OPTION_SUCCESS, 2000);
					}
					else
					{
						ShowTip(m.RtMsg, 2000);
					}
				}
				else
				{
					LoadClient();
				}
			}
			catch (Exception ex)
			{
			}
			finally
			{
				
			}
		}
		/// <summary>
		/// Same flow as SendGjbNak, using the other antenna message type with the same mask and
		/// frequency cursor.
		/// </summary>
		private void SendGjbRefresh(object c, System.EventArgs e)
		{
			try
			{
				if ((object)client != null)
				{
					var value = uint.Parse(antennaGroupBox.Tag.ToString());
					MsgTestGjbREFRESHRN m = new MsgTestGjbREFRESHRN();
					m.AntennaNum = value;
					m.FreqCursor = (byte)frequencyComboBox.SelectedIndex;
					client.SendSynMsg(m);
					if (m.RtCode == 0)
					{
						ShowTip(OPTION_SUCCESS, 2000);
					}
					else
					{
						ShowTip(m.RtMsg, 2000);
					}
				}
				else
				{
					LoadClient();
				}
			}
			catch (Exception ex)
			{
			}
			finally
			{
				
			}
		}
	}
}
