// Stands in for DotNetBar (DevComponents): the Instrumentation gauge, items found by name, drawn as text, arcs and needles.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace DevComponents.Instrumentation
{
    // Location (centre) and Size are fractions of the gauge's client area.
    public class GaugeItem
    {
        private string text;

        public string Name { get; set; }
        public PointF Location { get; set; } = new PointF(0.5f, 0.5f);
        public SizeF Size { get; set; } = new SizeF(0.3f, 0.1f);
        public Font Font { get; set; }
        public Color ForeColor { get; set; } = Color.Empty;

        public string Text
        {
            get { return text; }
            set
            {
                text = value;
                Changed();
            }
        }

        internal object Owner { get; set; }

        internal GaugeControl Gauge
        {
            get { return Owner as GaugeControl ?? (Owner as GaugeItem)?.Gauge; }
        }

        protected void Changed()
        {
            Gauge?.Repaint();
        }
    }

    /// <summary>
    /// NumericIndicator has no Value in this stub. It is painted only as its Text in plain centred
    /// letters, while DotNetBar's NumericIndicator displays a numeric value as digits.
    /// </summary>
    public class NumericIndicator : GaugeItem
    {
    }

    public class GaugeText : GaugeItem
    {
    }

    public class GaugePointer : GaugeItem
    {
        private double value;

        public double Value
        {
            get { return value; }
            set
            {
                this.value = value;
                Changed();
            }
        }
    }

    public class GaugeCircularScale : GaugeItem
    {
        public GaugeCircularScale()
        {
            Pointers = new GaugeItemCollection<GaugePointer>(this);
        }

        public GaugeItemCollection<GaugePointer> Pointers { get; }
        public double MinValue { get; set; }
        public double MaxValue { get; set; } = 100;
        public float Radius { get; set; } = 0.4f;
    }

    public class GaugeItemCollection<T> : Collection<T> where T : GaugeItem
    {
        private readonly object owner;

        internal GaugeItemCollection(object owner)
        {
            this.owner = owner;
        }

        // The item with this Name, or null.
        public T this[string name]
        {
            get
            {
                foreach (T item in this)
                {
                    if (item.Name == name)
                    {
                        return item;
                    }
                }
                return null;
            }
        }

        public void AddRange(T[] items)
        {
            foreach (T item in items)
            {
                Add(item);
            }
        }

        protected override void InsertItem(int index, T item)
        {
            item.Owner = owner;
            base.InsertItem(index, item);
            item.Gauge?.Repaint();
        }

        protected override void SetItem(int index, T item)
        {
            item.Owner = owner;
            base.SetItem(index, item);
        }
    }

    /// <summary>
    /// Each circular scale is drawn here as a bare 270-degree arc with straight needles, and each
    /// item as centred text. There are no ticks, labels, ranges or styled pointers, which
    /// DotNetBar's GaugeControl renders.
    /// </summary>
    public class GaugeControl : Control, ISupportInitialize
    {
        public GaugeControl()
        {
            GaugeItems = new GaugeItemCollection<GaugeItem>(this);
            CircularScales = new GaugeItemCollection<GaugeCircularScale>(this);
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true);
        }

        public GaugeItemCollection<GaugeItem> GaugeItems { get; }
        public GaugeItemCollection<GaugeCircularScale> CircularScales { get; }

        protected override Size DefaultSize
        {
            get { return new Size(200, 200); }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
            Repaint();
        }

        internal void Repaint()
        {
            if (!IsHandleCreated)
            {
                return;
            }
            if (InvokeRequired)
            {
                BeginInvoke(new MethodInvoker(Invalidate));
            }
            else
            {
                Invalidate();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            float w = ClientSize.Width, h = ClientSize.Height, r0 = Math.Min(w, h);
            foreach (GaugeCircularScale scale in CircularScales)
            {
                float r = scale.Radius * r0, cx = scale.Location.X * w, cy = scale.Location.Y * h;
                using (var pen = new Pen(ForeColor, 2))
                {
                    g.DrawArc(pen, cx - r, cy - r, 2 * r, 2 * r, 135, 270);
                }
                foreach (GaugePointer pointer in scale.Pointers)
                {
                    double span = scale.MaxValue - scale.MinValue;
                    double f = span > 0 ? Math.Max(0, Math.Min(1, (pointer.Value - scale.MinValue) / span)) : 0;
                    double a = (135 + 270 * f) * Math.PI / 180;
                    using (var pen = new Pen(pointer.ForeColor.IsEmpty ? Color.Red : pointer.ForeColor, 3))
                    {
                        g.DrawLine(pen, cx, cy, cx + (float)(0.9 * r * Math.Cos(a)), cy + (float)(0.9 * r * Math.Sin(a)));
                    }
                }
            }
            using (var format = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center })
            {
                foreach (GaugeItem item in GaugeItems)
                {
                    if (string.IsNullOrEmpty(item.Text))
                    {
                        continue;
                    }
                    float iw = item.Size.Width * w, ih = item.Size.Height * h;
                    var rect = new RectangleF(item.Location.X * w - iw / 2, item.Location.Y * h - ih / 2, iw, ih);
                    using (var brush = new SolidBrush(item.ForeColor.IsEmpty ? ForeColor : item.ForeColor))
                    {
                        g.DrawString(item.Text, item.Font ?? Font, brush, rect, format);
                    }
                }
            }
        }
    }
}

namespace DevComponents.Instrumentation.Primitives
{
    internal static class NamespaceMarker
    {
    }
}
