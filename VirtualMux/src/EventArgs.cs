using System;

namespace VirtualMux
{
    /// <summary>
    /// Event data carrying one value.
    /// </summary>
    public class CustomEventArgs<T> : EventArgs
    {
        public T Value { get; private set; }

        public CustomEventArgs(T value)
        {
            Value = value;
        }
    }

    /// <summary>
    /// Event data carrying two values.
    /// </summary>
    public class MultipleEventArgs<T1, T2> : EventArgs
    {
        public T1 Value1 { get; private set; }
        public T2 Value2 { get; private set; }

        public MultipleEventArgs(T1 value1, T2 value2)
        {
            Value1 = value1;
            Value2 = value2;
        }
    }
}
