// Stand-in for the phone's screen and touch: the console phone. After the start and after every command
// it prints the current page, or the open prompt: a line per named element (and per button without a
// name, by its content) in XAML order with its state, then the application bar's buttons. Commands, a
// line each: tap NAME, type NAME TEXT, date NAME YYYY-MM-DD, pick NAME ITEM, bar TEXT, ok, cancel, back,
// quit. A message box prints its text; one with OK and Cancel waits for ok or cancel.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using AmCharts.Windows.QuickCharts;
using Coding4Fun.Phone.Controls;
using Microsoft.Phone.Controls;
using Microsoft.Phone.Shell;

namespace PhoneStandIn
{
    public class ConsolePhone
    {
        private readonly TextReader input;
        private readonly TextWriter output;
        private bool running = true;

        public ConsolePhone(TextReader input, TextWriter output)
        {
            this.input = input;
            this.output = output;
            Current = this;
        }

        public static ConsolePhone Current { get; private set; }

        internal static ConsolePhone Screen
        {
            get { return Current ?? new ConsolePhone(Console.In, Console.Out); }
        }

        private static PhoneApplicationFrame Frame
        {
            get { return Application.Current.RootVisual as PhoneApplicationFrame; }
        }

        /// <summary>
        /// The prompt's body while a prompt is open, else the page on the screen.
        /// </summary>
        private static FrameworkElement Root
        {
            get
            {
                if (MessagePrompt.Opened != null)
                    return MessagePrompt.Opened.Body as FrameworkElement;
                return Frame == null ? null : Frame.Content as FrameworkElement;
            }
        }

        /// <summary>
        /// The start of the app, before its first page: Launching.
        /// </summary>
        public void Launch()
        {
            PhoneApplicationService.Current.OnLaunching();
        }

        /// <summary>
        /// Shows the screen, then runs the commands of the input until it ends or the app closes.
        /// </summary>
        public void Run()
        {
            Show();
            string line;
            while (running && (line = input.ReadLine()) != null)
                Execute(line);
            Execute("quit");
        }

        /// <summary>
        /// Runs one command and shows the screen after it; false once the app has ended.
        /// </summary>
        public bool Execute(string line)
        {
            if (!running)
                return false;
            string[] words = line.Trim().Split(new[] { ' ' }, 2, StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0)
                return true;
            try
            {
                Command(words[0], words.Length > 1 ? words[1] : string.Empty);
            }
            catch (NotOnScreenException e)
            {
                output.WriteLine(e.Message);
            }
            catch (Exception e)
            {
                if (!Application.Current.OnUnhandledException(e))
                {
                    output.WriteLine("unhandled exception, the app ends: " + e);
                    running = false;
                }
            }
            if (running)
                Show();
            return running;
        }

        /// <summary>
        /// Prints the screen.
        /// </summary>
        public void Show()
        {
            FrameworkElement root = Root;
            if (root == null)
            {
                output.WriteLine("=== (no page) ===");
                return;
            }
            MessagePrompt prompt = MessagePrompt.Opened;
            output.WriteLine("=== " + (prompt != null ? "prompt: " : "") + root.GetType().Name + " ===");
            foreach (FrameworkElement element in Elements(root).Skip(1))
                if (element.Name != null || element is ButtonBase)
                    output.WriteLine((element.Name ?? "(no name)") + ": " + Describe(element) + (Hidden(element) ? " (hidden)" : ""));
            PhoneApplicationPage page = root as PhoneApplicationPage;
            if (prompt != null)
                output.WriteLine("answers: ok" + (prompt.IsCancelVisible ? ", cancel" : ""));
            else if (page.ApplicationBar != null)
                output.WriteLine("application bar: " + string.Join(", ", page.ApplicationBar.Buttons.OfType<ApplicationBarIconButton>().Select(b => b.Text)));
        }

        internal void ShowMessage(string text, string caption, bool okCancel)
        {
            output.WriteLine("message: " + (string.IsNullOrEmpty(caption) ? "" : caption + ": ") + text + (okCancel ? " [ok / cancel]" : ""));
        }

        /// <summary>
        /// Reads the input until the user answers ok (true) or cancel; the end of the input cancels.
        /// </summary>
        internal bool WaitForOkOrCancel()
        {
            string line;
            while ((line = input.ReadLine()) != null)
            {
                string answer = line.Trim();
                if (answer == "ok" || answer == "cancel")
                    return answer == "ok";
                output.WriteLine("answer ok or cancel");
            }
            return false;
        }

