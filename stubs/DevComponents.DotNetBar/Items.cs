// Stands in for DotNetBar (DevComponents): items (menu entries, check items, tabs) as ToolStrip items, and the tab control.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    // Items are menu items: any ToolStrip/MenuStrip hosts them, SubItems open as a drop-down.
    public abstract class BaseItem : ToolStripMenuItem
    {
        public ToolStripItemCollection SubItems
        {
            get { return DropDownItems; }
        }

        public bool GlobalItem { get; set; }
    }

    public class ButtonItem : BaseItem
    {
    }

    public class CheckBoxItem : BaseItem
    {
        private static Image checkedMark, uncheckedMark;

        public CheckBoxItem()
        {
            CheckOnClick = true;
            Image = Mark(false);
        }

        // Raised after Checked flips (a click flips it before Click is raised).
        public new event CheckBoxChangeEventHandler CheckedChanged;

        protected override void OnCheckedChanged(EventArgs e)
        {
            Image = Mark(Checked);
            base.OnCheckedChanged(e);
            CheckedChanged?.Invoke(this, new CheckBoxChangeEventArgs());
        }

        private static Image Mark(bool on)
        {
            if (checkedMark == null)
            {
                checkedMark = new Bitmap(13, 13);
                uncheckedMark = new Bitmap(13, 13);
                using (Graphics g = Graphics.FromImage(checkedMark))
                {
                    ControlPaint.DrawCheckBox(g, 0, 0, 13, 13, ButtonState.Checked | ButtonState.Flat);
                }
                using (Graphics g = Graphics.FromImage(uncheckedMark))
                {
                    ControlPaint.DrawCheckBox(g, 0, 0, 13, 13, ButtonState.Flat);
                }
            }
            return on ? checkedMark : uncheckedMark;
        }
    }

    public class ComboBoxItem
    {
        public ComboBoxItem(string name, string text)
        {
            Name = name;
            Text = text;
        }

        public string Name { get; set; }
        public string Text { get; set; }
        public object Tag { get; set; }

        public override string ToString()
        {
            return Text ?? "";
        }
    }

    public class SuperTabItem : BaseItem
    {
        private Control attachedControl;

        // The page shown while this tab is selected.
        public Control AttachedControl
        {
            get { return attachedControl; }
            set
            {
                attachedControl = value;
                (Owner?.Parent as SuperTabControl)?.Sync();
            }
        }

        protected override void OnClick(EventArgs e)
        {
            (Owner?.Parent as SuperTabControl)?.SelectTab(this);
            base.OnClick(e);
        }
    }

    public class SuperTabControlPanel : Panel
    {
        private SuperTabItem tabItem;

        public SuperTabControlPanel()
        {
            Dock = DockStyle.Fill;
        }

        public SuperTabItem TabItem
        {
            get { return tabItem; }
            set
            {
                tabItem = value;
                if (value != null && value.AttachedControl == null)
                {
                    value.AttachedControl = this;
                }
            }
        }
    }

    public class SuperTabControlBox : BaseItem
    {
        public ButtonItem MenuBox { get; } = new ButtonItem();
        public ButtonItem CloseBox { get; } = new ButtonItem();
    }

    // A strip of tab items (and check items) over the selected tab's panel.
    public class SuperTabControl : Control, ISupportInitialize
    {
        private readonly ToolStrip strip = new ToolStrip { GripStyle = ToolStripGripStyle.Hidden, Dock = DockStyle.Top };
        private eTabStripAlignment tabAlignment;
        private int selectedIndex;

        public SuperTabControl()
        {
            strip.ItemAdded += (s, e) => Sync();
            Controls.Add(strip);
        }

        public ToolStripItemCollection Tabs
        {
            get { return strip.Items; }
        }

        /// <summary>
        /// ControlBox is never put on the strip, so no menu box or close box can appear.
        /// DotNetBar's SuperTabControl can show both at the end of its tab strip.
        /// </summary>
        public SuperTabControlBox ControlBox { get; } = new SuperTabControlBox();
        /// <summary>
        /// ReorderTabsEnabled, TabStyle, the two tab fonts and the spacings below are only stored
        /// in this stub. Tabs are plain strip items that cannot be dragged. DotNetBar's
        /// SuperTabControl draws its tabs with these settings and lets the user reorder them.
        /// </summary>
        public bool ReorderTabsEnabled { get; set; }
        public eSuperTabStyle TabStyle { get; set; }
        public Font TabFont { get; set; }
        public Font SelectedTabFont { get; set; }
        public int TabHorizontalSpacing { get; set; }
        public int TabVerticalSpacing { get; set; }

        public int SelectedTabIndex
        {
            get { return selectedIndex; }
            set
            {
                selectedIndex = value;
                Sync();
            }
        }

        public eTabStripAlignment TabAlignment
        {
            get { return tabAlignment; }
            set
            {
                tabAlignment = value;
                bool vertical = value == eTabStripAlignment.Left || value == eTabStripAlignment.Right;
                strip.LayoutStyle = vertical ? ToolStripLayoutStyle.VerticalStackWithOverflow : ToolStripLayoutStyle.HorizontalStackWithOverflow;
                strip.Dock = value == eTabStripAlignment.Left ? DockStyle.Left : value == eTabStripAlignment.Right ? DockStyle.Right
                    : value == eTabStripAlignment.Bottom ? DockStyle.Bottom : DockStyle.Top;
            }
        }

        protected override Size DefaultSize
        {
            get { return new Size(300, 200); }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
            Sync();
        }

        internal void SelectTab(SuperTabItem item)
        {
            SelectedTabIndex = Tabs.IndexOf(item);
        }

        // Shows the selected tab's panel and hides the other tabs' panels.
        internal void Sync()
        {
            for (int i = 0; i < Tabs.Count; i++)
            {
                if (Tabs[i] is SuperTabItem tab)
                {
                    tab.Checked = i == selectedIndex;
                    tab.BackColor = tab.Checked ? SystemColors.Window : Color.Empty;
                    if (tab.AttachedControl != null)
                    {
                        tab.AttachedControl.Visible = tab.Checked;
                    }
                }
            }
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            // The strip is docked first so that the panels fill the rest.
            strip.SendToBack();
            Sync();
        }
    }
}
