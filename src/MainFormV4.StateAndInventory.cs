/*
 * Part of the main window that moves the UI between reader states and builds and sends inventory
 * commands. Init runs first: it hooks the API log, puts the UI in the disconnected state, loads
 * two stored values, reads the waitForReturn and stopBeforeInventory flags from configuration and
 * starts the background loops. Each inventory handler can send a stop first, then builds a
 * protocol-specific message from the Tag values of the mode controls, either directly or through a
 * custom-read dialog. It sends the message synchronously or asynchronously depending on
 * waitForReturn, and may then call EnableButton to enter the Read state. The handlers share
 * clientConn, lastInventoryMsg and these two flags.
 */
using DevComponents.DotNetBar.Metro;
using DrataVel.Reader.Api.Protocol.Gx;
using DrataVel.Reader.Api.Utils;
using DrataVel.Reader.Demo.Config;
using DrataVel.Reader.Demo.Frms;
using DrataVel.Reader.Language;
using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Message = DrataVel.Reader.Api.Protocol.Gx.Message;

namespace DrataVel.Reader.Demo
{
	public partial class MainFormV4 : MetroAppForm
	{
		/// <summary>
		/// Every branch calls ClearUpdateFlag before returning. A state value with no case changes
		/// nothing and skips that call.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void EnableButton(eReaderState type)
		{
			// Maps a reader state to which controls are usable and which result columns show.
			// Every Read* case stores readerState as Read, so code that later checks readerState
			// cannot tell the protocol-specific reads apart from a plain Read.
			switch (type)
			{
				// Unlike Free, this state also stops the Counter timer. That makes it the path
				// that ends a timed read session.
				case eReaderState.Connected:
				{
					// Connected re-enables every option and action button and stops the session
					// timer.
					readerState = eReaderState.Connected;
					optionButton1.Enabled = true;
					optionButton2.Enabled = true;
					metroButtonConnectNetWork.Enabled = true;
					optionButton4.Enabled = true;
					optionButton5.Enabled = true;
					optionButton6.Enabled = true;
					optionButton7.Enabled = true;
					optionButton8.Enabled = true;
					optionButton9.Enabled = true;
					optionButton8.Enabled = true;
					optionButton10.Enabled = true;
					optionButton11.Enabled = true;
					optionButton12.Enabled = true;
					actionButton1.Enabled = true;
					actionButton2.Enabled = true;
					actionButton3.Enabled = true;
					DrataVel.Reader.Demo.Entity.Counter.TimeStop();
					ClearUpdateFlag();
					return;
				}
				// Only the three action buttons are disabled here. The option buttons keep
				// whatever Enabled value the previous state gave them.
				case eReaderState.Disconnected:
				{
					readerState = eReaderState.Disconnected;
					actionButton1.Enabled = false;
					actionButton2.Enabled = false;
					actionButton3.Enabled = false;
					ClearUpdateFlag();
					return;
				}
				// The plain Read state is the only one that also calls ApplyReportInterval and
				// ConnectLogSession. It hides all four extra result columns. Like every Read
				// variant, it leaves actionButton1 untouched, so that button stays as it was while
				// a read runs.
				case eReaderState.Read:
				{
					readerState = eReaderState.Read;
					optionButton1.Enabled = false;
					optionButton2.Enabled = false;
					metroButtonConnectNetWork.Enabled = false;
					optionButton4.Enabled = false;
					optionButton5.Enabled = false;
					optionButton6.Enabled = false;
					optionButton7.Enabled = false;
					optionButton8.Enabled = false;
					optionButton11.Enabled = false;
					optionButton9.Enabled = false;
					optionButton10.Enabled = false;
					optionButton12.Enabled = false;
					actionButton2.Enabled = false;
					actionButton3.Enabled = false;
					dataGrid.Columns["CtesiusLTU27"].Visible = false;
					dataGrid.Columns["Humidity"].Visible = false;
					dataGrid.Columns["CtesiusLTU31"].Visible = false;
					dataGrid.Columns["Nvm2d"].Visible = false;
					DrataVel.Reader.Demo.Entity.Counter.TimeStart();
					SignalCountUpdate();
					ApplyReportInterval();
					ClearUpdateFlag();
					ConnectLogSession();
					return;
				}
				case eReaderState.ReadHumidity:
				{
					// The humidity read only turns Humidity on. It leaves CtesiusLTU27, CtesiusLTU31
					// and Nvm2d as the previous state set them.
					readerState = eReaderState.Read;
					optionButton1.Enabled = false;
					optionButton2.Enabled = false;
					metroButtonConnectNetWork.Enabled = false;
					optionButton4.Enabled = false;
					optionButton5.Enabled = false;
					optionButton6.Enabled = false;
					optionButton7.Enabled = false;
					optionButton8.Enabled = false;
					optionButton9.Enabled = false;
					optionButton10.Enabled = false;
					optionButton11.Enabled = false;
					optionButton12.Enabled = false;
					actionButton2.Enabled = false;
					actionButton3.Enabled = false;
					dataGrid.Columns["Humidity"].Visible = true;
					DrataVel.Reader.Demo.Entity.Counter.TimeStart();
					ClearUpdateFlag();
					return;
				}
				// Each column-specific read hides the other protocol columns and shows its own.
				// Humidity is left as the previous state set it.
				case eReaderState.ReadCtesiusLtu27:
				{
					readerState = eReaderState.Read;
					optionButton1.Enabled = false;
					optionButton2.Enabled = false;
					metroButtonConnectNetWork.Enabled = false;
					optionButton4.Enabled = false;
					optionButton5.Enabled = false;
					optionButton6.Enabled = false;
					optionButton7.Enabled = false;
					optionButton8.Enabled = false;
					optionButton9.Enabled = false;
					optionButton10.Enabled = false;
					optionButton11.Enabled = false;
					optionButton12.Enabled = false;
					actionButton2.Enabled = false;
					actionButton3.Enabled = false;
					dataGrid.Columns["Nvm2d"].Visible = false;
					dataGrid.Columns["CtesiusLTU31"].Visible = false;
					dataGrid.Columns["CtesiusLTU27"].Visible = true;
					DrataVel.Reader.Demo.Entity.Counter.TimeStart();
					ClearUpdateFlag();
					return;
				}
				case eReaderState.ReadCtesiusLtu31:
				{
					readerState = eReaderState.Read;
					optionButton1.Enabled = false;
					optionButton2.Enabled = false;
					metroButtonConnectNetWork.Enabled = false;
					optionButton4.Enabled = false;
					optionButton5.Enabled = false;
					optionButton6.Enabled = false;
					optionButton7.Enabled = false;
					optionButton8.Enabled = false;
					optionButton9.Enabled = false;
					optionButton10.Enabled = false;
					optionButton11.Enabled = false;
					optionButton12.Enabled = false;
					actionButton2.Enabled = false;
					actionButton3.Enabled = false;
					dataGrid.Columns["Nvm2d"].Visible = false;
					dataGrid.Columns["CtesiusLTU27"].Visible = false;
					dataGrid.Columns["CtesiusLTU31"].Visible = true;
					DrataVel.Reader.Demo.Entity.Counter.TimeStart();
					ClearUpdateFlag();
					return;
				}
				// This case sets the columns exactly as ReadCtesiusLtu31 does: CtesiusLTU31 is
				// shown, and Nvm2d and CtesiusLTU27 are hidden.
				case eReaderState.ReadCtesiusMagnusS3:
				{
					readerState = eReaderState.Read;
					optionButton1.Enabled = false;
					optionButton2.Enabled = false;
					metroButtonConnectNetWork.Enabled = false;
					optionButton4.Enabled = false;
					optionButton5.Enabled = false;
					optionButton6.Enabled = false;
					optionButton7.Enabled = false;
					optionButton8.Enabled = false;
					optionButton9.Enabled = false;
					optionButton10.Enabled = false;
					optionButton11.Enabled = false;
					optionButton12.Enabled = false;
					actionButton2.Enabled = false;
					actionButton3.Enabled = false;
					dataGrid.Columns["Nvm2d"].Visible = false;
					dataGrid.Columns["CtesiusLTU27"].Visible = false;
					dataGrid.Columns["CtesiusLTU31"].Visible = true;
					DrataVel.Reader.Demo.Entity.Counter.TimeStart();
					ClearUpdateFlag();
					return;
				}
				case eReaderState.ReadNmv2d:
				{
					readerState = eReaderState.Read;
					optionButton1.Enabled = false;
					optionButton2.Enabled = false;
					metroButtonConnectNetWork.Enabled = false;
					optionButton4.Enabled = false;
					optionButton5.Enabled = false;
					optionButton6.Enabled = false;
					optionButton7.Enabled = false;
					optionButton8.Enabled = false;
					optionButton9.Enabled = false;
					optionButton10.Enabled = false;
					optionButton11.Enabled = false;
					optionButton12.Enabled = false;
					actionButton2.Enabled = false;
					actionButton3.Enabled = false;
					dataGrid.Columns["CtesiusLTU27"].Visible = false;
					dataGrid.Columns["CtesiusLTU31"].Visible = false;
					dataGrid.Columns["Nvm2d"].Visible = true;
					DrataVel.Reader.Demo.Entity.Counter.TimeStart();
					ClearUpdateFlag();
					return;
				}
				// All three protocol columns are hidden here. Humidity is left untouched.
				case eReaderState.ReadQuanray:
				{
					readerState = eReaderState.Read;
					optionButton1.Enabled = false;
					optionButton2.Enabled = false;
					metroButtonConnectNetWork.Enabled = false;
					optionButton4.Enabled = false;
					optionButton5.Enabled = false;
					optionButton6.Enabled = false;
					optionButton7.Enabled = false;
					optionButton8.Enabled = false;
					optionButton9.Enabled = false;
					optionButton10.Enabled = false;
					optionButton11.Enabled = false;
					optionButton12.Enabled = false;
					actionButton2.Enabled = false;
					actionButton3.Enabled = false;
					dataGrid.Columns["CtesiusLTU27"].Visible = false;
					dataGrid.Columns["CtesiusLTU31"].Visible = false;
					dataGrid.Columns["Nvm2d"].Visible = false;
					DrataVel.Reader.Demo.Entity.Counter.TimeStart();
					ClearUpdateFlag();
					return;
				}
				// The column settings match ReadNmv2d: Nvm2d is shown, and the two Ctesius columns
				// are hidden.
				case eReaderState.ReadIlian:
				{
					readerState = eReaderState.Read;
					optionButton1.Enabled = false;
					optionButton2.Enabled = false;
					metroButtonConnectNetWork.Enabled = false;
					optionButton4.Enabled = false;
					optionButton5.Enabled = false;
					optionButton6.Enabled = false;
					optionButton7.Enabled = false;
					optionButton8.Enabled = false;
					optionButton9.Enabled = false;
					optionButton10.Enabled = false;
					optionButton11.Enabled = false;
					optionButton12.Enabled = false;
					actionButton2.Enabled = false;
					actionButton3.Enabled = false;
					dataGrid.Columns["CtesiusLTU27"].Visible = false;
					dataGrid.Columns["CtesiusLTU31"].Visible = false;
					dataGrid.Columns["Nvm2d"].Visible = true;
					DrataVel.Reader.Demo.Entity.Counter.TimeStart();
					ClearUpdateFlag();
					return;
				}
				// This case hides all four extra columns, as plain Read does. It calls
				// SignalCountUpdate but not ApplyReportInterval or ConnectLogSession.
				case eReaderState.ReadHybrid:
				{
					readerState = eReaderState.Read;
					optionButton1.Enabled = false;
					optionButton2.Enabled = false;
					metroButtonConnectNetWork.Enabled = false;
					optionButton4.Enabled = false;
					optionButton5.Enabled = false;
					optionButton6.Enabled = false;
					optionButton7.Enabled = false;
					optionButton8.Enabled = false;
					optionButton9.Enabled = false;
					optionButton10.Enabled = false;
					optionButton11.Enabled = false;
					optionButton12.Enabled = false;
					actionButton2.Enabled = false;
					actionButton3.Enabled = false;
					dataGrid.Columns["CtesiusLTU27"].Visible = false;
					dataGrid.Columns["Humidity"].Visible = false;
					dataGrid.Columns["CtesiusLTU31"].Visible = false;
					dataGrid.Columns["Nvm2d"].Visible = false;
					DrataVel.Reader.Demo.Entity.Counter.TimeStart();
					SignalCountUpdate();
					ClearUpdateFlag();
					return;
				}
				// Free enables optionButton9 and actionButton2 again, which every Read variant
				// disables.
				case eReaderState.Free:
				{
					// Free enables the same controls as Connected but does not stop the Counter
					// timer, so timing started by a Read state keeps running.
					readerState = eReaderState.Free;
					optionButton1.Enabled = true;
					optionButton2.Enabled = true;
					metroButtonConnectNetWork.Enabled = true;
					optionButton4.Enabled = true;
					optionButton5.Enabled = true;
					optionButton6.Enabled = true;
					optionButton7.Enabled = true;
					optionButton8.Enabled = true;
					optionButton9.Enabled = true;
					optionButton10.Enabled = true;
					optionButton11.Enabled = true;
					optionButton12.Enabled = true;
					actionButton1.Enabled = true;
					actionButton2.Enabled = true;
					actionButton3.Enabled = true;
					ClearUpdateFlag();
					return;
				}
			}
		}

