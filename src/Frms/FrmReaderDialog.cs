using System;
using System.Drawing;
using System.Windows.Forms;
using DrataVel.Reader.Api.DAL;
using DrataVel.Reader.Api.Protocol.Gx;
using DrataVel.Reader.Api.Utils;
using DrataVel.Reader.Language;
using Message = DrataVel.Reader.Api.Protocol.Gx.Message;

namespace DrataVel.Reader.Demo.Frms
{
    /// <summary>
    /// Shared part of the small reader dialogs (tag write and option dialogs on the selected grid
    /// row, reader info, typical application): the link, the row and antenna mask when given, a
    /// one-column layout, the tag filter, the input checks and the result tip.
    /// </summary>
    public class FrmReaderDialog : FrmBaseDialog
    {
        protected GClient client;
        protected DataGridViewRow row;
        protected uint antenna;
        private int nextTop = 12;

        public FrmReaderDialog(GClient clientConn, DataGridViewRow row, uint antenna)
        {
            this.client = clientConn;
            this.row = row;
            this.antenna = antenna;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ClientSize = new Size(440, 40);
        }

        protected string Cell(string column)
        {
            object value = row == null ? null : row.Cells[column].Value;
            return value == null ? "" : value.ToString();
        }

        protected TextBox AddBox(string caption, string text)
        {
            return AddRow(caption, new TextBox { Text = text });
        }

        protected ComboBox AddCombo(string caption, params string[] items)
        {
            ComboBox combo = AddRow(caption, new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList });
            combo.Items.AddRange(items);
            combo.SelectedIndex = 0;
            return combo;
        }

        protected Button AddButton(string text, EventHandler click)
        {
            Button button = AddRow(null, new Button { Text = text, Width = 110, Height = 28 });
            button.Click += click;
            return button;
        }

        protected T AddRow<T>(string caption, T control) where T : Control
        {
            if (caption != null)
            {
                Controls.Add(new Label { Text = caption, Location = new Point(12, nextTop + 3), Size = new Size(110, 20) });
                control.Width = 300;
            }
            control.Location = new Point(125, nextTop);
            Controls.Add(control);
            nextTop += control.Height + 8;
            ClientSize = new Size(ClientSize.Width, nextTop + 8);
            return control;
        }

        /// <summary>
        /// Filter on the given area from the given bit; null when there is nothing to match.
        /// </summary>
        internal static ParamEpcFilter Filter(byte area, ushort bitStart, string hex)
        {
            if (string.IsNullOrEmpty(hex))
            {
                return null;
            }
            ParamEpcFilter filter = new ParamEpcFilter();
            filter.Area = area;
            filter.BitStart = bitStart;
            filter.HexData = hex;
            filter.BData = Util.ConvertHexStringToByteArray(hex);
            filter.BitLength = (byte)(filter.BData.Length * 8);
            return filter;
        }

        /// <summary>
        /// The checks of the existing tag dialogs: data and password must be given and the
        /// filter must stay under 32 bytes.
        /// </summary>
        protected bool CheckInput(string data, string password, ParamEpcFilter filter)
        {
            if (string.IsNullOrEmpty(data) || string.IsNullOrEmpty(password))
            {
                ShowTip(RCL.Val("txt_param_tips"), 2000);
                return false;
            }
            if (filter != null && filter.BData.Length >= 32)
            {
                ShowTip("过滤数据超过32位", 2000);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Pads hex text to whole 16-bit words, as FrmEpcOption does.
        /// </summary>
        protected static string PadWords(string hex)
        {
            hex = hex.Trim();
            if (hex.Length % 2 != 0)
            {
                hex += "0";
            }
            if (hex.Length % 4 != 0)
            {
                hex += "00";
            }
            return hex;
        }

        /// <summary>
        /// Runs a tag job; input that does not parse shows the parameter tip.
        /// </summary>
        protected void Try(Action job)
        {
            try
            {
                job();
            }
            catch
            {
                ShowTip(RCL.Val("txt_param_tips"), 2000);
            }
        }

        /// <summary>
        /// Writes hex data, padded to whole words, to an area of the tag matched on its EPC from the
        /// word address given as text; pc puts the PC word (the length in words) before the data.
        /// </summary>
        protected void WriteWords(MsgBaseWriteEpc msg, string epc, string password, byte area, string start, string data, bool pc)
        {
            Try(() =>
            {
                msg.AntennaEnable = antenna;
                msg.Filter = Filter(1, 32, epc.Trim());
                data = PadWords(data);
                if (CheckInput(data, password.Trim(), msg.Filter))
                {
                    msg.HexPassword = password.Trim();
                    msg.Area = area;
                    msg.Start = ushort.Parse(start.Trim());
                    msg.HexWriteData = pc ? (data.Length / 4 << 11).ToString("X4") + data : data;
                    msg.BwriteData = Util.ConvertHexStringToByteArray(msg.HexWriteData);
                    Send(msg);
                }
            });
        }

        protected void Send(Message msg)
        {
            try
            {
                client.SendSynMsg(msg);
                ShowTip(msg.RtCode == 0 ? OPTION_SUCCESS : msg.RtMsg, 2000);
            }
            catch (Exception ex)
            {
                ShowTip(ex.Message, 2000);
            }
        }
    }
}
