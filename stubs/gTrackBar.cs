// Stand-in for gTrackBar (CodeProject slider control, not served): a TrackBar inside a UserControl with the members Clipart sets.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace gTrackBar
{
    public class gTrackBar : UserControl
    {
        public delegate void ValueChangedEventHandler(object sender, EventArgs e);

        public enum eValueBox { TOP }

        public enum eValueDivisor { _1 }

        private readonly TrackBar bar = new TrackBar { AutoSize = false, Dock = DockStyle.Fill, TickStyle = TickStyle.None, Minimum = 0 };

        public event ValueChangedEventHandler ValueChanged;

        public gTrackBar()
        {
            Controls.Add(bar);
            bar.ValueChanged += (s, e) => ValueChanged?.Invoke(this, e);
        }

        public int MaxValue
        {
            get { return bar.Maximum; }
            set { bar.Maximum = value; }
        }

        /// <summary>Kept within 0..MaxValue.</summary>
        public int Value
        {
            get { return bar.Value; }
            set { bar.Value = Math.Max(bar.Minimum, Math.Min(bar.Maximum, value)); }
        }

        // Appearance settings of the original control; this replacement keeps them but draws a plain TrackBar.
        public bool FloatValue { get; set; }
        public string Label { get; set; }
        public Size SliderSize { get; set; }
        public float SliderWidthHigh { get; set; }
        public float SliderWidthLow { get; set; }
        public float TickThickness { get; set; }
        public float ValueAdjusted { get; set; }
        public eValueBox ValueBox { get; set; }
        public Font ValueBoxFont { get; set; }
        public Size ValueBoxSize { get; set; }
        public eValueDivisor ValueDivisor { get; set; }
        public string ValueStrFormat { get; set; }
    }
}