		/// <summary>
		/// Must run before any inventory handler, because it sets the waitForReturn and
		/// stopBeforeInventory flags those handlers read. The catch is empty, so a throw at any
		/// step silently skips every step after it, including starting the loops and loading the
		/// license.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Init()
		{
			try
			{
				DrataVel.Reader.Api.Utils.Log.OnApiLog += new DrataVel.Reader.Api.Utils.delegateApiLog(OnApiLogMsg);
				// Starting in Disconnected disables the three action buttons until a connection is
				// made.
				EnableButton(eReaderState.Disconnected);
				// Each value is read only when OpenKey succeeds, and the key is closed right after
				// the read. If a key is missing, LicenseKey or SecondaryCipher keeps its previous
				// value.
				if (AppHost.ClipboardService.GetInstance().OpenKey(ResourceStrings.Messages.GetString(444)))
				{
					LicenseKey = AppHost.ClipboardService.GetInstance().ReadValue();
					AppHost.ClipboardService.GetInstance().CloseKey();
				}
				if (AppHost.ClipboardService.GetInstance().OpenKey(ResourceStrings.Messages.GetString(462)))
				{
					SecondaryCipher = AppHost.ClipboardService.GetInstance().ReadValue();
					AppHost.ClipboardService.GetInstance().CloseKey();
				}
				// The comparison is case-sensitive after trimming. For example, " true " turns the
				// flag on, while "True" or "1" turns it off.
				if (AppConfigControl.Instance.InventoryWaitingForReturn.Trim().Equals("true"))
				{
					waitForReturn = true;
				}
				else
				{
					waitForReturn = false;
				}
				if (AppConfigControl.Instance.BeforeInventoryStop.Trim().Equals("true"))
				{
					stopBeforeInventory = true;
				}
				else
				{
					stopBeforeInventory = false;
				}
				// The flag is set before the message worker and read loop are started.
				logLoopRunning = true;
				StartMessageWorker();
				StartReadLoop();
				// The license is loaded last, after both stored values have been read.
				App.Licensing.LicenseManager.GetInstance().LoadLicense();
			}
			catch
			{
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ExitApplication(object sender, System.EventArgs e)
		{
			// Application.Exit closes every open form of the application, not just this one.
			Application.Exit();
		}

		/// <summary>
		/// Returns null when a Tag or the timeout text fails to parse, because the exception is
		/// caught. It also returns null when the mode Tag is outside 0 to 5, or for mode 1 with the
		/// EPC area. Callers treat null as a reason to show a tip and send nothing.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private Message BuildInventoryMessage(eParamFilterArea area)
		{
			Message msg = null;
			try
			{
				// The antenna mask, protocol type and inventory mode all come from the Tag strings
				// of UI controls, so those Tags must hold decimal numbers.
				uint uiAntennaEnable = uint.Parse(antennaControl.Tag.ToString());
				int uiWorkAntennaType = int.Parse(inventoryModeControl.Tag.ToString());
				int uiTagProtocol = int.Parse(inventoryModeHolder.Tag.ToString());
				if (uiWorkAntennaType == 0)
				{
					MsgBaseInventoryEpc oBaseInventory = new MsgBaseInventoryEpc();
					oBaseInventory.AntennaEnable = uiAntennaEnable;
					oBaseInventory.InventoryMode = (byte)uiTagProtocol;
					// Asking for the TID area attaches a TID read parameter with a fixed mode and
					// length. With the EPC area, no extra read parameter is added.
					if (eParamFilterArea.TID == area)
					{
						oBaseInventory.ReadTid = new ParamEpcReadTid();
						oBaseInventory.ReadTid.Mode = (byte)0x00;
						oBaseInventory.ReadTid.Len = (byte)0x06;
					}
					// A timeout is set only for cycle inventory. For example, text "10" gives
					// Timeout 10; empty or non-numeric text throws, and the method returns null.
					if (gbCycleInventory.Checked)
					{
						oBaseInventory.Timeout = uint.Parse(numericTextBox.Text.Trim());
					}
					msg = oBaseInventory;
				}
				else if (1 == uiWorkAntennaType)
				{
					MsgBaseInventory6b oBaseInventory = new MsgBaseInventory6b();
					oBaseInventory.AntennaEnable = uiAntennaEnable;
					oBaseInventory.InventoryMode = (byte)uiTagProtocol;
					// For this protocol the EPC area gives no message. The value becomes null, and
					// the method returns null even if the timeout step that follows throws.
					if (eParamFilterArea.EPC == area)
					{
						oBaseInventory = null;
					}
					else if (eParamFilterArea.TID == area)
					{
						// For this protocol, the TID area is chosen through the Area field rather
						// than a TID read parameter.
						oBaseInventory.Area = (byte)0x00;
					}
					if (gbCycleInventory.Checked)
					{
						oBaseInventory.Timeout = uint.Parse(numericTextBox.Text.Trim());
					}
					msg = oBaseInventory;
				}
				else if (2 == uiWorkAntennaType)
				{
					MsgBaseInventoryGb oBaseInventory = new MsgBaseInventoryGb();
					oBaseInventory.AntennaEnable = uiAntennaEnable;
					oBaseInventory.InventoryMode = (byte)uiTagProtocol;
					if (eParamFilterArea.TID == area)
					{
						oBaseInventory.ReadTid = new ParamEpcReadTid();
						oBaseInventory.ReadTid.Mode = (byte)0x00;
						oBaseInventory.ReadTid.Len = (byte)0x06;
					}
					if (gbCycleInventory.Checked)
					{
						oBaseInventory.Timeout = uint.Parse(numericTextBox.Text.Trim());
					}
					msg = oBaseInventory;
				}
				else if (3 == uiWorkAntennaType)
				{
					MsgBaseInventoryGJb oBaseInventory = new MsgBaseInventoryGJb();
					oBaseInventory.AntennaEnable = uiAntennaEnable;
					oBaseInventory.InventoryMode = (byte)uiTagProtocol;
					if (eParamFilterArea.TID == area)
					{
						oBaseInventory.ReadTid = new ParamEpcReadTid();
						oBaseInventory.ReadTid.Mode = (byte)0x00;
						oBaseInventory.ReadTid.Len = (byte)0x06;
					}
					if (gbCycleInventory.Checked)
					{
						oBaseInventory.Timeout = uint.Parse(numericTextBox.Text.Trim());
					}
					msg = oBaseInventory;
				}
				else if (4 == uiWorkAntennaType)
				{
					// Modes 4 and 5 ignore the area argument, so the EPC and TID handlers send
					// identical messages for them.
					MsgBaseInventoryTl oBaseInventory = new MsgBaseInventoryTl();
					oBaseInventory.AntennaEnable = uiAntennaEnable;
					oBaseInventory.InventoryMode = (byte)uiTagProtocol;
					if (gbCycleInventory.Checked)
					{
						oBaseInventory.Timeout = uint.Parse(numericTextBox.Text.Trim());
					}
					msg = oBaseInventory;
				}
				else if (5 == uiWorkAntennaType)
				{
					MsgBaseInventory6d oBaseInventory = new MsgBaseInventory6d();
					oBaseInventory.AntennaEnable = uiAntennaEnable;
					oBaseInventory.InventoryMode = (byte)uiTagProtocol;
					if (gbCycleInventory.Checked)
					{
						oBaseInventory.Timeout = uint.Parse(numericTextBox.Text.Trim());
					}
					msg = oBaseInventory;
				}
			}
			catch
			{
			}
			return msg;
		}

		/// <summary>
		/// Handler for a plain EPC-area inventory. The order matters: a stop is sent, the message
		/// is built, old results are cleared, then the message is sent.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void SendInventory(object sender, System.EventArgs e)
		{
			if (CheckConnected())
			{
				// Zeroed before each plain inventory. Only the EPC branch of the custom-read
				// dialog sets it from the message instead.
				clientConn.DesDcbLastKey = (byte)0;
				if (stopBeforeInventory)
				{
					// The stop is sent before the message is built. If building then fails, the
					// reader has still been told to stop.
					clientConn.SendUnsynMsg(new MsgBaseStop());
				}
				Message msg = BuildInventoryMessage(eParamFilterArea.EPC);
				if (null == msg)
				{
					ShowTip(RCL.Val("id_3263"), 2000);
					return;
				}
				// Old results are cleared only after a message was built, so a failed build leaves
				// the grid as it was.
				ResetInventoryData(null, null);
				msg.pack();
				// The message is packed, and its bytes are kept as hex text in lastInventoryMsg,
				// replacing any earlier value.
				lastInventoryMsg = Util.ConvertByteArrayToHexString(msg.toBytes());
				if (!waitForReturn)
				{
					clientConn.SendUnsynMsg(msg);
				}
				else
				{
					clientConn.SendSynMsg(msg);
				}
				// RtCode is checked only when the send was synchronous; for an asynchronous send
				// the condition is false at once. Read state is entered only for repeat reads
				// without cycle inventory. With cycle inventory checked, the UI state is left as
				// it is.
				if (waitForReturn && 0 != msg.RtCode)
				{
					ShowTip(msg.RtMsg, 2000);
				}
				else if (repeatCheck.Checked && !gbCycleInventory.Checked)
				{
					EnableButton(eReaderState.Read);
				}
			}
		}

		/// <summary>
		/// Identical to SendInventory except it asks BuildInventoryMessage for the TID area.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void SendInventoryWithTid(object sender, System.EventArgs e)
		{
			if (CheckConnected())
			{
				clientConn.DesDcbLastKey = (byte)0;
				if (stopBeforeInventory)
				{
					clientConn.SendUnsynMsg(new MsgBaseStop());
				}
				Message msg = BuildInventoryMessage(eParamFilterArea.TID);
				if (null == msg)
				{
					ShowTip(RCL.Val("id_3263"), 2000);
					return;
				}
				ResetInventoryData(null, null);
				msg.pack();
				lastInventoryMsg = Util.ConvertByteArrayToHexString(msg.toBytes());
				if (!waitForReturn)
				{
					clientConn.SendUnsynMsg(msg);
				}
				else
				{
					clientConn.SendSynMsg(msg);
				}
				if (waitForReturn && 0 != msg.RtCode)
				{
					ShowTip(msg.RtMsg, 2000);
				}
				else if (repeatCheck.Checked && !gbCycleInventory.Checked)
				{
					EnableButton(eReaderState.Read);
				}
			}
		}

		/// <summary>
		/// Lets a dialog fill in the inventory message before it is sent. Unlike the plain
		/// handlers, it does not clear old results or zero DesDcbLastKey except in the EPC branch.
		/// A parse failure or any other throw is swallowed, and nothing more happens.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ShowCustomInventoryDialog(object sender, System.EventArgs e)
		{
			try
			{
				if (CheckConnected())
				{
					if (stopBeforeInventory)
					{
						clientConn.SendUnsynMsg(new MsgBaseStop());
					}
					Message msg = null;
					// These parses repeat BuildInventoryMessage's reading of the control Tags, so
					// the same numeric-Tag rule applies.
					uint uiAntennaEnable = uint.Parse(antennaControl.Tag.ToString());
					int uiWorkAntennaType = int.Parse(inventoryModeControl.Tag.ToString());
					int uiTagProtocol = int.Parse(inventoryModeHolder.Tag.ToString());
					if (uiWorkAntennaType == 0)
					{
						MsgBaseInventoryEpc oBaseInventory = new MsgBaseInventoryEpc();
						oBaseInventory.AntennaEnable = uiAntennaEnable;
						oBaseInventory.InventoryMode = (byte)uiTagProtocol;
						if (gbCycleInventory.Checked)
						{
							oBaseInventory.Timeout = uint.Parse(numericTextBox.Text.Trim());
						}
						// The dialog receives the message object and the active row. The message
						// is sent only when the dialog returns OK; any other result leaves msg
						// null.
						FrmEpcCustomRead frmEpcCustomRead = new FrmEpcCustomRead(oBaseInventory, GetActiveRow());
						DialogResult dr = frmEpcCustomRead.ShowDialog();
						if (DialogResult.OK == dr)
						{
							msg = oBaseInventory;
							// Only this protocol copies the dialog's DesEcb value into the
							// connection. The other branches leave the value from the previous
							// send in place.
							clientConn.DesDcbLastKey = oBaseInventory.DesEcb;
						}
					}
					else if (1 == uiWorkAntennaType)
					{
						MsgBaseInventory6b oBaseInventory = new MsgBaseInventory6b();
						oBaseInventory.AntennaEnable = uiAntennaEnable;
						oBaseInventory.InventoryMode = (byte)uiTagProtocol;
						if (gbCycleInventory.Checked)
						{
							oBaseInventory.Timeout = uint.Parse(numericTextBox.Text.Trim());
						}
						Frm6bCustomRead frm6bCustomRead = new Frm6bCustomRead(oBaseInventory);
						DialogResult dr = frm6bCustomRead.ShowDialog();
						if (DialogResult.OK == dr)
						{
							msg = oBaseInventory;
						}
					}
					else if (2 == uiWorkAntennaType)
					{
						MsgBaseInventoryGb oBaseInventory = new MsgBaseInventoryGb();
						oBaseInventory.AntennaEnable = uiAntennaEnable;
						oBaseInventory.InventoryMode = (byte)uiTagProtocol;
						if (gbCycleInventory.Checked)
						{
							oBaseInventory.Timeout = uint.Parse(numericTextBox.Text.Trim());
						}
						FrmGbCustomRead frmGbCustomRead = new FrmGbCustomRead(oBaseInventory, GetActiveRow());
						DialogResult dr = frmGbCustomRead.ShowDialog();
						if (DialogResult.OK == dr)
						{
							msg = oBaseInventory;
						}
					}
					else if (3 == uiWorkAntennaType)
					{
						MsgBaseInventoryGJb oBaseInventory = new MsgBaseInventoryGJb();
						oBaseInventory.AntennaEnable = uiAntennaEnable;
						oBaseInventory.InventoryMode = (byte)uiTagProtocol;
						if (gbCycleInventory.Checked)
						{
							oBaseInventory.Timeout = uint.Parse(numericTextBox.Text.Trim());
						}
						FrmGJbCustomRead frmGJbCustomRead = new FrmGJbCustomRead(oBaseInventory, GetActiveRow());
						DialogResult dr = frmGJbCustomRead.ShowDialog();
						if (DialogResult.OK == dr)
						{
							msg = oBaseInventory;
						}
					}
					else if (4 == uiWorkAntennaType)
					{
						// This dialog gets the form itself and builds no message. After OK,
						// inventoryTlTagType picks the message class: 0 or 1 gives a message, and
						// any other value gives none. Neither message gets a cycle timeout here.
						FrmTlCustomRead frmTlCustomRead = new FrmTlCustomRead(this, GetActiveRow());
						DialogResult dr = frmTlCustomRead.ShowDialog();
						if (DialogResult.OK == dr)
						{
							if (inventoryTlTagType == 0)
							{
								msg = new MsgBaseInventoryTl() { AntennaEnable = uiAntennaEnable, InventoryMode = (byte)uiTagProtocol };
							}
							else if (1 == inventoryTlTagType)
							{
								msg = new MsgBaseInventoryTlFm0() { AntennaEnable = uiAntennaEnable, InventoryMode = (byte)uiTagProtocol };
							}
						}
					}
					// Mode 5, or any mode outside 0 to 4, has no branch, so msg stays null and
					// nothing is sent. If stopBeforeInventory is set, the stop has already been
					// sent by then.
					if (null != msg)
					{
						msg.pack();
						lastInventoryMsg = Util.ConvertByteArrayToHexString(msg.toBytes());
						if (!waitForReturn)
						{
							clientConn.SendUnsynMsg(msg);
						}
						else
						{
							clientConn.SendSynMsg(msg);
						}
						// Same rule as the plain handlers: a failing synchronous reply shows its
						// message, and otherwise repeat reads without cycle inventory enter Read
						// state.
						if (waitForReturn && 0 != msg.RtCode)
						{
							ShowTip(msg.RtMsg, 2000);
						}
						else if (repeatCheck.Checked && !gbCycleInventory.Checked)
						{
							EnableButton(eReaderState.Read);
						}
					}
				}
			}
			catch
			{
			}
		}
	}
}