        private void Command(string command, string argument)
        {
            string[] nameAndText = argument.Split(new[] { ' ' }, 2);
            string name = nameAndText[0];
            string text = nameAndText.Length > 1 ? nameAndText[1] : string.Empty;
            MessagePrompt prompt = MessagePrompt.Opened;
            switch (command)
            {
                case "tap":
                    ButtonBase button = Find<ButtonBase>(argument);
                    if (!button.IsEnabled)
                        throw new NotOnScreenException(argument + " is disabled");
                    button.OnClick();
                    break;
                case "type":
                    Find<TextBox>(name).Type(text);
                    break;
                case "date":
                    Find<DatePicker>(name).Value = DateTime.ParseExact(text, "yyyy-MM-dd", CultureInfo.InvariantCulture);
                    break;
                case "pick":
                    ListPicker picker = Find<ListPicker>(name);
                    object item = picker.Items.FirstOrDefault(i => Label(i) == text);
                    if (item == null)
                        throw new NotOnScreenException(name + " has no item " + text);
                    picker.SelectedItem = item;
                    break;
                case "bar":
                    PhoneApplicationPage page = Root as PhoneApplicationPage;
                    ApplicationBarIconButton barButton = page == null || page.ApplicationBar == null ? null
                        : page.ApplicationBar.Buttons.OfType<ApplicationBarIconButton>().FirstOrDefault(b => b.Text == argument);
                    if (barButton == null)
                        throw new NotOnScreenException("there is no application bar button " + argument + " here");
                    barButton.OnClick();
                    break;
                case "ok":
                case "cancel":
                    if (prompt == null || (command == "cancel" && !prompt.IsCancelVisible))
                        throw new NotOnScreenException("there is nothing to answer with " + command);
                    prompt.Answer(command == "ok" ? PopUpResult.Ok : PopUpResult.Cancelled);
                    break;
                case "back":
                    // the hardware back button closes an open prompt, else returns to the page before;
                    // on the first page it closes the app
                    if (prompt != null)
                        prompt.Answer(PopUpResult.Cancelled);
                    else if (Frame != null && Frame.CanGoBack)
                        Frame.GoBack();
                    else
                        Quit();
                    break;
                case "quit":
                    Quit();
                    break;
                default:
                    throw new NotOnScreenException("unknown command " + command + " (tap, type, date, pick, bar, ok, cancel, back, quit)");
            }
        }

        private void Quit()
        {
            running = false;
            PhoneApplicationService.Current.OnClosing();
            Application.Current.OnExit();
            output.WriteLine("the app has closed");
        }

        /// <summary>
        /// The visible element of that name on the screen, or the button without a name with that content.
        /// </summary>
        private static T Find<T>(string name) where T : FrameworkElement
        {
            FrameworkElement root = Root;
            object found = root == null ? null
                : root.FindName(name) ?? Elements(root).OfType<ButtonBase>().FirstOrDefault(b => b.Name == null && Label(b) == name);
            T element = found as T;
            if (element == null)
                throw new NotOnScreenException("there is no " + typeof(T).Name + " " + name + " here");
            if (Hidden(element))
                throw new NotOnScreenException(name + " is hidden");
            return element;
        }

        /// <summary>
        /// The element and all below it, in XAML order; a list picker's items show on its own line.
        /// </summary>
        private static IEnumerable<FrameworkElement> Elements(FrameworkElement element)
        {
            yield return element;
            IEnumerable children = element is Panel ? ((Panel)element).Children
                : element is ListPicker ? null
                : element is ItemsControl ? ((ItemsControl)element).Items
                : element is ContentControl ? new[] { ((ContentControl)element).Content }
                : element is UserControl ? new[] { ((UserControl)element).Content }
                : element is Border ? new[] { ((Border)element).Child }
                : null;
            if (children != null)
                foreach (FrameworkElement child in children.OfType<FrameworkElement>())
                    foreach (FrameworkElement below in Elements(child))
                        yield return below;
        }

        private static bool Hidden(FrameworkElement element)
        {
            for (; element != null; element = element.Parent as FrameworkElement)
                if (element.Visibility == Visibility.Collapsed)
                    return true;
            return false;
        }

        private static string Describe(FrameworkElement element)
        {
            if (element is TextBlock)
            {
                TextBlock block = (TextBlock)element;
                SolidColorBrush brush = block.Foreground as SolidColorBrush;
                return "\"" + block.Text + "\"" + (brush != null ? " in " + brush.Color : "");
            }
            if (element is TextBox)
                return "text box \"" + ((TextBox)element).Text + "\"";
            if (element is RadioButton)
                return (((RadioButton)element).IsChecked == true ? "(x) " : "( ) ") + Label(element);
            if (element is ButtonBase)
                return "button \"" + Label(element) + "\"";
            if (element is DatePicker)
                return "date " + Format(((DatePicker)element).Value);
            if (element is ListPicker)
            {
                ListPicker picker = (ListPicker)element;
                return "picker " + string.Join(" | ", picker.Items.Select(Label)) + "; selected: " + Label(picker.SelectedItem);
            }
            if (element is SerialChart)
                return Points((SerialChart)element);
            return element.GetType().Name;
        }

        /// <summary>
        /// A chart as its points: the category, then each graph's value, read through their paths.
        /// </summary>
        private static string Points(SerialChart chart)
        {
            List<string> points = new List<string>();
            foreach (object item in chart.DataSource ?? new object[0])
                points.Add(Format(Member(item, chart.CategoryValueMemberPath)) + " -> " + string.Join(", ", chart.Graphs.Select(g => Format(Member(item, g.ValueMemberPath)))));
            return "chart of " + string.Join(", ", chart.Graphs.Select(g => g.ValueMemberPath)) + " by " + chart.CategoryValueMemberPath + ": "
                + (points.Count == 0 ? "no points" : string.Join("; ", points));
        }

        private static object Member(object item, string path)
        {
            return path == null ? null : item.GetType().GetProperty(path).GetValue(item);
        }

        private static string Label(object item)
        {
            return Convert.ToString(item is ContentControl ? ((ContentControl)item).Content : item, CultureInfo.InvariantCulture);
        }

        private static string Format(object value)
        {
            if (value is DateTime)
                return ((DateTime)value).ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
            if (value is double)
                return ((double)value).ToString("0.##", CultureInfo.InvariantCulture);
            return Convert.ToString(value, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// A command that names what is not on the screen; the app goes on.
        /// </summary>
        private class NotOnScreenException : Exception
        {
            public NotOnScreenException(string message)
                : base(message)
            {
            }
        }
    }
}
