// Stand-in for the phone's Silverlight controls (System.Windows.Controls): only the members that the
// app's pages and their XAML use. Nothing is drawn; the console phone shows each element's state.
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using System.Windows.Media;

namespace System.Windows.Controls
{
    /// <summary>
    /// A panel's children or an items control's items; adding one makes the owner its parent.
    /// </summary>
    public class ChildCollection<T> : Collection<T>
    {
        private readonly FrameworkElement owner;

        internal ChildCollection(FrameworkElement owner)
        {
            this.owner = owner;
        }

        protected override void InsertItem(int index, T item)
        {
            owner.Adopt(item);
            base.InsertItem(index, item);
        }
    }

    public class Control : FrameworkElement
    {
        public bool IsEnabled { get; set; } = true;

        /// <summary>
        /// There is no keyboard to close on the console; the focus is taken.
        /// </summary>
        public bool Focus()
        {
            return true;
        }
    }

    public class ContentControl : Control
    {
        private object content;

        public object Content
        {
            get { return content; }
            set { Adopt(value); content = value; }
        }
    }

    public class UserControl : Control
    {
        private UIElement content;

        public UIElement Content
        {
            get { return content; }
            set { Adopt(value); content = value; }
        }
    }

    public class ItemsControl : Control
    {
        public ItemsControl()
        {
            Items = new ChildCollection<object>(this);
        }

        public ChildCollection<object> Items { get; private set; }
    }

    public class Panel : FrameworkElement
    {
        public Panel()
        {
            Children = new ChildCollection<UIElement>(this);
        }

        public ChildCollection<UIElement> Children { get; private set; }
    }

    public class Grid : Panel
    {
        public static readonly DependencyProperty RowSpanProperty = new DependencyProperty();
        private static readonly DependencyProperty ColumnProperty = new DependencyProperty();
        private static readonly DependencyProperty ColumnSpanProperty = new DependencyProperty();

        public static void SetColumn(FrameworkElement element, int value)
        {
            element.SetValue(ColumnProperty, value);
        }

        public static void SetColumnSpan(FrameworkElement element, int value)
        {
            element.SetValue(ColumnSpanProperty, value);
        }
    }

    public class StackPanel : Panel
    {
    }

    public class ScrollViewer : ContentControl
    {
    }

    public class Border : FrameworkElement
    {
        private UIElement child;

        public UIElement Child
        {
            get { return child; }
            set { Adopt(value); child = value; }
        }
    }

    public class TextBlock : FrameworkElement
    {
        public string Text { get; set; } = string.Empty;

        public Brush Foreground { get; set; }
    }

    public class TextBox : Control
    {
        public string Text { get; set; } = string.Empty;

        public event KeyEventHandler KeyDown;

        public event KeyEventHandler KeyUp;

        public event RoutedEventHandler LostFocus;

        /// <summary>
        /// The console shows no caret, so there is no selection to draw.
        /// </summary>
        public void Select(int start, int length)
        {
        }

        /// <summary>
        /// Typing: the text changes with a key press and release; then the focus leaves the box.
        /// </summary>
        internal void Type(string text)
        {
            Text = text;
            KeyDown?.Invoke(this, new KeyEventArgs(Key.Unknown));
            KeyUp?.Invoke(this, new KeyEventArgs(Key.Unknown));
            LostFocus?.Invoke(this, new RoutedEventArgs());
        }
    }

    public class ButtonBase : ContentControl
    {
        public event RoutedEventHandler Click;

        internal virtual void OnClick()
        {
            Click?.Invoke(this, new RoutedEventArgs());
        }
    }

    public class Button : ButtonBase
    {
    }

    public class RadioButton : ButtonBase
    {
        private bool? isChecked = false;

        public string GroupName { get; set; }

        /// <summary>
        /// Checking one unchecks the others of its group among its panel's children; buttons without a
        /// group name form one group there, as in Silverlight.
        /// </summary>
        public bool? IsChecked
        {
            get
            {
                return isChecked;
            }
            set
            {
                isChecked = value;
                Panel panel = Parent as Panel;
                if (value == true && panel != null)
                    foreach (RadioButton other in panel.Children.OfType<RadioButton>())
                        if (other != this && other.GroupName == GroupName)
                            other.isChecked = false;
            }
        }

        internal override void OnClick()
        {
            IsChecked = true;
            base.OnClick();
        }
    }
}

namespace System.Windows.Navigation
{
    using Microsoft.Phone.Controls;

    /// <summary>
    /// A page's way to its frame.
    /// </summary>
    public sealed class NavigationService
    {
        private readonly PhoneApplicationFrame frame;

        internal NavigationService(PhoneApplicationFrame frame)
        {
            this.frame = frame;
        }

        public bool CanGoBack
        {
            get { return frame.CanGoBack; }
        }

        public bool Navigate(Uri source)
        {
            return frame.Navigate(source);
        }

        public void GoBack()
        {
            frame.GoBack();
        }
    }

    public class NavigationEventArgs : EventArgs
    {
        internal NavigationEventArgs(Uri uri)
        {
            Uri = uri;
        }

        public Uri Uri { get; private set; }
    }

    public class NavigationFailedEventArgs : EventArgs
    {
        internal NavigationFailedEventArgs(Exception exception)
        {
            Exception = exception;
        }

        public Exception Exception { get; private set; }
    }
}
