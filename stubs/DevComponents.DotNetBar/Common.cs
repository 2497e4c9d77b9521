// Stands in for DotNetBar (DevComponents): enums, event types, style holders and plain controls.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    /// <summary>
    /// None of these enums changes any drawing in these classes: ButtonX only stores ColorTable and
    /// Style, and SuperTabControl only stores TabStyle. DotNetBar's controls are painted in the
    /// colour tables and styles these values name.
    /// </summary>
    public enum eButtonColor { None, BlueOrb, BlueWithBackground, OrangeWithBackground }
    public enum eCornerType { Square, Rounded }
    public enum eDotNetBarStyle { OfficeXP, Office2007, StyleManagerControlled }
    public enum eSuperTabStyle { Office2010BackstageBlue, VisualStudio2008Document }
    public enum eTabStripAlignment { Top, Bottom, Left, Right }
    public enum eToastGlowColor { Blue, Orange }
    public enum eToastPosition { TopLeft, TopCenter, TopRight, MiddleLeft, MiddleCenter, MiddleRight, BottomLeft, BottomCenter, BottomRight }
    public enum eTooltipColor { Default, Gray, Lemon }

    public class ElementStyle
    {
        public eCornerType CornerType { get; set; }
        public string Class { get; set; }
    }

    public class CheckBoxChangeEventArgs : EventArgs
    {
    }

    public delegate void CheckBoxChangeEventHandler(object sender, CheckBoxChangeEventArgs e);

    public class MarkupLinkClickEventArgs : EventArgs
    {
        public MarkupLinkClickEventArgs(string hRef)
        {
            HRef = hRef;
        }

        public string HRef { get; }
    }

    public delegate void MarkupLinkClickEventHandler(object sender, MarkupLinkClickEventArgs e);

    public class LabelX : Label
    {
        private StringAlignment textAlignment;

        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        public bool FontBold { get; set; }
        public int ImageTextSpacing { get; set; }

        public StringAlignment TextAlignment
        {
            get { return textAlignment; }
            set
            {
                textAlignment = value;
                TextAlign = value == StringAlignment.Center ? ContentAlignment.MiddleCenter
                    : value == StringAlignment.Far ? ContentAlignment.MiddleRight : ContentAlignment.MiddleLeft;
            }
        }
    }

    public class ButtonX : Button
    {
        public eButtonColor ColorTable { get; set; }
        public eDotNetBarStyle Style { get; set; }

        public Color TextColor
        {
            get { return ForeColor; }
            set { ForeColor = value; }
        }
    }

    public class PanelEx : Panel
    {
    }

    public class ExpandableSplitter : Splitter
    {
    }

    public class StyleManager : Component
    {
        public StyleManager()
        {
        }

        public StyleManager(IContainer container)
        {
            container?.Add(this);
        }
    }

    public static class MessageBoxEx
    {
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return MessageBox.Show(owner, text, caption, buttons, icon);
        }
    }

    public static class ToastNotification
    {
        // Paints its own text: Mono's Label left the text out when shown over the main window.
        private class ToastLabel : Label
        {
            protected override void OnPaint(PaintEventArgs e)
            {
                e.Graphics.Clear(Color.FromArgb(60, 60, 60));
                TextRenderer.DrawText(e.Graphics, Text, Font, new Rectangle(12, 8, Width - 24, Height - 16), Color.White, TextFormatFlags.WordBreak);
                ControlPaint.DrawBorder(e.Graphics, ClientRectangle, Color.Black, ButtonBorderStyle.Solid);
            }
        }

        // Shows the message on the parent's window without blocking and removes it after the timeout (ms).
        public static void Show(Control parent, string message, Image image, int timeoutInterval, eToastGlowColor glowColor, eToastPosition toastPosition)
        {
            // The image and glowColor arguments are ignored here. Only the text is painted, on a
            // dark grey label. DotNetBar's toast draws the given image and glows in the given
            // colour.
            Control host = parent?.FindForm() ?? parent ?? Form.ActiveForm ?? (Application.OpenForms.Count > 0 ? Application.OpenForms[0] : null);
            if (host == null || host.IsDisposed)
            {
                return;
            }
            if (host.InvokeRequired)
            {
                host.BeginInvoke(new MethodInvoker(() => Show(host, message, image, timeoutInterval, glowColor, toastPosition)));
                return;
            }
            var label = new ToastLabel { Text = message, Font = host.Font };
            Size text = TextRenderer.MeasureText(message ?? "", label.Font, new Size(Math.Max(120, host.ClientSize.Width - 64), 0), TextFormatFlags.WordBreak);
            label.Size = new Size(text.Width + 24, text.Height + 16);
            host.Controls.Add(label);
            int pos = (int)toastPosition;
            label.Location = new Point(Math.Max(0, (host.ClientSize.Width - label.Width) * (pos % 3) / 2),
                Math.Max(0, (host.ClientSize.Height - label.Height) * (pos / 3) / 2));
            label.BringToFront();
            var timer = new Timer { Interval = timeoutInterval > 0 ? timeoutInterval : 2000 };
            timer.Tick += (s, e) =>
            {
                timer.Dispose();
                label.Dispose();
            };
            timer.Start();
        }
    }
}

namespace DevComponents.Editors
{
    public class ComboItem
    {
        public string Text { get; set; }

        public override string ToString()
        {
            return Text ?? "";
        }
    }
}

namespace DevComponents.DotNetBar.Charts
{
    public class SeriesPoint
    {
        public object ValueX { get; set; }
        public object[] ValueY { get; set; }
        public object Tag { get; set; }
    }
}

namespace DevComponents.DotNetBar.Charts.Style
{
    internal static class NamespaceMarker
    {
    }
}

namespace DevComponents.DotNetBar.SuperGrid
{
    internal static class NamespaceMarker
    {
    }
}

namespace DevComponents.DotNetBar.Schedule
{
    internal static class NamespaceMarker
    {
    }
}

namespace DevComponents.AdvTree
{
    internal static class NamespaceMarker
    {
    }
}
