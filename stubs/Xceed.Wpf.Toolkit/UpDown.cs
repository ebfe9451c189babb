// Stand-in for Xceed.Wpf.Toolkit (the Extended WPF Toolkit), which is not served here. It holds
// only the two up-down controls the view uses: a text box that shows Value, takes a typed number
// as the new Value when Enter is pressed or the box loses focus, and raises ValueChanged whenever
// Value changes, from code too.
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Xceed.Wpf.Toolkit
{
    public abstract class UpDownBase<T> : TextBox where T : struct, IComparable<T>, IFormattable
    {
        public static readonly DependencyProperty ValueProperty = DependencyProperty.Register("Value", typeof(T?), typeof(UpDownBase<T>), new FrameworkPropertyMetadata(null, OnValueChanged));

        public static readonly RoutedEvent ValueChangedEvent = EventManager.RegisterRoutedEvent("ValueChanged", RoutingStrategy.Bubble, typeof(RoutedPropertyChangedEventHandler<object>), typeof(UpDownBase<T>));

        public T? Value
        {
            get { return (T?)GetValue(ValueProperty); }
            set { SetValue(ValueProperty, value); }
        }

        /// <summary>
        /// A typed number is held within Minimum and Maximum where they are set.
        /// </summary>
        public T? Minimum { get; set; }

        public T? Maximum { get; set; }

        public event RoutedPropertyChangedEventHandler<object> ValueChanged
        {
            add { AddHandler(ValueChangedEvent, value); }
            remove { RemoveHandler(ValueChangedEvent, value); }
        }

        protected abstract bool TryParse(string text, out T value);

        static void OnValueChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            UpDownBase<T> upDown = (UpDownBase<T>)d;
            upDown.ShowValue();
            upDown.RaiseEvent(new RoutedPropertyChangedEventArgs<object>(e.OldValue, e.NewValue, ValueChangedEvent));
        }

        void ShowValue()
        {
            Text = Value.HasValue ? Value.Value.ToString(null, CultureInfo.CurrentCulture) : "";
        }

        /// <summary>
        /// Text that is not a number puts the current Value back in the box.
        /// </summary>
        void TakeText()
        {
            T value;
            if (!TryParse(Text, out value))
            {
                ShowValue();
                return;
            }
            if (Minimum.HasValue && value.CompareTo(Minimum.Value) < 0) value = Minimum.Value;
            if (Maximum.HasValue && value.CompareTo(Maximum.Value) > 0) value = Maximum.Value;
            Value = value;
            ShowValue();
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (e.Key == Key.Enter)
                TakeText();
            base.OnKeyDown(e);
        }

        protected override void OnLostKeyboardFocus(KeyboardFocusChangedEventArgs e)
        {
            TakeText();
            base.OnLostKeyboardFocus(e);
        }
    }

    public class IntegerUpDown : UpDownBase<int>
    {
        protected override bool TryParse(string text, out int value)
        {
            return int.TryParse(text, NumberStyles.Integer, CultureInfo.CurrentCulture, out value);
        }
    }

    public class SingleUpDown : UpDownBase<float>
    {
        protected override bool TryParse(string text, out float value)
        {
            return float.TryParse(text, NumberStyles.Float, CultureInfo.CurrentCulture, out value);
        }
    }
}
