// Stand-in for the phone's Silverlight runtime: the element base classes, routed events, visibility and
// the message box, which the console phone shows (see PhoneStandIn.ConsolePhone).
using System.Collections.Generic;
using System.Windows.Media;
using PhoneStandIn;

namespace System.Windows
{
    public enum Visibility
    {
        Visible, Collapsed
    }

    public class DependencyProperty
    {
        internal DependencyProperty()
        {
        }
    }

    public class DependencyObject
    {
        private readonly Dictionary<DependencyProperty, object> values = new Dictionary<DependencyProperty, object>();

        public void SetValue(DependencyProperty property, object value)
        {
            values[property] = value;
        }
    }

    public class UIElement : DependencyObject
    {
        public Visibility Visibility { get; set; }
    }

    public class FrameworkElement : UIElement
    {
        /// <summary>
        /// The names that LoadComponent registered for this element's XAML; only a loaded component has them.
        /// </summary>
        internal Dictionary<string, object> NameScope;

        public string Name { get; set; }

        public object DataContext { get; set; }

        public DependencyObject Parent { get; internal set; }

        /// <summary>
        /// Looks the name up in the XAML this element belongs to, walking up to the loaded component.
        /// </summary>
        public object FindName(string name)
        {
            for (FrameworkElement element = this; element != null; element = element.Parent as FrameworkElement)
            {
                object found;
                if (element.NameScope != null && element.NameScope.TryGetValue(name, out found))
                    return found;
            }
            return null;
        }

        /// <summary>
        /// An element that already has a parent is silently moved to the new one. Silverlight
        /// instead throws when an element is added as the child of a second element.
        /// </summary>
        internal void Adopt(object child)
        {
            FrameworkElement element = child as FrameworkElement;
            if (element != null)
                element.Parent = this;
        }
    }

    public class RoutedEventArgs : EventArgs
    {
    }

    public delegate void RoutedEventHandler(object sender, RoutedEventArgs e);

    public enum MessageBoxButton
    {
        OK, OKCancel
    }

    public enum MessageBoxResult
    {
        None = 0, OK = 1, Cancel = 2
    }

    public static class MessageBox
    {
        /// <summary>
        /// Returns OK as soon as the text is shown, without waiting for the user. The phone's
        /// MessageBox.Show blocks until the box is dismissed.
        /// </summary>
        public static MessageBoxResult Show(string messageBoxText)
        {
            ConsolePhone.Screen.ShowMessage(messageBoxText, string.Empty, false);
            return MessageBoxResult.OK;
        }

        /// <summary>
        /// With OKCancel the call waits, as the phone's does, until the user answers ok or cancel.
        /// </summary>
        public static MessageBoxResult Show(string messageBoxText, string caption, MessageBoxButton button)
        {
            ConsolePhone.Screen.ShowMessage(messageBoxText, caption, button == MessageBoxButton.OKCancel);
            if (button == MessageBoxButton.OK)
                return MessageBoxResult.OK;
            return ConsolePhone.Screen.WaitForOkOrCancel() ? MessageBoxResult.OK : MessageBoxResult.Cancel;
        }
    }
}

namespace System.Windows.Media
{
    public struct Color
    {
        private readonly uint argb;

        internal Color(uint argb)
        {
            this.argb = argb;
        }

        public override string ToString()
        {
            return "#" + argb.ToString("X8");
        }
    }

    public static class Colors
    {
        public static Color Blue { get { return new Color(0xFF0000FF); } }
        public static Color Green { get { return new Color(0xFF008000); } }
        public static Color Orange { get { return new Color(0xFFFFA500); } }
        public static Color Red { get { return new Color(0xFFFF0000); } }
        public static Color White { get { return new Color(0xFFFFFFFF); } }
        public static Color Yellow { get { return new Color(0xFFFFFF00); } }
    }

    public class Brush
    {
    }

    public class SolidColorBrush : Brush
    {
        public SolidColorBrush(Color color)
        {
            Color = color;
        }

        public Color Color { get; set; }
    }
}

namespace System.Windows.Input
{
    public enum Key
    {
        Unknown, Enter
    }

    public class KeyEventArgs : RoutedEventArgs
    {
        internal KeyEventArgs(Key key)
        {
            Key = key;
        }

        public Key Key { get; private set; }
    }

    public delegate void KeyEventHandler(object sender, KeyEventArgs e);
}
