// Stand-in for the National Instruments Measurement Studio UI library (namespace
// NationalInstruments.UI.WindowsForms): plain Windows Forms controls that draw themselves plainly
// and raise the events SELLEZO's files rely on.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace NationalInstruments.UI.WindowsForms
{
    /// <summary>A control holding one bool Value; a change stores it first, then is announced.</summary>
    public abstract class Boolean : Control, ISupportInitialize
    {
        private bool _value;

        protected Boolean()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
        }

        public bool Value
        {
            get { return _value; }
            set { SetValue(value, Action.Programmatic); }
        }

        protected void SetValue(bool value, Action action)
        {
            if (value == _value)
                return;
            _value = value;
            Invalidate();
            OnStateChanged(new ActionEventArgs(action));
        }

        protected virtual void OnStateChanged(ActionEventArgs e) { }

        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>A toggle switch: a click flips it; every change raises StateChanged then ValueChanged.</summary>
    public class Switch : Boolean
    {
        public event ActionEventHandler StateChanged;
        public event EventHandler ValueChanged;

        public Font CaptionFont { get; set; }
        /// <summary>
        /// SwitchStyle is stored but never read when painting: every style draws the same ON/OFF
        /// box, unlike Measurement Studio, which draws the chosen toggle style.
        /// </summary>
        public SwitchStyle SwitchStyle { get; set; }

        protected override void OnStateChanged(ActionEventArgs e)
        {
            if (StateChanged != null)
                StateChanged(this, e);
            if (ValueChanged != null)
                ValueChanged(this, EventArgs.Empty);
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            SetValue(!Value, Action.MouseClick);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Rectangle r = ClientRectangle;
            r.Inflate(-4, -4);
            e.Graphics.FillRectangle(Value ? Brushes.LimeGreen : Brushes.DarkGray, r);
            e.Graphics.DrawRectangle(Pens.Black, r);
            TextRenderer.DrawText(e.Graphics, Value ? "ON" : "OFF", Font, r, Color.Black,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }
    }

    /// <summary>A round lamp showing its Value: lit green when true, OffColor when false.</summary>
    public class Led : Boolean
    {
        private Color _OffColor = Color.DarkGreen;

        public LedStyle LedStyle { get; set; }

        public Color OffColor
        {
            get { return _OffColor; }
            set { _OffColor = value; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            using (SolidBrush brush = new SolidBrush(Value ? Color.Lime : _OffColor))
                e.Graphics.FillEllipse(brush, 1, 1, Width - 3, Height - 3);
        }
    }

    /// <summary>A round knob: the mouse wheel turns it by one; any change raises AfterChangeValue.</summary>
    public class Knob : Control, ISupportInitialize
    {
        private double _value;

        public event AfterChangeNumericValueEventHandler AfterChangeValue;

        /// <summary>
        /// InteractionMode and ScaleArc are only stored. This knob turns only by the mouse wheel
        /// and cannot be dragged, unlike Measurement Studio's Knob, which follows the pointer when
        /// Dragging is set.
        /// </summary>
        public RadialNumericPointerInteractionModes InteractionMode { get; set; }
        public Arc ScaleArc { get; set; }
        public bool ScaleVisible { get; set; }

        public double Value
        {
            get { return _value; }
            set { SetValue(value, Action.Programmatic); }
        }

        private void SetValue(double value, Action action)
        {
            if (value == _value)
                return;
            _value = value;
            Invalidate();
            if (AfterChangeValue != null)
                AfterChangeValue(this, new AfterChangeNumericValueEventArgs(value, action));
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            SetValue(_value + Math.Sign(e.Delta), Action.MouseClick);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            int side = Math.Min(Width, Height) - 3;
            e.Graphics.DrawEllipse(Pens.Black, 1, 1, side, side);
            TextRenderer.DrawText(e.Graphics, _value.ToString(), Font, new Rectangle(1, 1, side, side), Color.Black,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>A number box: a value typed by the user takes effect on Enter or on leaving the box;
    /// any change raises AfterChangeValue.</summary>
    public class NumericEdit : TextBox, ISupportInitialize
    {
        private double _value;
        private NumericFormatMode _FormatMode;

        public event AfterChangeNumericValueEventHandler AfterChangeValue;

        public NumericEdit()
        {
            Text = "0";
        }

        /// <summary>
        /// CoercionMode and Range are only stored, and Range keeps no bounds, so any value is
        /// accepted as set, for example 1000 on a 0-to-10 range. Measurement Studio's NumericEdit
        /// coerces its value to its range.
        /// </summary>
        public NumericCoercionMode CoercionMode { get; set; }
        public Range Range { get; set; }

        public NumericFormatMode FormatMode
        {
            get { return _FormatMode; }
            set { _FormatMode = value; ShowValue(); }
        }

        public double Value
        {
            get { return _value; }
            set { SetValue(value, Action.Programmatic); }
        }

        private void ShowValue()
        {
            Text = _FormatMode == null ? _value.ToString() : _FormatMode.Format(_value);
        }

        private void SetValue(double value, Action action)
        {
            bool changed = value != _value;
            _value = value;
            ShowValue();
            if (changed && AfterChangeValue != null)
                AfterChangeValue(this, new AfterChangeNumericValueEventArgs(value, action));
        }

        private void TakeTypedValue()
        {
            double typed;
            if (_FormatMode == null && double.TryParse(Text, out typed))
                SetValue(typed, Action.KeyPress);
            else
                ShowValue();
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
                TakeTypedValue();
            base.OnKeyDown(e);
        }

        protected override void OnLeave(EventArgs e)
        {
            TakeTypedValue();
            base.OnLeave(e);
        }

        public void BeginInit() { }
        public void EndInit() { }
    }
}
