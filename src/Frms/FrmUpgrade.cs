/*
 * Dialog that sends an upgrade file chosen by the user to the connected device in fixed-size
 * packets and shows progress. The constructor sets the title, whether the second-app checkbox
 * shows and the packet size. Browse fills the read-only path box. Upgrade disables its button and
 * queues one of three worker methods on the thread pool. Each worker sends a start message with
 * index 0, then packets 1 to N, then an end message with index uint.MaxValue, and offers a reset
 * on success. Workers reach controls only through helpers that repost themselves to the UI thread
 * with BeginInvoke.
 */
using DrataVel.Reader.Api.DAL;
using DrataVel.Reader.Api.Protocol.Gx;
using DrataVel.Reader.Demo.Config;
using DrataVel.Reader.Language;
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;
using Message = DrataVel.Reader.Api.Protocol.Gx.Message;

namespace DrataVel.Reader.Demo.Frms
{
	public class FrmUpgrade : FrmBaseDialog
	{
		/// <summary>
		/// Connection used for every upgrade message; only the two-argument constructor sets it, so
		/// the parameterless constructor leaves it null.
		/// </summary>
		private GClient client;

		/// <summary>
		/// Compared against two resource strings here and in the click handler; a value matching
		/// neither leaves the title unchanged and makes Upgrade only reset the progress bar.
		/// </summary>
		private string upgradeType;

		/// <summary>
		/// Bytes of file data per packet: 256 unless the config value parses, and never above
		/// 10240.
		/// </summary>
		private int bufferSize;

		/// <summary>
		/// Written by a worker just before SetMaxProcess, which reads it later on the UI thread.
		/// </summary>
		private int packetCount;

		private IContainer components;

		private Label lblPercent;

		private ProgressBar progressBar;

		private Button btnUpgrade;

		private Label lblFile;

		private Button btnBrowse;

		private TextBox txtFilePath;

