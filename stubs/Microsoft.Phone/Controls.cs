// Stand-in for Microsoft.Phone.Controls (the page and its frame, with navigation between the app's XAML
// pages and a back stack, and the Panorama) and for the phone toolkit's controls in the same namespace
// (TransitionFrame, DatePicker, ListPicker, ListPickerItem). Nothing is drawn or animated.
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Navigation;
using Microsoft.Phone.Shell;

namespace Microsoft.Phone.Controls
{
    public class PhoneApplicationPage : UserControl
    {
        public NavigationService NavigationService { get; internal set; }

        public ApplicationBar ApplicationBar { get; set; }

        protected virtual void OnNavigatedTo(NavigationEventArgs e)
        {
        }

        protected virtual void OnNavigatedFrom(NavigationEventArgs e)
        {
        }

        internal void NavigatedTo(NavigationEventArgs e)
        {
            OnNavigatedTo(e);
        }

        internal void NavigatedFrom(NavigationEventArgs e)
        {
            OnNavigatedFrom(e);
        }
    }

    /// <summary>
    /// Shows one page at a time: Navigate creates the page of a XAML uri, GoBack returns to the page
    /// before, the same instance.
    /// </summary>
    public class PhoneApplicationFrame : ContentControl
    {
        private readonly Stack<KeyValuePair<PhoneApplicationPage, Uri>> backStack = new Stack<KeyValuePair<PhoneApplicationPage, Uri>>();
        private Uri current;

        public event EventHandler<NavigationEventArgs> Navigated;

        public event EventHandler<NavigationFailedEventArgs> NavigationFailed;

        public bool CanGoBack
        {
            get { return backStack.Count > 0; }
        }

        public bool Navigate(Uri source)
        {
            // As on the phone, a relative page address must begin with '/'.
            if (!source.IsAbsoluteUri && !source.OriginalString.StartsWith("/"))
                throw new ArgumentException("Navigation needs a relative URI that begins with '/': " + source);
            PhoneApplicationPage page = XamlLoader.CreateComponent(Application.Current.GetType().Assembly, source.OriginalString) as PhoneApplicationPage;
            if (page == null)
            {
                NavigationFailed?.Invoke(this, new NavigationFailedEventArgs(new ArgumentException("No page at " + source)));
                return false;
            }
            PhoneApplicationPage left = Content as PhoneApplicationPage;
            if (left != null)
            {
                left.NavigatedFrom(new NavigationEventArgs(source));
                backStack.Push(new KeyValuePair<PhoneApplicationPage, Uri>(left, current));
            }
            Show(page, source);
            return true;
        }

        public void GoBack()
        {
            KeyValuePair<PhoneApplicationPage, Uri> back = backStack.Pop();
            ((PhoneApplicationPage)Content).NavigatedFrom(new NavigationEventArgs(back.Value));
            Show(back.Key, back.Value);
        }

        private void Show(PhoneApplicationPage page, Uri source)
        {
            NavigationEventArgs e = new NavigationEventArgs(source);
            page.NavigationService = new NavigationService(this);
            Content = page;
            current = source;
            Navigated?.Invoke(this, e);
            page.NavigatedTo(e);
        }
    }

    public class TransitionFrame : PhoneApplicationFrame
    {
    }

    public class Panorama : ItemsControl
    {
    }

    public class PanoramaItem : ContentControl
    {
    }

    public class DatePicker : Control
    {
        /// <summary>
        /// Today until a date is picked.
        /// </summary>
        public DateTime? Value { get; set; } = DateTime.Now;
    }

    public class ListPicker : ItemsControl
    {
        private object selectedItem;

        /// <summary>
        /// A picker with items always has one selected, the first until another is chosen.
        /// </summary>
        public object SelectedItem
        {
            get { return selectedItem ?? (Items.Count > 0 ? Items[0] : null); }
            set { selectedItem = value; }
        }
    }

    public class ListPickerItem : ContentControl
    {
    }
}
