// Stands in for DotNetBar (DevComponents): Metro forms and the Metro shell (app menu, tabs, settings button).
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar.Metro
{
    public class MetroAppForm : Form
    {
    }

    public class MetroForm : Form
    {
        public string TitleText
        {
            get { return Text; }
            set { Text = value; }
        }
    }

    public class MetroTabPanel : Panel
    {
        public MetroTabPanel()
        {
            Dock = DockStyle.Fill;
        }
    }

    // The app menu: its SubItems open as a drop-down from the shell's strip.
    public class MetroAppButton : ButtonItem
    {
    }

    public class MetroTabItem : BaseItem
    {
        private MetroTabPanel panel;

        // The page shown while this tab is checked.
        public MetroTabPanel Panel
        {
            get { return panel; }
            set
            {
                panel = value;
                (Owner?.Parent as MetroShell)?.Sync();
            }
        }

        protected override void OnClick(EventArgs e)
        {
            Checked = true;
            base.OnClick(e);
        }

        protected override void OnCheckedChanged(EventArgs e)
        {
            base.OnCheckedChanged(e);
            if (Checked && Owner != null)
            {
                foreach (ToolStripItem item in Owner.Items)
                {
                    if (item is MetroTabItem tab && tab != this)
                    {
                        tab.Checked = false;
                    }
                }
            }
            (Owner?.Parent as MetroShell)?.Sync();
        }
    }

    // A menu strip (app button, tabs, settings button on the right) over the checked tab's panel.
    public class MetroShell : Control
    {
        private readonly MenuStrip strip = new MenuStrip { Dock = DockStyle.Top };
        private readonly ToolStripButton settingsButton = new ToolStripButton("Settings") { Alignment = ToolStripItemAlignment.Right };

        public MetroShell()
        {
            settingsButton.Click += (s, e) => SettingsButtonClick?.Invoke(this, e);
            strip.Items.Add(settingsButton);
            strip.ItemAdded += (s, e) => Sync();
            Controls.Add(strip);
        }

        public event EventHandler SettingsButtonClick;

        public string SettingsButtonText
        {
            get { return settingsButton.Text; }
            set { settingsButton.Text = value; }
        }

        public ToolStripItemCollection Items
        {
            get { return strip.Items; }
        }

        protected override Size DefaultSize
        {
            get { return new Size(600, 120); }
        }

        // Shows the checked tab's panel (the first tab when none is checked) and hides the others.
        internal void Sync()
        {
            MetroTabItem first = null, current = null;
            foreach (ToolStripItem item in strip.Items)
            {
                if (item is MetroTabItem tab)
                {
                    first = first ?? tab;
                    current = tab.Checked ? tab : current;
                }
            }
            if (current == null && first != null)
            {
                first.Checked = true;
                return;
            }
            foreach (ToolStripItem item in strip.Items)
            {
                if (item is MetroTabItem tab)
                {
                    tab.BackColor = tab == current ? SystemColors.Window : Color.Empty;
                    if (tab.Panel != null)
                    {
                        tab.Panel.Visible = tab == current;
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