		private CheckBox chkUseApp2;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public FrmUpgrade()
		{
			// Default packet size, kept when the config value is missing or does not parse,
			// because the parse failure below is swallowed.
			this.bufferSize = 256;
			this.InitializeComponent();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public FrmUpgrade(GClient clientConn, string upgradeType)
			: this()
		{
			this.client = clientConn;
			this.upgradeType = upgradeType;
			// The chosen type decides the title, whether the second-app option is offered and,
			// later, which worker runs.
			if (upgradeType.Equals(ResourceStrings.Lookup.Get(2888)))
			{
				base.TitleText = RCL.Val(ResourceStrings.Lookup.Get(97362));
				this.chkUseApp2.Visible = true;
			}
			else if (upgradeType.Equals(ResourceStrings.Lookup.Get(2898)))
			{
				base.TitleText = RCL.Val(ResourceStrings.Lookup.Get(97394));
				this.chkUseApp2.Visible = false;
			}
			try
			{
				// Any parse error jumps to the empty catch and keeps the 256 default.
				this.bufferSize = int.Parse(AppConfigControl.Instance.UpBuffSize);
				// Sizes at or below the current Message.BUFFER_SIZE are used unchanged.
				if (this.bufferSize > Message.BUFFER_SIZE)
				{
					if (this.bufferSize > 10240)
					{
						this.bufferSize = 10240;
					}
					else
					{
						// Message.BUFFER_SIZE is static, so raising it to the packet size plus 48
						// affects every Message created afterwards, not only this dialog's.
						Message.BUFFER_SIZE = this.bufferSize + 48;
					}
				}
			}
			catch
			{
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void btnBrowse_Click(object c, EventArgs e)
		{
			OpenFileDialog openFileDialog = new OpenFileDialog();
			openFileDialog.RestoreDirectory = true;
			// If the dialog rejects the filter string, the ArgumentException is ignored and the
			// dialog still opens.
			try { openFileDialog.Filter = ResourceStrings.Lookup.Get(63924); } catch (ArgumentException) { }
			openFileDialog.FilterIndex = 1;
			openFileDialog.RestoreDirectory = true;
			// Passing this form as owner keeps the file dialog modal to it.
			if (openFileDialog.ShowDialog(this) != DialogResult.OK)
			{
				return;
			}
			try
			{
				// The path box is read-only, so picking a file here is the only way to set the
				// path.
				this.txtFilePath.Text = openFileDialog.FileName;
			}
			catch (Exception ex)
			{
				this.ShowTip(ResourceStrings.Lookup.Get(13848) + ex.Message, 2000);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void btnUpgrade_Click(object c, EventArgs e)
		{
			// Start at 0 so the bar counts acknowledged packets only; the maximum
			// is set later from the packet count.
			this.progressBar.Value = 0;
			if (this.upgradeType.Equals(ResourceStrings.Lookup.Get(2888)))
			{
				// Disabled before queueing so a second click cannot start a parallel upgrade; each
				// worker re-enables the button when it ends.
				this.btnEnable(isEnable: false);
				if (this.chkUseApp2.Checked)
				{
					ThreadPool.QueueUserWorkItem(UpgradeApp2);
				}
				else
				{
					ThreadPool.QueueUserWorkItem(UpgradeApp);
				}
			}
			else if (this.upgradeType.Equals(ResourceStrings.Lookup.Get(2898)))
			{
				this.btnEnable(isEnable: false);
				ThreadPool.QueueUserWorkItem(UpgradeBaseband);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void UpgradeApp(object c)
		{
			FileStream fileStream = null;
			try
			{
				// With no path, an error is shown, no message is sent, and the button is still
				// re-enabled at the end.
				if (string.IsNullOrEmpty(this.txtFilePath.Text))
				{
					this.ShowUpgradeError(RCL.Val(ResourceStrings.Lookup.Get(97638)));
				}
				else
				{
					fileStream = new FileStream(this.txtFilePath.Text.Trim(), FileMode.Open, FileAccess.Read);
					// Files of 100 MiB (104857600 bytes) or more are refused, which also keeps the
					// length in int range for the cast below.
					if (fileStream.Length >= 104857600)
					{
						throw new Exception(RCL.Val(ResourceStrings.Lookup.Get(97426)));
					}
					int num = (int)fileStream.Length;
					byte[] array = new byte[this.bufferSize];
					// Ceiling division: a 1000-byte file with a 256-byte buffer gives 3 full
					// packets plus a partial one, so 4; an empty file gives 0, so only the start
					// and end messages go out.
					uint num2 = (uint)((num % this.bufferSize == 0) ? (num / this.bufferSize) : (num / this.bufferSize + 1));
					this.packetCount = (int)num2;
					this.SetMaxProcess();
					int num3 = 0;
					MsgUpgradeApp msgUpgradeApp = new MsgUpgradeApp();
					msgUpgradeApp.Index = 0u;
					msgUpgradeApp.Bdata = new byte[0];
					// Start message with index 0 and empty data; packets are sent only if RtCode
					// is 0 and Result is true when read back from the same object.
					this.client.SendSynMsgRetry(msgUpgradeApp, 5000, 3);
					if (msgUpgradeApp.RtCode == 0 && msgUpgradeApp.Result)
					{
						for (uint num4 = 1u; num4 <= num2; num4++)
						{
							// Only the last packet can run past the end: for 1000 bytes, num3 is
							// 768 at packet 4 and 768 + 256 > 1000, so a new 232-byte array is
							// sent instead of the reused buffer.
							if (num3 + this.bufferSize > num)
							{
								byte[] array2 = new byte[num - num3];
								fileStream.Read(array2, 0, num - num3);
								array = array2;
							}
							else
							{
								fileStream.Read(array, 0, this.bufferSize);
							}
							msgUpgradeApp.Index = num4;
							msgUpgradeApp.Bdata = array;
							// Presetting 255 means a send that leaves RtCode untouched fails the
							// nonzero check below.
							msgUpgradeApp.RtCode = byte.MaxValue;
							this.client.SendSynMsgRetry(msgUpgradeApp, 5000, 2);
							if (msgUpgradeApp.RtCode != 0)
							{
								throw new Exception(RCL.Val(ResourceStrings.Lookup.Get(97462)));
							}
							if (!msgUpgradeApp.Result)
							{
								throw new Exception(RCL.Val(ResourceStrings.Lookup.Get(97494)));
							}
							num3 += this.bufferSize;
							this.ProcessPerformStep();
							msgUpgradeApp.RtCode = 1;
							// Clears Result so a true left from this packet cannot satisfy the
							// next packet's check.
							msgUpgradeApp.Result = false;
						}
					}
					else
					{
						throw new Exception(RCL.Val(ResourceStrings.Lookup.Get(97530)));
					}
					// End marker after all packets: index uint.MaxValue with empty data.
					msgUpgradeApp.Index = uint.MaxValue;
					msgUpgradeApp.Bdata = new byte[0];
					msgUpgradeApp.RtCode = byte.MaxValue;
					this.client.SendSynMsgRetry(msgUpgradeApp, 5000, 2);
					if (msgUpgradeApp.RtCode == 0 && msgUpgradeApp.Result)
					{
						// Waits 10 seconds on the worker thread before asking the user whether to
						// reset.
						Thread.Sleep(10000);
						if (DialogResult.OK == this.ShowQuestion(RCL.Val(ResourceStrings.Lookup.Get(97566))))
						{
							MsgAppReset message = new MsgAppReset();
							// The reset is sent without waiting for a reply.
							this.client.SendUnsynMsg(message);
						}
					}
					else
					{
						this.ShowUpgradeError(RCL.Val(ResourceStrings.Lookup.Get(97602)));
					}
				}
			}
			catch (Exception ex)
			{
				// Every failure, including the exceptions thrown above for bad replies, ends the
				// upgrade and is shown as a tip on the UI thread.
				this.ShowUpgradeError(ex.Message);
			}
			finally
			{
				fileStream?.Close();
			}
			// Reached after success, failure or an empty path, so Upgrade is always usable again.
			this.btnEnable(isEnable: true);
		}

		/// <summary>
		/// Runs the same sequence as UpgradeApp with MsgUpgradeApp2 when the second-app box is
		/// checked; unlike UpgradeApp, it does not preset RtCode to 255 before each send.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void UpgradeApp2(object c)
		{
			FileStream fileStream = null;
			try
			{
				if (string.IsNullOrEmpty(this.txtFilePath.Text))
				{
					this.ShowUpgradeError(RCL.Val(ResourceStrings.Lookup.Get(97638)));
				}
				else
				{
					fileStream = new FileStream(this.txtFilePath.Text.Trim(), FileMode.Open, FileAccess.Read);
					if (fileStream.Length >= 104857600)
					{
						throw new Exception(RCL.Val(ResourceStrings.Lookup.Get(97426)));
					}
					int num = (int)fileStream.Length;
					byte[] array = new byte[this.bufferSize];
					uint num2 = (uint)((num % this.bufferSize == 0) ? (num / this.bufferSize) : (num / this.bufferSize + 1));
					this.packetCount = (int)num2;
					this.SetMaxProcess();
					int num3 = 0;
					MsgUpgradeApp2 msgUpgradeApp = new MsgUpgradeApp2();
					msgUpgradeApp.Index = 0u;
					msgUpgradeApp.Bdata = new byte[0];
					this.client.SendSynMsgRetry(msgUpgradeApp, 5000, 3);
					if (msgUpgradeApp.RtCode == 0 && msgUpgradeApp.Result)
					{
						for (uint num4 = 1u; num4 <= num2; num4++)
						{
							if (num3 + this.bufferSize > num)
							{
								byte[] array2 = new byte[num - num3];
								fileStream.Read(array2, 0, num - num3);
								array = array2;
							}
							else
							{
								fileStream.Read(array, 0, this.bufferSize);
							}
							msgUpgradeApp.Index = num4;
							msgUpgradeApp.Bdata = array;
							this.client.SendSynMsgRetry(msgUpgradeApp, 5000, 2);
							if (msgUpgradeApp.RtCode != 0)
							{
								throw new Exception(RCL.Val(ResourceStrings.Lookup.Get(97462)));
							}
							if (!msgUpgradeApp.Result)
							{
								throw new Exception(RCL.Val(ResourceStrings.Lookup.Get(97494)));
							}
							num3 += this.bufferSize;
							this.ProcessPerformStep();
							msgUpgradeApp.RtCode = 1;
							msgUpgradeApp.Result = false;
						}
					}
					else
					{
						throw new Exception(RCL.Val(ResourceStrings.Lookup.Get(97530)));
					}
					msgUpgradeApp.Index = uint.MaxValue;
					msgUpgradeApp.Bdata = new byte[0];
					this.client.SendSynMsgRetry(msgUpgradeApp, 5000, 2);
					if (msgUpgradeApp.RtCode == 0 && msgUpgradeApp.Result)
					{
						Thread.Sleep(10000);
						if (DialogResult.OK == this.ShowQuestion(RCL.Val(ResourceStrings.Lookup.Get(97566))))
						{
							MsgAppReset message = new MsgAppReset();
							this.client.SendUnsynMsg(message);
						}
					}
					else
					{
						this.ShowUpgradeError(RCL.Val(ResourceStrings.Lookup.Get(97602)));
					}
				}
			}
			catch (Exception ex)
			{
				this.ShowUpgradeError(ex.Message);
			}
			finally
			{
				fileStream?.Close();
			}
			this.btnEnable(isEnable: true);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void UpgradeBaseband(object c)
		{
			FileStream fileStream = null;
			try
			{
				if (string.IsNullOrEmpty(this.txtFilePath.Text))
				{
					this.ShowUpgradeError(RCL.Val(ResourceStrings.Lookup.Get(97638)));
				}
				else
				{
					fileStream = new FileStream(this.txtFilePath.Text.Trim(), FileMode.Open, FileAccess.Read);
					if (fileStream.Length >= 104857600)
					{
						throw new Exception(RCL.Val(ResourceStrings.Lookup.Get(97426)));
					}
					int num = (int)fileStream.Length;
					byte[] array = new byte[this.bufferSize];
					uint num2 = (uint)((num % this.bufferSize == 0) ? (num / this.bufferSize) : (num / this.bufferSize + 1));
					this.packetCount = (int)num2;
					this.SetMaxProcess();
					int num3 = 0;
					MsgUpgradeBaseband msgUpgradeBaseband = new MsgUpgradeBaseband();
					msgUpgradeBaseband.Index = 0u;
					msgUpgradeBaseband.Bdata = new byte[0];
					this.client.SendSynMsgRetry(msgUpgradeBaseband, 10000, 2);
					msgUpgradeBaseband.RtCode = 0;
					msgUpgradeBaseband.Result = true;
					if (msgUpgradeBaseband.RtCode == 0 && msgUpgradeBaseband.Result)
					{
						for (uint num4 = 1u; num4 <= num2; num4++)
						{
							msgUpgradeBaseband.RtCode = 1;
							if (num3 + this.bufferSize > num)
							{
								byte[] array2 = new byte[num - num3];
								fileStream.Read(array2, 0, num - num3);
								array = array2;
							}
							else
							{
								fileStream.Read(array, 0, this.bufferSize);
							}
							msgUpgradeBaseband.Index = num4;
							msgUpgradeBaseband.Bdata = array;
							msgUpgradeBaseband.RtCode = byte.MaxValue;
							// Packets are sent with arguments 1000 and 20 instead of the 5000 and
							// 2 used by the app workers.
							this.client.SendSynMsgRetry(msgUpgradeBaseband, 1000, 20);
							// Besides a zero RtCode, the reply must echo the packet's index, so a
							// reply for any other packet fails the upgrade.
							if (msgUpgradeBaseband.RtCode != 0 || num4 != msgUpgradeBaseband.Index)
							{
								throw new Exception(RCL.Val(ResourceStrings.Lookup.Get(97462)));
							}
							if (!msgUpgradeBaseband.Result)
							{
								throw new Exception(RCL.Val(ResourceStrings.Lookup.Get(97494)));
							}
							num3 += this.bufferSize;
							this.ProcessPerformStep();
							msgUpgradeBaseband.Result = false;
						}
					}
					else
					{
						throw new Exception(RCL.Val(ResourceStrings.Lookup.Get(97530)));
					}
					msgUpgradeBaseband.Index = uint.MaxValue;
					msgUpgradeBaseband.Bdata = new byte[0];
					msgUpgradeBaseband.RtCode = byte.MaxValue;
					// The end marker uses arguments 1000 and 5, and on success the wait before the
					// reset question is 3 seconds rather than 10.
					this.client.SendSynMsgRetry(msgUpgradeBaseband, 1000, 5);
					if (msgUpgradeBaseband.RtCode == 0 && msgUpgradeBaseband.Result)
					{
						Thread.Sleep(3000);
						if (DialogResult.OK == this.ShowQuestion(RCL.Val(ResourceStrings.Lookup.Get(97566))))
						{
							MsgAppReset message = new MsgAppReset();
							this.client.SendUnsynMsg(message);
						}
					}
					else
					{
						this.ShowUpgradeError(RCL.Val(ResourceStrings.Lookup.Get(97602)));
					}
				}
			}
			catch (Exception ex)
			{
				this.ShowUpgradeError(ex.Message);
			}
			finally
			{
				fileStream?.Close();
			}
			this.btnEnable(isEnable: true);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected void btnEnable(bool isEnable)
		{
			// Workers call this from a pool thread; BeginInvoke reposts the same call to the UI
			// thread without blocking the worker.
			if (this.btnUpgrade.InvokeRequired)
			{
				this.btnUpgrade.BeginInvoke(new Action<bool>(btnEnable), isEnable);
			}
			else
			{
				this.btnUpgrade.Enabled = isEnable;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected void ShowUpgradeError(string msg)
		{
			// Called from the worker's catch and error branches; the tip itself is shown only on
			// the UI thread.
			if (this.progressBar.InvokeRequired)
			{
				this.progressBar.BeginInvoke(new Action<string>(ShowUpgradeError), msg);
			}
			else
			{
				this.ShowTip(msg, 2000);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected void ProcessPerformStep()
		{
			if (this.progressBar.InvokeRequired)
			{
				// The post is asynchronous, so the worker moves on to the next packet without
				// waiting for the bar to redraw.
				this.progressBar.BeginInvoke(new MethodInvoker(ProcessPerformStep), null);
				return;
			}
			this.progressBar.PerformStep();
			// Percent is the progress value over the maximum: 3 of 4 packets gives 75. Because the
			// bar starts at 0, it reaches 100 only after the last packet.
			int num = (int)((double)this.progressBar.Value / (double)this.progressBar.Maximum * 100.0);
			this.lblPercent.Text = num.ToString() + ResourceStrings.Lookup.Get(97674);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected void SetMaxProcess()
		{
			if (this.progressBar.InvokeRequired)
			{
				this.progressBar.BeginInvoke(new MethodInvoker(SetMaxProcess), null);
			}
			else
			{
				// Reads packetCount when this runs on the UI thread; with Step 1, each PerformStep
				// marks one acknowledged packet.
				this.progressBar.Maximum = this.packetCount;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void Dispose(bool disposing)
		{
			// Owned components are released only on an explicit dispose, not from a finalizer.
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the controls, applies localized resources under looked-up names, wires the Browse
		/// and Upgrade click handlers, sets the bar step to 1 and makes the path box read-only.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void InitializeComponent()
		{
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(FrmUpgrade));
			this.lblPercent = new Label();
			this.progressBar = new ProgressBar();
			this.btnUpgrade = new Button();
			this.lblFile = new Label();
			this.btnBrowse = new Button();
			this.txtFilePath = new TextBox();
			this.chkUseApp2 = new CheckBox();
			this.SuspendLayout();
			componentResourceManager.ApplyResources(this.lblPercent, ResourceStrings.Lookup.Get(97682));
			this.lblPercent.BackColor = Color.Transparent;
			this.lblPercent.ForeColor = Color.Black;
			this.lblPercent.Name = ResourceStrings.Lookup.Get(97682);
			this.progressBar.BackColor = Color.FromArgb(255, 255, 255);
			this.progressBar.ForeColor = Color.Black;
			componentResourceManager.ApplyResources(this.progressBar, ResourceStrings.Lookup.Get(97706));
			this.progressBar.Name = ResourceStrings.Lookup.Get(97706);
			this.progressBar.Step = 1;
			this.btnUpgrade.BackColor = Color.FromArgb(255, 255, 255);
			this.btnUpgrade.ForeColor = Color.Black;
			componentResourceManager.ApplyResources(this.btnUpgrade, ResourceStrings.Lookup.Get(64314));
			this.btnUpgrade.Name = ResourceStrings.Lookup.Get(64314);
			this.btnUpgrade.UseVisualStyleBackColor = false;
			this.btnUpgrade.Click += btnUpgrade_Click;
			componentResourceManager.ApplyResources(this.lblFile, ResourceStrings.Lookup.Get(18764));
			this.lblFile.BackColor = Color.Transparent;
			this.lblFile.ForeColor = Color.Black;
			this.lblFile.Name = ResourceStrings.Lookup.Get(18764);
			this.btnBrowse.BackColor = Color.FromArgb(255, 255, 255);
			this.btnBrowse.ForeColor = Color.Black;
			componentResourceManager.ApplyResources(this.btnBrowse, ResourceStrings.Lookup.Get(64174));
			this.btnBrowse.Name = ResourceStrings.Lookup.Get(64174);
			this.btnBrowse.UseVisualStyleBackColor = false;
			this.btnBrowse.Click += btnBrowse_Click;
			this.txtFilePath.BackColor = Color.White;
			this.txtFilePath.ForeColor = Color.Black;
			componentResourceManager.ApplyResources(this.txtFilePath, ResourceStrings.Lookup.Get(64256));
			this.txtFilePath.Name = ResourceStrings.Lookup.Get(64256);
			this.txtFilePath.ReadOnly = true;
			componentResourceManager.ApplyResources(this.chkUseApp2, ResourceStrings.Lookup.Get(97732));
			this.chkUseApp2.Name = ResourceStrings.Lookup.Get(97732);
			this.chkUseApp2.UseVisualStyleBackColor = true;
			componentResourceManager.ApplyResources(this, ResourceStrings.Lookup.Get(13750));
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Controls.Add(this.chkUseApp2);
			this.Controls.Add(this.lblPercent);
			this.Controls.Add(this.progressBar);
			this.Controls.Add(this.btnUpgrade);
			this.Controls.Add(this.lblFile);
			this.Controls.Add(this.btnBrowse);
			this.Controls.Add(this.txtFilePath);
			this.Name = ResourceStrings.Lookup.Get(97754);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
