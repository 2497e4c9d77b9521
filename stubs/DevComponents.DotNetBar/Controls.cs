// Stands in for DotNetBar (DevComponents): the DevComponents.DotNetBar.Controls input controls on plain Windows Forms controls.
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar.Controls
{
    public class CheckBoxX : CheckBox
    {
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        public eDotNetBarStyle Style { get; set; }

        public Color TextColor
        {
            get { return ForeColor; }
            set { ForeColor = value; }
        }
    }

    public class ComboBoxEx : ComboBox
    {
        public eDotNetBarStyle Style { get; set; }

        // Owner-drawn lists show each item's text (DisplayMember, else ToString).
        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index >= 0 && e.Index < Items.Count)
            {
                TextRenderer.DrawText(e.Graphics, GetItemText(Items[e.Index]), e.Font ?? Font, e.Bounds, e.ForeColor,
                    TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.NoPrefix);
            }
            e.DrawFocusRectangle();
            base.OnDrawItem(e);
        }
    }

    public class InputButtonSettings
    {
        public int DisplayPosition { get; set; }
        public Image Image { get; set; }
        public string Text { get; set; }
        public string Tooltip { get; set; }
    }

    public class TextBoxX : TextBox
    {
        public ElementStyle Border { get; } = new ElementStyle();
        public Color DisabledBackColor { get; set; }
        public bool PreventEnterBeep { get; set; }
        /// <summary>
        /// These two settings show no button inside the box in this stub. DotNetBar's TextBoxX can
        /// draw such custom buttons in the text box and raise a click for them.
        /// </summary>
        public InputButtonSettings ButtonCustom { get; } = new InputButtonSettings();
        public InputButtonSettings ButtonCustom2 { get; } = new InputButtonSettings();
    }

    public class DataGridViewX : DataGridView
    {
    }

    // Pages sit side by side and scroll.
    public class PageSlider : FlowLayoutPanel
    {
        public PageSlider()
        {
            AutoScroll = true;
            WrapContents = false;
        }
    }

    public class PageSliderPage : Panel
    {
    }
}
