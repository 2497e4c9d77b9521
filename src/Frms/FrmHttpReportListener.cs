/*
 * Hosts an HTTP listener that answers device report posts and serves upgrade packages, and sends a
 * package link to readers either through the parent's client connection or by UDP multicast.
 * Starting the listener creates it on the address typed in the server box and queues two
 * thread-pool loops that share it; each takes one request at a time under a lock and answers by
 * URL path. The upgrade button copies the chosen apk under RootPath/files so the "/files/" branch
 * can serve it, then sends the link. Worker threads reach the UI only through WriteDebugMsg and
 * UpDevicePlus, which marshal onto the control's thread. Closing the form stops the loops and
 * unhooks the upgrade-result handler that the upgrade button attached.
 */
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar.Metro;
using DrataVel.Reader.Api.DAL;
using DrataVel.Reader.Api.Protocol.Gx;
using DrataVel.Reader.Api.Utils;
using DrataVel.Reader.Demo.Config;
using DrataVel.Reader.Demo.Entity;
using DrataVel.Reader.Demo.Helper;
using DrataVel.Reader.Language;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using System.Web;
using System.Windows.Forms;

namespace DrataVel.Reader.Demo.Frms
{
	public class FrmHttpReportListener : FrmBaseDialog
	{
		/// <summary>
		/// Created anew on each start; both worker loops read from it and also use it as their lock
		/// object.
		/// </summary>
		private HttpListener listener;

		private MainFormV4 parent;

		private GUdpMulticast udpClient;

		/// <summary>
		/// Kept so the same delegate instance that was combined in can be removed again when the
		/// form closes.
		/// </summary>
		private delegateEncapedHttpUpgradeOver delgdEncapedHttpUpgradeOver = null;

		/// <summary>
		/// Loop condition for both workers; StopAllHttp clears it, so each loop ends once its
		/// pending GetContext returns or throws.
		/// </summary>
		private bool isListening;

		/// <summary>
		/// Lines appended to the log box since it was last cleared; at 10000 the box is emptied and
		/// counting restarts.
		/// </summary>
		private int logLineCount = 0;

		/// <summary>
		/// Number of package downloads completed since the last clear, shown in lbDevCounter.
		/// </summary>
		private int deviceCount = 0;

		private IContainer components;

		private GroupBox groupBox1;

		private GroupBox groupBox2;

		private TextBoxX txtServer;

		private LabelX lbSt;

		private ButtonX btnSearch;

		private TextBoxX tbxUpLog;

		private ButtonX btnControl;

		private Button btnSelectFile;

		private TextBox tbxFile;

		private TextBox tbxVersion;

		private LabelX labelX1;

		private LabelX labelX3;

		private ButtonX btnClear;

		private CheckBox ckbTest;

		private LabelX lbDevCounter;

		public FrmHttpReportListener()
		{
			InitializeComponent();
		}

		/// <summary>
		/// The parent supplies clientConn; without it the upgrade button can only work with the
		/// test box checked.
		/// </summary>
		public FrmHttpReportListener(MainFormV4 parent)
			: this()
		{
			this.parent = parent;
		}

		/// <summary>
		/// Runs the licence check and creates the multicast client; any failure is swallowed so the
		/// dialog still opens.
		/// </summary>
		private void FrmUpgradeSerial_Shown(object sender, EventArgs e)
		{
			try
			{
				Auth();
			}
			catch
			{
			}
		}

