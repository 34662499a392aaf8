// Stand-in for the National Instruments Measurement Studio UI library (namespace NationalInstruments.UI):
// only the event arguments, delegates and setting types that SELLEZO's files use.
using System;

namespace NationalInstruments.UI
{
    /// <summary>What caused a value change: code, or the user.</summary>
    public enum Action { Programmatic, MouseClick, KeyPress }

    public class ActionEventArgs : EventArgs
    {
        public ActionEventArgs(Action action) { Action = action; }
        public Action Action { get; private set; }
    }

    public delegate void ActionEventHandler(object sender, ActionEventArgs e);

    public class AfterChangeNumericValueEventArgs : EventArgs
    {
        public AfterChangeNumericValueEventArgs(double newValue, Action action)
        {
            NewValue = newValue;
            Action = action;
        }
        public double NewValue { get; private set; }
        public Action Action { get; private set; }
    }

    public delegate void AfterChangeNumericValueEventHandler(object sender, AfterChangeNumericValueEventArgs e);

    public enum SwitchStyle { HorizontalToggle3D, VerticalToggle3D }

    public enum LedStyle { Round3D }

    [Flags]
    public enum RadialNumericPointerInteractionModes { Dragging = 1, SnapToMajorTick = 2, SnapToMinorTick = 4 }

    public enum NumericCoercionMode { ToInterval }

    public class Arc
    {
        public Arc(float startAngle, float sweepAngle) { }
    }

    public class Range
    {
        public Range(double minimum, double maximum) { }
    }

    /// <summary>How a numeric control writes its value: in decimal, or in binary with a number of digits.</summary>
    public class NumericFormatMode
    {
        private readonly int binaryDigits = -1;

        private NumericFormatMode(int digits) { binaryDigits = digits; }

        public static NumericFormatMode CreateBinaryMode(int digits)
        {
            return new NumericFormatMode(digits);
        }

        internal string Format(double value)
        {
            return Convert.ToString((long)value, 2).PadLeft(binaryDigits, '0');
        }
    }
}
