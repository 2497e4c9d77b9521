// Stands in for DotNetBar (DevComponents): SuperTooltip, a hover pop-up whose <a href> links raise MarkupLinkClick.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public class SuperTooltipInfo
    {
        public SuperTooltipInfo()
        {
        }

        public SuperTooltipInfo(string headerText, string footerText, string bodyText, Image bodyImage, Image footerImage, eTooltipColor color)
        {
            HeaderText = headerText;
            FooterText = footerText;
            BodyText = bodyText;
            BodyImage = bodyImage;
            FooterImage = footerImage;
            Color = color;
        }

        public string HeaderText { get; set; }
        public string FooterText { get; set; }
        public string BodyText { get; set; }
        public Image BodyImage { get; set; }
        public Image FooterImage { get; set; }
        public eTooltipColor Color { get; set; }
    }

    public class SuperTooltip : Component
    {
        private readonly Dictionary<Control, SuperTooltipInfo> infos = new Dictionary<Control, SuperTooltipInfo>();
        private Form popup;
        private Control shownFor;
        private Timer watch;

        public SuperTooltipInfo DefaultTooltipSettings { get; set; }
        /// <summary>
        /// AntiAlias, DelayTooltipHideDuration, HoverDelayMultiplier and TooltipDuration are never
        /// read here. The pop-up opens on MouseHover and stays until the mouse leaves. DotNetBar's
        /// SuperTooltip uses them for its delays and closes the tooltip once TooltipDuration has
        /// passed.
        /// </summary>
        public bool AntiAlias { get; set; }
        public int DelayTooltipHideDuration { get; set; }
        public int HoverDelayMultiplier { get; set; }
        public bool PositionBelowControl { get; set; } = true;
        public int TooltipDuration { get; set; }

        public event MarkupLinkClickEventHandler MarkupLinkClick;

        // Shows info when the mouse rests on the control; null removes it.
        public void SetSuperTooltip(Component component, SuperTooltipInfo info)
        {
            // Components that are not controls are ignored here, so the ToolStrip-based items of
            // these stubs get no tooltip. DotNetBar's SuperTooltip also attaches tooltips to its
            // items.
            if (!(component is Control control))
            {
                return;
            }
            if (info == null)
            {
                infos.Remove(control);
                return;
            }
            if (!infos.ContainsKey(control))
            {
                control.MouseHover += (s, e) => ShowTooltip(control);
            }
            infos[control] = info;
        }

        public void HideTooltip()
        {
            watch?.Stop();
            popup?.Hide();
            shownFor = null;
        }

        private void ShowTooltip(Control control)
        {
            SuperTooltipInfo info;
            if (!infos.TryGetValue(control, out info) || control == shownFor)
            {
                return;
            }
            HideTooltip();
            if (popup == null)
            {
                popup = new TooltipPopup();
                watch = new Timer { Interval = 300 };
                watch.Tick += (s, e) => HideWhenLeft();
            }
            popup.Controls.Clear();
            // BodyImage, FooterImage and the info's Color are not shown, and
            // DefaultTooltipSettings is unused. The pop-up always takes the system info colour,
            // while DotNetBar draws the images and the chosen colour scheme.
            var flow = new FlowLayoutPanel { FlowDirection = FlowDirection.TopDown, AutoSize = true, Padding = new Padding(6), BackColor = SystemColors.Info };
            var body = new LinkLabel { AutoSize = true, MaximumSize = new Size(360, 0) };
            SetMarkup(body, info.BodyText);
            body.LinkClicked += (s, e) =>
            {
                HideTooltip();
                MarkupLinkClick?.Invoke(this, new MarkupLinkClickEventArgs(e.Link.LinkData as string));
            };
            if (!string.IsNullOrEmpty(info.HeaderText))
            {
                flow.Controls.Add(new Label { AutoSize = true, Text = StripTags(info.HeaderText), Font = new Font(body.Font, FontStyle.Bold) });
            }
            flow.Controls.Add(body);
            if (!string.IsNullOrEmpty(info.FooterText))
            {
                flow.Controls.Add(new Label { AutoSize = true, Text = StripTags(info.FooterText) });
            }
            popup.Controls.Add(flow);
            popup.ClientSize = flow.PreferredSize;
            popup.Location = PositionBelowControl ? control.PointToScreen(new Point(0, control.Height)) : Cursor.Position + new Size(0, 20);
            shownFor = control;
            popup.Show();
            watch.Start();
        }

        // Hides once the mouse is neither over the control nor over the pop-up.
        private void HideWhenLeft()
        {
            Point p = Cursor.Position;
            if (shownFor == null || shownFor.IsDisposed || !shownFor.Visible
                || !popup.Bounds.Contains(p) && !shownFor.RectangleToScreen(shownFor.ClientRectangle).Contains(p))
            {
                HideTooltip();
            }
        }

        // Plain text of the markup; each <a href="x">text</a> becomes a link whose data is x.
        private static void SetMarkup(LinkLabel label, string markup)
        {
            var text = new StringBuilder();
            var links = new List<Tuple<int, int, string>>();
            foreach (Match m in Regex.Matches(markup ?? "", @"<a\s[^>]*href\s*=\s*[""']?([^""'>\s]*)[^>]*>(.*?)</a\s*>|<br\s*/?>|<[^>]*>|[^<]+",
                RegexOptions.IgnoreCase | RegexOptions.Singleline))
            {
                if (m.Groups[1].Success)
                {
                    string linkText = StripTags(m.Groups[2].Value);
                    links.Add(Tuple.Create(text.Length, linkText.Length, m.Groups[1].Value));
                    text.Append(linkText);
                }
                else if (m.Value.StartsWith("<br", StringComparison.OrdinalIgnoreCase))
                {
                    text.Append('\n');
                }
                else if (!m.Value.StartsWith("<"))
                {
                    text.Append(WebUtility.HtmlDecode(m.Value));
                }
            }
            label.Text = text.ToString();
            label.Links.Clear();
            foreach (var link in links)
            {
                label.Links.Add(link.Item1, link.Item2, link.Item3);
            }
        }

        private static string StripTags(string markup)
        {
            return WebUtility.HtmlDecode(Regex.Replace(markup ?? "", "<[^>]*>", ""));
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                watch?.Dispose();
                popup?.Dispose();
            }
            base.Dispose(disposing);
        }

        private sealed class TooltipPopup : Form
        {
            public TooltipPopup()
            {
                FormBorderStyle = FormBorderStyle.None;
                ShowInTaskbar = false;
                StartPosition = FormStartPosition.Manual;
                TopMost = true;
            }

            protected override bool ShowWithoutActivation
            {
                get { return true; }
            }
        }
    }
}