		private void FrmUpgradeSerial_FormClosing(object sender, FormClosingEventArgs e)
		{
			StopAllHttp();
			try
			{
				if (this.parent != null && this.parent.clientConn != null && this.parent.clientConn.OnEncapedHttpUpgradeOver != null)
				{
					this.parent.clientConn.OnEncapedHttpUpgradeOver = (delegateEncapedHttpUpgradeOver)Delegate.Remove(this.parent.clientConn.OnEncapedHttpUpgradeOver, this.delgdEncapedHttpUpgradeOver);
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// The result handler is attached only while the connection has no handler at all, so
		/// repeated clicks do not stack it.
		/// </summary>
		private void btnUpgradeApp_Click(object sender, EventArgs e)
		{
			try
			{
				if (this.parent != null && this.parent.clientConn != null && this.parent.clientConn.OnEncapedHttpUpgradeOver == null)
				{
					this.delgdEncapedHttpUpgradeOver = OnLogHttpUpgradeOver;
					this.parent.clientConn.OnEncapedHttpUpgradeOver = (delegateEncapedHttpUpgradeOver)Delegate.Combine(this.parent.clientConn.OnEncapedHttpUpgradeOver, this.delgdEncapedHttpUpgradeOver);
				}
				string text = "";
				if (!string.IsNullOrEmpty(this.tbxFile.Text.Trim()))
				{
					FileInfo fileInfo = new FileInfo(this.tbxFile.Text.Trim());
					// The package is copied into RootPath/files, where "/files/" requests are served
					// from, replacing any older copy; a package that already lies there stays as it
					// is. The link sent out is the listen address (a "*" host becomes this machine's
					// name) plus "/files/" and that name.
					Directory.CreateDirectory(AppConfigControl.Instance.RootPath + "files");
					string text2 = AppConfigControl.Instance.RootPath + "files/" + fileInfo.Name;
					if (!string.Equals(Path.GetFullPath(text2), fileInfo.FullName, StringComparison.OrdinalIgnoreCase))
					{
						if (File.Exists(text2))
						{
							File.Delete(text2);
						}
						File.Copy(this.tbxFile.Text.Trim(), text2);
					}
					text = this.txtServer.Text.Trim().Replace("*", Dns.GetHostName()).TrimEnd('/') + "/files/" + fileInfo.Name;
					// In test mode the link plus "#" and the version goes out by multicast instead
					// of as a command to the connected reader.
					if (!this.ckbTest.Checked)
					{
						if (this.parent != null && this.parent.clientConn != null)
						{
							MsgAppHttpUpgrade msgAppHttpUpgrade = new MsgAppHttpUpgrade();
							msgAppHttpUpgrade.LsUrl = text;
							msgAppHttpUpgrade.AppVersion = this.tbxVersion.Text.Trim();
							this.parent.clientConn.SendSynMsg(msgAppHttpUpgrade);
							// SendSynMsg waits for the reply, so RtCode is read afterwards; 0 is
							// treated as success.
							if (msgAppHttpUpgrade.RtCode == 0)
							{
								WriteDebugMsg("文件路径下发成功");
							}
							else
							{
								WriteDebugMsg("文件路径下发失败");
							}
						}
						else
						{
							ShowTip("err_no_comm", 2000);
						}
					}
					else
					{
						SendUdpUrl(text + "#" + this.tbxVersion.Text.Trim());
					}
				}
				else
				{
					ShowTip("请选择文件", 2000);
				}
			}
			catch (Exception ex)
			{
				ShowTip(ex.Message, 2000);
			}
		}

		private void SendUdpUrl(string url)
		{
			try
			{
				url = HttpUtility.UrlEncode(url, Encoding.ASCII);
				string msg = string.Format("HttpReport{0}HttpReport", url);
				if (this.udpClient != null)
				{
					this.udpClient.Send(msg);
					ShowTip("发送成功", 2000);
				}
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// btnSearch.Tag holds the state: "0" stopped, "1" listening. If Start throws, the tag
		/// stays "0" and only a log line is written.
		/// </summary>
		private void btnStart_Click(object sender, EventArgs e)
		{
			try
			{
				if (this.btnSearch.Tag.ToString().Equals("0"))
				{
					this.listener = new HttpListener();
					this.listener.Prefixes.Clear();
					this.listener.Prefixes.Add(this.txtServer.Text.Trim());
					this.listener.Start();
					StartAllHttp();
					this.btnSearch.Tag = "1";
					this.btnSearch.Text = "停止监听";
					this.btnSearch.TextColor = Color.Red;
				}
				else
				{
					StopAllHttp();
					this.btnSearch.Tag = "0";
					this.btnSearch.Text = "开始监听";
					this.btnSearch.TextColor = Color.Green;
				}
			}
			catch (Exception)
			{
				WriteDebugMsg("服务开启失败");
			}
		}

		private void btnClear_Click(object sender, EventArgs e)
		{
			try
			{
				this.logLineCount = 0;
				this.tbxUpLog.Text = "";
				this.deviceCount = 0;
				this.lbDevCounter.Text = "";
			}
			catch (Exception)
			{
			}
		}

		private void Auth()
		{
			try
			{
				this.btnSearch.TextColor = Color.Green;
				if (!RegUtils.TryAuth())
				{
					ShowTip(RCL.Val("no_lic"), 2000);
				}
				if (this.udpClient == null)
				{
					this.udpClient = new GUdpMulticast();
				}
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// The flag guard keeps a second click from queuing another pair of loops.
		/// </summary>
		private void StartAllHttp()
		{
			if (this.isListening)
			{
				return;
			}
			this.isListening = true;
			// Only GetContext runs under the lock, so with two loops one long download does not
			// stop the other loop from taking the next request.
			for (int i = 0; i < 2; i++)
			{
				StartOneProcess(i);
			}
		}

		private void StartOneProcess(int index)
		{
			ThreadPool.QueueUserWorkItem(delegate(object o)
			{
				WriteDebugMsg(string.Concat("start listener, process ", index.ToString(), "\r\n"));
				HttpListenerContext httpListenerContext = null;
				while (this.isListening)
				{
					try
					{
						lock (this.listener)
						{
							httpListenerContext = this.listener.GetContext();
						}
						HttpListenerResponse response = httpListenerContext.Response;
						Console.WriteLine(httpListenerContext.Request.Url.LocalPath);
						StringBuilder stringBuilder = new StringBuilder();
						string localPath = httpListenerContext.Request.Url.LocalPath;
						// Paths are matched exactly; each report branch returns its default result
						// object unless a non-blank body arrived, in which case it is marked
						// success and the body is logged.
						if (localPath == "/")
						{
							stringBuilder = new StringBuilder("hello,I'm reader!");
						}
						else if (localPath == "/reader!getDevAlarm")
						{
							DrataVel.Reader.Demo.Entity.HttpDwResult httpDwResult = new DrataVel.Reader.Demo.Entity.HttpDwResult();
							string requestPostData = GetRequestPostData(httpListenerContext.Request);
							if (!string.IsNullOrWhiteSpace(requestPostData))
							{
								httpDwResult.alarmType = 2;
								// Fixed values returned whenever a body is present; without a body
								// the object is serialized with its defaults.
								httpDwResult.alarmTime = 2000;
								WriteDebugMsg(Environment.NewLine + requestPostData);
							}
							stringBuilder = new StringBuilder(JsonConvert.SerializeObject(httpDwResult));
						}
						else if (localPath == "/reader!report")
						{
							DrataVel.Reader.Demo.Entity.HttpReportResult httpReportResult = new DrataVel.Reader.Demo.Entity.HttpReportResult();
							string requestPostData = GetRequestPostData(httpListenerContext.Request);
							if (!string.IsNullOrWhiteSpace(requestPostData))
							{
								httpReportResult.resultCode = 0;
								httpReportResult.resultMsg = "success";
								WriteDebugMsg(Environment.NewLine + requestPostData);
							}
							stringBuilder = new StringBuilder(JsonConvert.SerializeObject(httpReportResult));
						}
						else if (localPath == "/app!report")
						{
							DrataVel.Reader.Demo.Entity.HttpReportResult httpReportResult = new DrataVel.Reader.Demo.Entity.HttpReportResult();
							string requestPostData = GetRequestPostData(httpListenerContext.Request);
							if (!string.IsNullOrWhiteSpace(requestPostData))
							{
								httpReportResult.resultCode = 0;
								httpReportResult.resultMsg = "success";
								WriteDebugMsg("app!report上报信息" + Environment.NewLine + requestPostData);
							}
							stringBuilder = new StringBuilder(JsonConvert.SerializeObject(httpReportResult));
						}
						else if (localPath == "/app!appver")
						{
							DrataVel.Reader.Demo.Entity.HttpReportResult httpReportResult = new DrataVel.Reader.Demo.Entity.HttpReportResult();
							string requestPostData = GetRequestPostData(httpListenerContext.Request);
							if (!string.IsNullOrWhiteSpace(requestPostData))
							{
								httpReportResult.resultCode = 0;
								httpReportResult.resultMsg = "success";
								WriteDebugMsg("app!appver接收到" + Environment.NewLine + requestPostData);
							}
							stringBuilder = new StringBuilder(JsonConvert.SerializeObject(httpReportResult));
						}
						else if (httpListenerContext.Request.Url.LocalPath.StartsWith("/files/"))
						{
							// The download header always names UpgradeApp.apk, whatever file was
							// requested.
							httpListenerContext.Response.AddHeader("Content-Disposition", "attachment; filename=UpgradeApp.apk");
							// "/files/a.apk" becomes "files\a.apk" under RootPath; a null result
							// is thrown as FileNotFoundException so the catch below closes the
							// response.
							string filePath = ResolveFilePath(AppConfigControl.Instance.RootPath, httpListenerContext.Request.Url.LocalPath.TrimStart('/').Replace('/', Path.DirectorySeparatorChar));
							if (filePath == null)
							{
								throw new FileNotFoundException();
							}
							using (FileStream fileStream = new FileStream(filePath, FileMode.Open, FileAccess.Read))
							{
								// 52428800 bytes is 50 MiB; larger files are not sent.
								if (fileStream.Length > 52428800)
								{
									continue;
								}
								// The whole file is loaded into memory and written in one call.
								byte[] array = new byte[fileStream.Length];
								fileStream.Read(array, 0, array.Length);
								fileStream.Close();
								response.OutputStream.Write(array, 0, array.Length);
							}
							WriteDebugMsg(httpListenerContext.Request.RemoteEndPoint.Address.ToString() + "---" + httpListenerContext.Request.Url.LocalPath + "\r\n");
							httpListenerContext.Response.Close();
							// Each finished download counts as one device; the continue skips the
							// shared text-response write below because this response is already
							// closed.
							UpDevicePlus(1);
							continue;
						}
						else
						{
							DrataVel.Reader.Demo.Entity.HttpReportResult httpReportResult = new DrataVel.Reader.Demo.Entity.HttpReportResult();
							string requestPostData = GetRequestPostData(httpListenerContext.Request);
							if (!string.IsNullOrWhiteSpace(requestPostData))
							{
								httpReportResult.resultCode = 0;
								httpReportResult.resultMsg = "success";
								WriteDebugMsg(Environment.NewLine + requestPostData);
							}
							stringBuilder = new StringBuilder(JsonConvert.SerializeObject(httpReportResult));
						}
						string s = stringBuilder.ToString();
						// Text replies are sent as UTF-8 with the byte count set as the content
						// length.
						byte[] bytes = Encoding.UTF8.GetBytes(s);
						response.ContentLength64 = bytes.Length;
						response.OutputStream.Write(bytes, 0, bytes.Length);
						httpListenerContext.Response.Close();
					}
					catch (Exception)
					{
						// Stopping the listener makes GetContext throw and lands here; the loop
						// then sees isListening false and exits.
						if (httpListenerContext != null)
						{
							httpListenerContext.Response.Close();
						}
					}
				}
				WriteDebugMsg(string.Concat("stop listener, process ", index.ToString(), "\r\n"));
			});
		}

		/// <summary>
		/// Both paths go through GetFullPath, so ".." segments collapse before the prefix test.
		/// Example: root "D:\app\", relative "files\..\x.txt" gives "D:\app\x.txt", which lacks the
		/// prefix "D:\app\files\" and yields null.
		/// </summary>
		private static string ResolveFilePath(string root, string relative)
		{
			// The trailing separator stops a sibling folder such as "files2" from passing the
			// prefix check.
			string baseDir = Path.GetFullPath(root + "files").TrimEnd('\\', '/') + Path.DirectorySeparatorChar;
			string fullPath = Path.GetFullPath(root + relative);
			if (!fullPath.StartsWith(baseDir, StringComparison.OrdinalIgnoreCase))
			{
				return null;
			}
			return fullPath;
		}

		/// <summary>
		/// The flag is cleared before Stop so the loops woken by Stop exit instead of retrying;
		/// errors, such as a listener that was never created, are swallowed.
		/// </summary>
		private void StopAllHttp()
		{
			try
			{
				this.isListening = false;
				this.listener.Stop();
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Only the path is stored here; the copy into the served folder happens when the upgrade
		/// button is clicked.
		/// </summary>
		private void btnSelectFile_Click(object sender, EventArgs e)
		{
			OpenFileDialog openFileDialog = new OpenFileDialog();
			openFileDialog.RestoreDirectory = true;
			openFileDialog.Filter = "升级文件(UpgradeApp.apk)|*.apk";
			openFileDialog.FilterIndex = 1;
			openFileDialog.RestoreDirectory = true;
			if (openFileDialog.ShowDialog(this) == DialogResult.OK)
			{
				try
				{
					this.tbxFile.Text = openFileDialog.FileName;
				}
				catch (Exception ex)
				{
					ShowTip(":" + ex.Message, 2000);
				}
			}
		}

		/// <summary>
		/// From a worker thread the call is re-posted with BeginInvoke, so the caller does not wait
		/// for the UI; each line is prefixed with DateTimeUtils.Now.
		/// </summary>
		public void WriteDebugMsg(string msg)
		{
			try
			{
				if (this.tbxUpLog.InvokeRequired)
				{
					this.tbxUpLog.BeginInvoke(new WriteDebug(WriteDebugMsg), msg);
				}
				else
				{
					if (this.logLineCount >= 10000)
					{
						this.logLineCount = 0;
						this.tbxUpLog.Clear();
					}
					this.tbxUpLog.AppendText(DateTimeUtils.Now + ":" + msg + Environment.NewLine);
					this.logLineCount++;
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Marshals like WriteDebugMsg so deviceCount is changed only on the UI thread.
		/// </summary>
		public void UpDevicePlus(int count)
		{
			try
			{
				if (this.lbDevCounter.InvokeRequired)
				{
					this.lbDevCounter.BeginInvoke(new Action<int>(UpDevicePlus), count);
				}
				else
				{
					this.deviceCount += count;
					LabelX labelX = this.lbDevCounter;
					int num = this.deviceCount;
					labelX.Text = num.ToString() + "";
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Returns null when there is no body, which sends the handlers down their default-result
		/// path; the text is decoded with the request's own content encoding.
		/// </summary>
		public string GetRequestPostData(HttpListenerRequest request)
		{
			if (!request.HasEntityBody)
			{
				return null;
			}
			using (Stream stream = request.InputStream)
			{
				using (StreamReader streamReader = new StreamReader(stream, request.ContentEncoding))
				{
					return streamReader.ReadToEnd();
				}
			}
		}

		/// <summary>
		/// Called through clientConn when a reader reports how an upgrade ended; it only logs the
		/// reader and its result.
		/// </summary>
		private void OnLogHttpUpgradeOver(EncapedLogHttpUpgradeOver Info)
		{
			WriteDebugMsg("读写器" + Info.reader + "上报升级结果:" + Info.logAppHttpUpgradeOver.UpResult.ToString() + "\r\n");
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.ckbTest = new System.Windows.Forms.CheckBox();
			this.btnSelectFile = new System.Windows.Forms.Button();
			this.tbxVersion = new System.Windows.Forms.TextBox();
			this.tbxFile = new System.Windows.Forms.TextBox();
			this.btnClear = new DevComponents.DotNetBar.ButtonX();
			this.btnControl = new DevComponents.DotNetBar.ButtonX();
			this.btnSearch = new DevComponents.DotNetBar.ButtonX();
			this.lbDevCounter = new DevComponents.DotNetBar.LabelX();
			this.labelX1 = new DevComponents.DotNetBar.LabelX();
			this.labelX3 = new DevComponents.DotNetBar.LabelX();
			this.lbSt = new DevComponents.DotNetBar.LabelX();
			this.txtServer = new DevComponents.DotNetBar.Controls.TextBoxX();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.tbxUpLog = new DevComponents.DotNetBar.Controls.TextBoxX();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.BackColor = System.Drawing.Color.Transparent;
			this.groupBox1.Controls.Add(this.ckbTest);
			this.groupBox1.Controls.Add(this.btnSelectFile);
			this.groupBox1.Controls.Add(this.tbxVersion);
			this.groupBox1.Controls.Add(this.tbxFile);
			this.groupBox1.Controls.Add(this.btnClear);
			this.groupBox1.Controls.Add(this.btnControl);
			this.groupBox1.Controls.Add(this.btnSearch);
			this.groupBox1.Controls.Add(this.lbDevCounter);
			this.groupBox1.Controls.Add(this.labelX1);
			this.groupBox1.Controls.Add(this.labelX3);
			this.groupBox1.Controls.Add(this.lbSt);
			this.groupBox1.Controls.Add(this.txtServer);
			this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
			this.groupBox1.Font = new System.Drawing.Font("微软雅黑", 9F);
			this.groupBox1.ForeColor = System.Drawing.Color.Black;
			this.groupBox1.Location = new System.Drawing.Point(0, 0);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(734, 105);
			this.groupBox1.TabIndex = 1;
			this.groupBox1.TabStop = false;
			// 
			// ckbTest
			// 
			this.ckbTest.AutoSize = true;
			this.ckbTest.ForeColor = System.Drawing.Color.Black;
			this.ckbTest.Location = new System.Drawing.Point(603, 72);
			this.ckbTest.Name = "ckbTest";
			this.ckbTest.Size = new System.Drawing.Size(56, 19);
			this.ckbTest.TabIndex = 14;
			this.ckbTest.Text = "测试";
			this.ckbTest.UseVisualStyleBackColor = true;
			// 
			// btnSelectFile
			// 
			this.btnSelectFile.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
			this.btnSelectFile.ForeColor = System.Drawing.Color.Black;
			this.btnSelectFile.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnSelectFile.Location = new System.Drawing.Point(273, 66);
			this.btnSelectFile.Name = "btnSelectFile";
			this.btnSelectFile.Size = new System.Drawing.Size(28, 23);
			this.btnSelectFile.TabIndex = 13;
			this.btnSelectFile.Text = "...";
			this.btnSelectFile.UseVisualStyleBackColor = false;
			this.btnSelectFile.Click += new System.EventHandler(this.btnSelectFile_Click);
			// 
			// tbxVersion
			// 
			this.tbxVersion.BackColor = System.Drawing.Color.White;
			this.tbxVersion.ForeColor = System.Drawing.Color.Black;
			this.tbxVersion.Location = new System.Drawing.Point(386, 67);
			this.tbxVersion.Name = "tbxVersion";
			this.tbxVersion.Size = new System.Drawing.Size(77, 23);
			this.tbxVersion.TabIndex = 12;
			this.tbxVersion.Text = "9999999";
			// 
			// tbxFile
			// 
			this.tbxFile.BackColor = System.Drawing.Color.White;
			this.tbxFile.ForeColor = System.Drawing.Color.Black;
			this.tbxFile.Location = new System.Drawing.Point(113, 66);
			this.tbxFile.Name = "tbxFile";
			this.tbxFile.ReadOnly = true;
			this.tbxFile.Size = new System.Drawing.Size(161, 23);
			this.tbxFile.TabIndex = 12;
			// 
			// btnClear
			// 
			this.btnClear.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnClear.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
			this.btnClear.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold);
			this.btnClear.Location = new System.Drawing.Point(603, 20);
			this.btnClear.Name = "btnClear";
			this.btnClear.Size = new System.Drawing.Size(103, 34);
			this.btnClear.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.btnClear.TabIndex = 3;
			this.btnClear.Tag = "0";
			this.btnClear.Text = "清空";
			this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
			// 
			// btnControl
			// 
			this.btnControl.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnControl.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
			this.btnControl.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold);
			this.btnControl.Location = new System.Drawing.Point(483, 60);
			this.btnControl.Name = "btnControl";
			this.btnControl.Size = new System.Drawing.Size(103, 34);
			this.btnControl.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.btnControl.TabIndex = 2;
			this.btnControl.Tag = "0";
			this.btnControl.Text = "升级应用程序";
			this.btnControl.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
			this.btnControl.Click += new System.EventHandler(this.btnUpgradeApp_Click);
			// 
			// btnSearch
			// 
			this.btnSearch.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnSearch.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
			this.btnSearch.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold);
			this.btnSearch.Location = new System.Drawing.Point(484, 20);
			this.btnSearch.Name = "btnSearch";
			this.btnSearch.Size = new System.Drawing.Size(103, 34);
			this.btnSearch.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.btnSearch.TabIndex = 2;
			this.btnSearch.Tag = "0";
			this.btnSearch.Text = "开始监听";
			this.btnSearch.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
			this.btnSearch.Click += new System.EventHandler(this.btnStart_Click);
			// 
			// lbDevCounter
			// 
			this.lbDevCounter.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.lbDevCounter.Font = new System.Drawing.Font("微软雅黑", 9F);
			this.lbDevCounter.ForeColor = System.Drawing.Color.Black;
			this.lbDevCounter.Location = new System.Drawing.Point(662, 70);
			this.lbDevCounter.Name = "lbDevCounter";
			this.lbDevCounter.Size = new System.Drawing.Size(41, 20);
			this.lbDevCounter.TabIndex = 11;
			this.lbDevCounter.Text = "0";
			this.lbDevCounter.TextAlignment = System.Drawing.StringAlignment.Center;
			// 
			// labelX1
			// 
			this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.labelX1.Font = new System.Drawing.Font("微软雅黑", 9F);
			this.labelX1.ForeColor = System.Drawing.Color.Black;
			this.labelX1.Location = new System.Drawing.Point(328, 69);
			this.labelX1.Name = "labelX1";
			this.labelX1.Size = new System.Drawing.Size(52, 20);
			this.labelX1.TabIndex = 11;
			this.labelX1.Text = "版本号：";
			// 
			// labelX3
			// 
			this.labelX3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.labelX3.Font = new System.Drawing.Font("微软雅黑", 9F);
			this.labelX3.ForeColor = System.Drawing.Color.Black;
			this.labelX3.Location = new System.Drawing.Point(18, 71);
			this.labelX3.Name = "labelX3";
			this.labelX3.Size = new System.Drawing.Size(89, 20);
			this.labelX3.TabIndex = 11;
			this.labelX3.Text = "包文件（apk）：";
			// 
			// lbSt
			// 
			this.lbSt.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.lbSt.Font = new System.Drawing.Font("微软雅黑", 9F);
			this.lbSt.ForeColor = System.Drawing.Color.Black;
			this.lbSt.Location = new System.Drawing.Point(18, 28);
			this.lbSt.Name = "lbSt";
			this.lbSt.Size = new System.Drawing.Size(89, 20);
			this.lbSt.TabIndex = 11;
			this.lbSt.Text = "监听地址：";
			// 
			// txtServer
			// 
			this.txtServer.BackColor = System.Drawing.Color.White;
			this.txtServer.Border.Class = "TextBoxBorder";
			this.txtServer.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.txtServer.DisabledBackColor = System.Drawing.Color.White;
			this.txtServer.ForeColor = System.Drawing.Color.Black;
			this.txtServer.Location = new System.Drawing.Point(113, 27);
			this.txtServer.MaxLength = 255;
			this.txtServer.Name = "txtServer";
			this.txtServer.PreventEnterBeep = true;
			this.txtServer.Size = new System.Drawing.Size(350, 23);
			this.txtServer.TabIndex = 1;
			this.txtServer.Text = "http://*:90/";
			// 
			// groupBox2
			// 
			this.groupBox2.BackColor = System.Drawing.Color.Transparent;
			this.groupBox2.Controls.Add(this.tbxUpLog);
			this.groupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBox2.Font = new System.Drawing.Font("微软雅黑", 9F);
			this.groupBox2.ForeColor = System.Drawing.Color.Black;
			this.groupBox2.Location = new System.Drawing.Point(0, 105);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(734, 306);
			this.groupBox2.TabIndex = 2;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "信息";
			// 
			// tbxUpLog
			// 
			this.tbxUpLog.BackColor = System.Drawing.Color.White;
			this.tbxUpLog.Border.Class = "TextBoxBorder";
			this.tbxUpLog.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.tbxUpLog.DisabledBackColor = System.Drawing.Color.White;
			this.tbxUpLog.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tbxUpLog.Font = new System.Drawing.Font("微软雅黑", 9.75F);
			this.tbxUpLog.ForeColor = System.Drawing.Color.Black;
			this.tbxUpLog.Location = new System.Drawing.Point(3, 19);
			this.tbxUpLog.Multiline = true;
			this.tbxUpLog.Name = "tbxUpLog";
			this.tbxUpLog.PreventEnterBeep = true;
			this.tbxUpLog.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.tbxUpLog.Size = new System.Drawing.Size(728, 284);
			this.tbxUpLog.TabIndex = 4;
			// 
			// FrmHttpReportListener
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(734, 411);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.groupBox1);
			this.MaximizeBox = true;
			this.Name = "FrmHttpReportListener";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "HTTP应用远程升级管理";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmUpgradeSerial_FormClosing);
			this.Shown += new System.EventHandler(this.FrmUpgradeSerial_Shown);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
