/*
 * Lets the user pick how the main window connects to a reader (serial, RS485, TCP client or USB
 * HID), opens a GClient that way and hands it to mainForm.clientConn. The connection-type combo
 * index serves as the eConnectType value and as the key into dicTextControl, which holds the last
 * parameter string per type, loaded from AppConfigControl in Init and written back in Save.
 * Changing the type shows the matching input controls and refills them from that saved string. OK
 * builds a parameter string from the visible controls, opens the client, records the string only
 * on success, saves and closes. Links in the help tooltip instead scan serial ports or baud rates
 * with a version query, or hand over to the main form's UDP multicast action.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using DrataVel.Reader.Api.DAL;
using DrataVel.Reader.Api.Protocol.Gx;
using DrataVel.Reader.Demo.Config;
using DrataVel.Reader.Language;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.SuperGrid;

namespace DrataVel.Reader.Demo.Frms
{
    /// <summary>
    /// 配置客户端对话框
    /// </summary>
    public class FrmCreateClient : BaseForm
    {
        #region variable
        /// <summary>
        /// mainForm
        /// </summary>
        public MainFormV4 mainForm;
        /// <summary>
        /// 当前连接类型
        /// </summary>
        private eConnectType currentEConnectType;
        /// <summary>
        /// 门限端ping
        /// </summary>
        private bool isTcpPing = false;
        /// <summary>
        /// 门限端控件字典
        /// </summary>
        Dictionary<int, string> dicTextControl = new Dictionary<int, string>()
                                 {
                                     { 0, "TSLanguage-串口" },
                                     { 1, "TSLanguage-485" },
                                     { 2, "TSLanguage-TCP" },
                                     { 3, "" },
                                 };
        /// <summary>
        /// 保存UsbHid门限端字典
        /// </summary>
        Dictionary<string, string> usbhidparalist = new Dictionary<string, string>();

        /// <summary>
        /// Designer container for non-control components; released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevComponents.DotNetBar.ButtonX btnCancel;
        private DevComponents.DotNetBar.ButtonX btnOk;
        /// <summary>
        /// Item order must match eConnectType values 0 to 3, because the selected index is cast
        /// straight to the enum and also used as the dicTextControl key.
        /// </summary>
        private DevComponents.DotNetBar.Controls.ComboBoxEx cbbConnectType;
        private DevComponents.DotNetBar.Controls.TextBoxX txtParam;
        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.LabelX labelX2;
        private DevComponents.Editors.ComboItem comboItem1;
        private DevComponents.Editors.ComboItem comboItem2;
        private DevComponents.Editors.ComboItem comboItem3;
        /// <summary>
        /// Filled by InitComList with the port names extracted from GetSerialPortNames, one entry
        /// per name in enumeration order.
        /// </summary>
        private DevComponents.DotNetBar.Controls.ComboBoxEx cbbCOMPORT;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cbbBaudrate;
        /// <summary>
        /// Third comma-separated part of the RS485 parameter string; only shown for RS485.
        /// </summary>
        private DevComponents.DotNetBar.Controls.TextBoxX txtAntAdd;
        private DevComponents.Editors.ComboItem comboItem5;
        private DevComponents.Editors.ComboItem comboItem6;
        private DevComponents.Editors.ComboItem comboItem7;
        private DevComponents.Editors.ComboItem comboItem8;
        private DevComponents.Editors.ComboItem comboItem9;
        private DevComponents.Editors.ComboItem comboItem4;
        /// <summary>
        /// Shows generated display names; usbhidparalist maps each one back to the device string
        /// that OpenUsbHid needs.
        /// </summary>
        private DevComponents.DotNetBar.Controls.ComboBoxEx cbbUsbHidlist;
        private DevComponents.DotNetBar.ButtonX btnHelp;
        private DevComponents.DotNetBar.SuperTooltip tooltipSend1;
        private DevComponents.Editors.ComboItem comboItem10;

        #endregion

        #region Init
        /// <summary>
        /// 构造函数
        /// </summary>
        public FrmCreateClient()
        {
            // Builds the controls first so that Init and the selection below have combos to work
            // on.
            InitializeComponent();
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="mainForm">主窗体对象</param>
        /// <param name="connType">连接类型</param>
        public FrmCreateClient(MainFormV4 mainForm, eConnectType connType)
            : this()
        {
            // Init must run before SelectedIndex is set, because the selection change handler
            // reads dicTextControl and the port and baud lists that Init fills.
            Init();
            this.mainForm = mainForm;
            currentEConnectType = connType;
            // Setting the index raises cbbConnectType_SelectedIndexChanged, which lays out the
            // controls and overwrites currentEConnectType from the index.
            cbbConnectType.SelectedIndex = (int)connType;
        }

        /// <summary>
        /// 初始化所有控件
        /// </summary>
        public void Init()
        {
            // Any exception here is swallowed, so a failure part way leaves later steps undone and
            // dicTextControl keeps whatever it already held.
            try
            {
                // Slots 0 to 2 take the saved RS232, RS485 and TCP parameter strings; slot 3 (USB
                // HID) is never loaded from configuration and starts empty.
                dicTextControl[0] = AppConfigControl.Instance.Rs232Param;
                dicTextControl[1] = AppConfigControl.Instance.Rs485Param;
                dicTextControl[2] = AppConfigControl.Instance.TcpClientParam;

                InitComList();
                InitUsbHidList();

                // Exact, case-sensitive match: only the string "true" turns ping checking on for
                // TCP opens.
                if (AppConfigControl.Instance.TcpCheckPing.Equals("true"))
                {
                    isTcpPing = true;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 初始化所有PORT
        /// </summary>
        public void InitComList()
        {
            // Rebuilt from scratch on each call, so repeated calls do not duplicate entries.
            cbbCOMPORT.Items.Clear();
            foreach (string item in GetSerialPortNames())
            {
                // A registry value may hold more than the bare port name, so only the "COMn" part (or a /dev/tty
                // device path) is kept. For example, "COM12" comes out as "COM12". If nothing matches, an empty
                // string is added.
                string substring = Regex.Match(item, @"COM\d{1,10}|/dev/tty\w+").Value;
                cbbCOMPORT.Items.Add(substring);
            }
            if (cbbCOMPORT.Items.Count > 0)
            {
                cbbCOMPORT.SelectedIndex = 0;
            }
            // Baud rate defaults to the third of the six baud entries, whatever the port list
            // holds.
            cbbBaudrate.SelectedIndex = 2;
        }

        /// <summary>
        /// 寻找串口能使用的通讯口
        /// </summary>
        /// <returns>门限对象</returns>
        public GClient FindSingleUseCom()
        {
            // Tries each serial port at the currently selected baud rate and returns the first
            // client whose version query answers with RtCode 0; null if none answers.
            GClient clientConn = null;
            try
            {
                foreach (string item in GetSerialPortNames())
                {
                    // Same extraction as InitComList; "COM7" yields "COM7,<baud>" with the baud
                    // combo text appended.
                    string substring = Regex.Match(item, @"COM\d{1,10}|/dev/tty\w+").Value;
                    string com = substring + "," + cbbBaudrate.Text;
                    clientConn = new GClient();

                    eConnectionAttemptEventStatusType status;
                    // A short 600 ms open timeout keeps the scan quick; a failed open is still
                    // closed before moving on.
                    if (clientConn.OpenSerial(com, 600, out status))
                    {
                        MsgAppGetBaseVersion msgSend = new MsgAppGetBaseVersion();
                        clientConn.SendSynMsg(msgSend, 600);

                        if (msgSend.RtCode != 0)
                        {
                            clientConn.Close();
                            // The 200 ms pause after Close comes before the next port or rate is
                            // tried; the same pattern is used in FindSingleUseBaudrate.
                            Thread.Sleep(200);
                            clientConn = null;
                            continue;
                        }
                        return clientConn;
                    }
                    else
                    {
                        clientConn.Close();
                        Thread.Sleep(200);
                        clientConn = null;
                    }
                }
            }
            catch(Exception ee)
            {
            }
            // Every failure path inside the loop resets clientConn to null, so reaching here after
            // the loop means no port answered.
            return clientConn;
        }

        /// <summary>
        /// 寻找波特率
        /// </summary>
        /// <returns>门限对象</returns>
        public GClient FindSingleUseBaudrate()
        {
            // Keeps the selected port and steps the baud combo through indices 0 to 4, writing
            // each attempt into txtParam so the form shows what is being tried.
            GClient clientConn = null;
            for (int i = 0; i < 5; i++)
            {
                cbbBaudrate.SelectedIndex = i;
                txtParam.Text = cbbCOMPORT.Text + "," + cbbBaudrate.Text;
                clientConn = new GClient();

                eConnectionAttemptEventStatusType status;
                if (clientConn.OpenSerial(txtParam.Text.Trim(), 600, out status))
                {
                    MsgAppGetBaseVersion msgSend = new MsgAppGetBaseVersion();
                    clientConn.SendSynMsg(msgSend, 600);

                    if (msgSend.RtCode != 0)
                    {
                        clientConn.Close();
                        Thread.Sleep(200);
                        clientConn = null;
                        continue;
                    }
                    // Breaking leaves the combo on the working rate and clientConn open; if all
                    // five fail the combo stays on index 4 and null is returned.
                    break;
                }
                else
                {
                    clientConn.Close();
                    Thread.Sleep(200);
                    clientConn = null;
                }
            }
            return clientConn;
        }

        /// <summary>
        /// 初始化所有Hub端口
        /// </summary>
        public void InitUsbHidList()
        {
            usbhidparalist.Clear();
            cbbUsbHidlist.Items.Clear();
            // A null or empty list leaves both the combo and the map empty, which btnOk_Click
            // guards against through SelectedIndex.
            List<string> lstStr = GClient.GetUsbHidList();
            if (lstStr != null && lstStr.Count > 0)
            {
                int n = 0;
                foreach (string str in lstStr)
                {
                    // Display names are the hub menu text plus a running counter, e.g. prefix+"0",
                    // prefix+"1", so the keys added below are distinct.
                    string displayStr = Language.StrHubMenu + n.ToString();
                    usbhidparalist.Add(displayStr, str);
                    cbbUsbHidlist.Items.Add(displayStr);
                    n++;
                }
                if (cbbUsbHidlist.Items.Count > 0)
                {
                    cbbUsbHidlist.SelectedIndex = 0;
                }
            }
        }
        #endregion

        #region methods
        /// <summary>
        /// 序列化配置项参数
        /// </summary>
        public void Save()
        {
            // Only slots 0 to 2 are stored; the USB HID slot is not persisted. Exceptions are
            // swallowed.
            try
            {
                AppConfigControl.Instance.Rs232Param = dicTextControl[0];
                AppConfigControl.Instance.Rs485Param = dicTextControl[1];
                AppConfigControl.Instance.TcpClientParam = dicTextControl[2];
            }
            catch
            {
            }
        }
        #endregion

        #region event
        /// <summary>
        /// 窗体显示时触发
        /// </summary>
        /// <param name="sender">触发者</param>
        /// <param name="e">参数</param>
        private void FrmCreateClient_Shown(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 连接确定按钮
        /// </summary>
        /// <param name="sender">触发者</param>
        /// <param name="e">参数</param>
        private void btnOk_Click(object sender, EventArgs e)
        {
            try
            {
                // Each branch builds a parameter string, opens with a 3000 ms timeout and, only on
                // success, sets DialogResult to OK, hands the client to the main form and records
                // the string for its type.
                switch (currentEConnectType)
                {
                    case eConnectType.RS232://"串口"
                        // RS232 string is "port,baud", e.g. "COM3,9600";
                        // cbbConnectType_SelectedIndexChanged splits this same layout back into
                        // the combos.
                        txtParam.Text = cbbCOMPORT.Text + "," + cbbBaudrate.Text;
                        {
                            GClient clientConn = new GClient();
                            eConnectionAttemptEventStatusType status;
                            if (clientConn.OpenSerial(txtParam.Text.Trim(), 3000, out status))
                            {
                                this.DialogResult = DialogResult.OK;
                                mainForm.clientConn = clientConn;
                                dicTextControl[(int)currentEConnectType] = txtParam.Text.Trim();
                            }
                        }
                        break;
                    case eConnectType.RS485://"485"
                        // RS485 adds the address field: "COM3,9600,1" splits back into port COM3,
                        // baud 9600, address 1.
                        txtParam.Text = cbbCOMPORT.Text + "," + cbbBaudrate.Text + "," + txtAntAdd.Text.Trim();
                        {
                            GClient clientConn = new GClient();
                            eConnectionAttemptEventStatusType status;
                            if (clientConn.OpenSerial485(txtParam.Text.Trim(), 3000, out status))
                            {
                                this.DialogResult = DialogResult.OK;
                                mainForm.clientConn = clientConn;
                                dicTextControl[(int)currentEConnectType] = txtParam.Text.Trim();
                            }
                        }
                        break;
                    case eConnectType.NET://"TCP客户端"
                        {
                            GClient clientConn = new GClient();
                            eConnectionAttemptEventStatusType errorCodeValue = 0;
                            // TCP uses txtParam exactly as typed (trimmed); the ping flag comes
                            // from configuration via Init.
                            if (clientConn.OpenTcp(txtParam.Text.Trim(), 3000, ref errorCodeValue, isTcpPing))
                            {
                                this.DialogResult = DialogResult.OK;
                                mainForm.clientConn = clientConn;
                                dicTextControl[(int)currentEConnectType] = txtParam.Text.Trim();
                            }
                        }
                        break;
                    case eConnectType.DCUSB://"UsbHId"
                        // Without a selection the dictionary lookup by combo text would have no
                        // key to find, so nothing is opened.
                        if (cbbUsbHidlist.SelectedIndex >= 0)
                        {
                            string str = usbhidparalist[cbbUsbHidlist.Text];
                            txtParam.Text = str;
                            GClient clientConn = new GClient();
                            eConnectionAttemptEventStatusType status;
                            if (clientConn.OpenUsbHid(txtParam.Text, IntPtr.Zero, 3000, out status))
                            {
                                this.DialogResult = DialogResult.OK;
                                mainForm.clientConn = clientConn;
                                dicTextControl[(int)currentEConnectType] = txtParam.Text.Trim();
                            }
                        }
                        break;
                }
                // Save and Close run whether or not the open succeeded; because dicTextControl
                // only changes on success, a failed attempt saves the previous strings, and the
                // caller sees the outcome through DialogResult.
                Save();
                this.Close();
            }
            catch
            {

            }
        }

        /// <summary>
        /// 取消按钮
        /// </summary>
        /// <param name="sender">触发者</param>
        /// <param name="e">参数</param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 窗体载入时触发
        /// </summary>
        /// <param name="sender">触发者</param>
        /// <param name="e">参数</param>
        private void FrmCreateClient_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 窗口关闭时触发
        /// </summary>
        /// <param name="sender">触发者</param>
        /// <param name="e">参数</param>
        private void frmCreateClient_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        /// <summary>
        ///  连接类型改变
        /// </summary>
        /// <param name="sender">触发者</param>
        /// <param name="e">参数</param>
        private void cbbConnectType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                //加载之前参数
                txtParam.Text = dicTextControl[cbbConnectType.SelectedIndex];
                // Cast from the index relies on the combo item order matching eConnectType.
                currentEConnectType = (eConnectType)cbbConnectType.SelectedIndex;
                switch (currentEConnectType)
                {
                    case eConnectType.RS232://"串口"
                        // RS232 shows port and baud; RS485 adds the address box; TCP shows only
                        // the free text parameter; USB HID shows only the device list.
                        txtParam.Visible = false;
                        cbbCOMPORT.Visible = true;
                        cbbBaudrate.Visible = true;
                        txtAntAdd.Visible = false;
                        cbbUsbHidlist.Visible = false;
                        break;
                    case eConnectType.RS485://"485"
                        txtParam.Visible = false;
                        cbbCOMPORT.Visible = true;
                        cbbBaudrate.Visible = true;
                        txtAntAdd.Visible = true;
                        cbbUsbHidlist.Visible = false;
                        break;
                    case eConnectType.NET://"TCP客户端"
                        txtParam.Visible = true;
                        cbbCOMPORT.Visible = false;
                        cbbBaudrate.Visible = false;
                        txtAntAdd.Visible = false;
                        cbbUsbHidlist.Visible = false;
                        break;
                    case eConnectType.DCUSB://"UsbHId"
                        txtParam.Visible = false;
                        cbbCOMPORT.Visible = false;
                        cbbBaudrate.Visible = false;
                        txtAntAdd.Visible = false;
                        cbbUsbHidlist.Visible = true;
                        break;
                }
                // A saved serial parameter ("port,baud[,address]") also picks its port, baud and address.
                string[] saved = txtParam.Text.Split(',');
                // A string with no comma, such as a TCP parameter, gives one part and leaves the
                // serial controls untouched.
                if (saved.Length > 1)
                {
                    cbbCOMPORT.Text = saved[0];
                    cbbBaudrate.Text = saved[1];
                }
                if (saved.Length > 2)
                {
                    txtAntAdd.Text = saved[2];
                }

            }
            catch
            { 
            }
        }
        /// <summary>
        /// 超连接
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tooltipSend1_MarkupLinkClick(object sender, MarkupLinkClickEventArgs e)
        {
            // Href values come from the help tooltip markup in the form resources and are matched
            // exactly.
            if (e.HRef.Equals("one"))
            {
                // Hands over to the main form's UDP multicast action and closes this dialog
                // without setting DialogResult.
                mainForm.tsbUdpMulticast_Click(null, null);
                this.Close();
            }
            else if (e.HRef.Equals("two"))
            {
                // The tooltip is hidden before the scan because the scan runs on the UI thread and
                // blocks, with sleeps, until it finishes.
                tooltipSend1.HideTooltip();
                mainForm.clientConn = FindSingleUseCom();
                if (mainForm.clientConn != null)
                {
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }
                else
                {
                    // On failure the dialog stays open and mainForm.clientConn is left null by the
                    // assignment above.
                    ShowTip(Language.StrConFailed, 2000);
                }
            }
            else if (e.HRef.Equals("three"))
            {
                tooltipSend1.HideTooltip();
                mainForm.clientConn = FindSingleUseBaudrate();
                if (mainForm.clientConn != null)
                {
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }
                else
                {
                    ShowTip(Language.StrConFailed, 2000);
                }
            }
        }
        #endregion

        #region Static

		/// <summary>
		/// Returns the serial port names, never null: an empty array when none are found or the
		/// registry key cannot be opened.
		/// </summary>
		public static string[] GetSerialPortNames()
		{
			// Without the Windows registry (Linux, Mono) the system's own port list is used.
			if (Environment.OSVersion.Platform == PlatformID.Unix)
			{
				return System.IO.Ports.SerialPort.GetPortNames();
			}
			string[] array = null;
			List<string> list = new List<string>();
            // Predefined HKEY_LOCAL_MACHINE handle as a signed int; it is cast to uint for
            // RegOpenKey.
            int HKEY_LOCAL_MACHINE = -2147483646;
            int lpRet = -1;
            const int ERROR_SUCCESS = 0;
            const int ERROR_NO_MORE_ITEMS = 259;

			// On success the API returns ERROR_SUCCESS (0) and writes the opened key handle into
			// lpRet, which the enumeration and the finally block use.
			int result = RegOpenKey((uint)HKEY_LOCAL_MACHINE, @"Hardware\DeviceMap\SerialComm", ref lpRet);

			try
			{
				if (result == ERROR_SUCCESS)
				{
					const int cMaxValueNameLength = 255;
					const int cMaxValueCharacterDataLength = 255;

					int dwIndex = 0;
					// VBByRefStr passes the strings as writable buffers, so they are pre-filled
					// with 255 spaces to give the API room to write the value name and data.
					string value = "".PadRight(cMaxValueNameLength, ' ');
					int dwValueNameLength = cMaxValueNameLength;
					int dwValueCharacterDataLength = cMaxValueNameLength;
					string valueData = "".PadRight(cMaxValueCharacterDataLength, ' ');

					// Each call reads the value at dwIndex; each value's data is one port name,
					// while the value name itself is not used.
					while (RegEnumValue(lpRet, dwIndex, ref value, ref dwValueNameLength, 0, 0, ref valueData, ref dwValueCharacterDataLength) != ERROR_NO_MORE_ITEMS)
					{
						if (dwValueCharacterDataLength > 0)
						{
							// The data length can include the terminating null; e.g. "COM3\0"
							// reports 5, is cut to 4 and gives "COM3".
							if (valueData[dwValueCharacterDataLength - 1] == '\0')
							{
								dwValueCharacterDataLength--;
							}
							list.Add(valueData.Substring(0, dwValueCharacterDataLength));
						}
						dwIndex++;
						// The API overwrites the length arguments with actual sizes, so the buffer
						// and capacities are reset before the next index.
						value = "".PadRight(cMaxValueNameLength, ' ');
						dwValueNameLength = cMaxValueNameLength;
						dwValueCharacterDataLength = cMaxValueNameLength;
					}
				}
			}
			catch ( Exception ee)
			{
			}
			finally
			{
                // Closes only a key that was actually opened, even when enumeration threw.
                if (result == ERROR_SUCCESS)
				{
					RegCloseKey(lpRet);
				}
			}

			if (list.Count == 0)
			{
                array = new string[0];
			}
			else
			{
				array = list.ToArray();
			}
			return array;
		}

		/// <summary>
		/// ANSI ("A") registry entry points with exact names; the string arguments are marshalled
		/// as ANSI text.
		/// </summary>
		[DllImport("advapi32.dll", EntryPoint = "RegCloseKey", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
		private static extern int RegCloseKey(int hKey);

		[DllImport("advapi32.dll", EntryPoint = "RegOpenKeyA", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
		private static extern int RegOpenKey(uint hKey, string lpSubKey, ref int phkResult);

		[DllImport("advapi32.dll", EntryPoint = "RegEnumValueA", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
		private static extern int RegEnumValue(int hKey, int dwIndex, [MarshalAs(UnmanagedType.VBByRefStr)] ref string lpValueName, ref int lpcValueName, int lpReserved, int lpType, [MarshalAs(UnmanagedType.VBByRefStr)] ref string lpData, ref int lpcbData);
		#endregion

        #region Designer
        /// <summary>
        /// 清理所有正在使用的资源
        /// </summary>
        /// <param name="disposing">是否释放托管资源</param>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here; a GClient opened by this form has been
            // handed to mainForm and is not touched.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 初始化窗体控件
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmCreateClient));
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            this.btnOk = new DevComponents.DotNetBar.ButtonX();
            this.cbbConnectType = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.comboItem1 = new DevComponents.Editors.ComboItem();
            this.comboItem2 = new DevComponents.Editors.ComboItem();
            this.comboItem3 = new DevComponents.Editors.ComboItem();
            this.comboItem4 = new DevComponents.Editors.ComboItem();
            this.txtParam = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.cbbCOMPORT = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.cbbBaudrate = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.comboItem5 = new DevComponents.Editors.ComboItem();
            this.comboItem6 = new DevComponents.Editors.ComboItem();
            this.comboItem7 = new DevComponents.Editors.ComboItem();
            this.comboItem8 = new DevComponents.Editors.ComboItem();
            this.comboItem9 = new DevComponents.Editors.ComboItem();
            this.txtAntAdd = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.cbbUsbHidlist = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.btnHelp = new DevComponents.DotNetBar.ButtonX();
            this.tooltipSend1 = new DevComponents.DotNetBar.SuperTooltip();
            this.comboItem10 = new DevComponents.Editors.ComboItem();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOk
            // 
            this.btnOk.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOk.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.Name = "btnOk";
            this.btnOk.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // cbbConnectType
            // 
            this.cbbConnectType.DisplayMember = "Text";
            this.cbbConnectType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbbConnectType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbConnectType.ForeColor = System.Drawing.Color.Black;
            this.cbbConnectType.FormattingEnabled = true;
            resources.ApplyResources(this.cbbConnectType, "cbbConnectType");
            this.cbbConnectType.Items.AddRange(new object[] {
            this.comboItem1,
            this.comboItem2,
            this.comboItem3,
            this.comboItem4});
            this.cbbConnectType.Name = "cbbConnectType";
            this.cbbConnectType.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cbbConnectType.SelectedIndexChanged += new System.EventHandler(this.cbbConnectType_SelectedIndexChanged);
            // 
            // comboItem1
            // 
            resources.ApplyResources(this.comboItem1, "comboItem1");
            // 
            // comboItem2
            // 
            resources.ApplyResources(this.comboItem2, "comboItem2");
            // 
            // comboItem3
            // 
            resources.ApplyResources(this.comboItem3, "comboItem3");
            // 
            // comboItem4
            // 
            resources.ApplyResources(this.comboItem4, "comboItem4");
            // 
            // txtParam
            // 
            this.txtParam.BackColor = System.Drawing.Color.White;
            this.txtParam.Border.Class = "TextBoxBorder";
            this.txtParam.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtParam.DisabledBackColor = System.Drawing.Color.White;
            this.txtParam.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.txtParam, "txtParam");
            this.txtParam.Name = "txtParam";
            this.txtParam.PreventEnterBeep = true;
            // 
            // labelX1
            // 
            this.labelX1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX1.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.labelX1, "labelX1");
            this.labelX1.Name = "labelX1";
            this.labelX1.TextAlignment = System.Drawing.StringAlignment.Center;
            // 
            // labelX2
            // 
            this.labelX2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.labelX2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX2.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.labelX2, "labelX2");
            this.labelX2.Name = "labelX2";
            this.labelX2.TextAlignment = System.Drawing.StringAlignment.Center;
            // 
            // cbbCOMPORT
            // 
            this.cbbCOMPORT.DisplayMember = "Text";
            this.cbbCOMPORT.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbbCOMPORT.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbCOMPORT.ForeColor = System.Drawing.Color.Black;
            this.cbbCOMPORT.FormattingEnabled = true;
            resources.ApplyResources(this.cbbCOMPORT, "cbbCOMPORT");
            this.cbbCOMPORT.Name = "cbbCOMPORT";
            this.cbbCOMPORT.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            // 
            // cbbBaudrate
            // 
            this.cbbBaudrate.DisplayMember = "Text";
            this.cbbBaudrate.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbbBaudrate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbBaudrate.ForeColor = System.Drawing.Color.Black;
            this.cbbBaudrate.FormattingEnabled = true;
            resources.ApplyResources(this.cbbBaudrate, "cbbBaudrate");
            this.cbbBaudrate.Items.AddRange(new object[] {
            this.comboItem5,
            this.comboItem6,
            this.comboItem7,
            this.comboItem8,
            this.comboItem9,
            this.comboItem10});
            this.cbbBaudrate.Name = "cbbBaudrate";
            this.cbbBaudrate.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            // 
            // comboItem5
            // 
            resources.ApplyResources(this.comboItem5, "comboItem5");
            // 
            // comboItem6
            // 
            resources.ApplyResources(this.comboItem6, "comboItem6");
            // 
            // comboItem7
            // 
            resources.ApplyResources(this.comboItem7, "comboItem7");
            // 
            // comboItem8
            // 
            resources.ApplyResources(this.comboItem8, "comboItem8");
            // 
            // comboItem9
            // 
            resources.ApplyResources(this.comboItem9, "comboItem9");
            // 
            // txtAntAdd
            // 
            this.txtAntAdd.BackColor = System.Drawing.Color.White;
            this.txtAntAdd.Border.Class = "TextBoxBorder";
            this.txtAntAdd.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtAntAdd.DisabledBackColor = System.Drawing.Color.White;
            this.txtAntAdd.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.txtAntAdd, "txtAntAdd");
            this.txtAntAdd.Name = "txtAntAdd";
            this.txtAntAdd.PreventEnterBeep = true;
            // 
            // cbbUsbHidlist
            // 
            this.cbbUsbHidlist.DisplayMember = "Text";
            this.cbbUsbHidlist.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbbUsbHidlist.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbUsbHidlist.ForeColor = System.Drawing.Color.Black;
            this.cbbUsbHidlist.FormattingEnabled = true;
            resources.ApplyResources(this.cbbUsbHidlist, "cbbUsbHidlist");
            this.cbbUsbHidlist.Name = "cbbUsbHidlist";
            this.cbbUsbHidlist.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            // 
            // btnHelp
            // 
            this.btnHelp.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnHelp.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnHelp.Image = ((System.Drawing.Image)(resources.GetObject("btnHelp.Image")));
            resources.ApplyResources(this.btnHelp, "btnHelp");
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.tooltipSend1.SetSuperTooltip(this.btnHelp, new DevComponents.DotNetBar.SuperTooltipInfo(resources.GetString("btnHelp.SuperTooltip"), resources.GetString("btnHelp.SuperTooltip1"), resources.GetString("btnHelp.SuperTooltip2"), ((System.Drawing.Image)(resources.GetObject("btnHelp.SuperTooltip3"))), ((System.Drawing.Image)(resources.GetObject("btnHelp.SuperTooltip4"))), ((DevComponents.DotNetBar.eTooltipColor)(resources.GetObject("btnHelp.SuperTooltip5")))));
            // 
            // tooltipSend1
            // 
            this.tooltipSend1.AntiAlias = false;
            resources.ApplyResources(this.tooltipSend1, "tooltipSend1");
            this.tooltipSend1.DelayTooltipHideDuration = 1000;
            this.tooltipSend1.HoverDelayMultiplier = 1;
            this.tooltipSend1.PositionBelowControl = false;
            this.tooltipSend1.TooltipDuration = 36;
            this.tooltipSend1.MarkupLinkClick += new DevComponents.DotNetBar.MarkupLinkClickEventHandler(this.tooltipSend1_MarkupLinkClick);
            // 
            // comboItem10
            // 
            resources.ApplyResources(this.comboItem10, "comboItem10");
            // 
            // FrmCreateClient
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.btnHelp);
            this.Controls.Add(this.cbbUsbHidlist);
            this.Controls.Add(this.txtAntAdd);
            this.Controls.Add(this.cbbBaudrate);
            this.Controls.Add(this.cbbCOMPORT);
            this.Controls.Add(this.labelX2);
            this.Controls.Add(this.labelX1);
            this.Controls.Add(this.txtParam);
            this.Controls.Add(this.cbbConnectType);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.ForeColor = System.Drawing.Color.Black;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmCreateClient";
            this.ShowIcon = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmCreateClient_FormClosing);
            this.Load += new System.EventHandler(this.FrmCreateClient_Load);
            this.Shown += new System.EventHandler(this.FrmCreateClient_Shown);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
