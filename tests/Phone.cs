using System;
using System.IO;
using My_Fitness_App;
using My_Fitness_App.DO;
using My_Fitness_App.Logic;
using PhoneStandIn;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace My_Fitness_App.Tests
{
    /// <summary>
    /// Starts the app on a fresh storage folder as the example does, and drives it through the console
    /// phone; each command gives back what the screen printed after it.
    /// </summary>
    internal sealed class Phone
    {
        private readonly StringWriter output = new StringWriter();
        private ConsolePhone phone;

        public Phone()
        {
            Folder = Path.Combine(Path.GetTempPath(), "fitness-tests", Guid.NewGuid().ToString("N"));
            PhoneStorage.Folder = Folder;
        }

        public string Folder { get; private set; }

        /// <summary>
        /// The start; answers are the lines that the OK/Cancel message boxes will read.
        /// </summary>
        public string Start(params string[] answers)
        {
            State.Instance.LastUser = null;
            return StartAt("/MainPage.xaml", answers);
        }

        /// <summary>
        /// The start on the given page, with no page before it; the selected user stays.
        /// </summary>
        public string StartAt(string page, params string[] answers)
        {
            App app = new App();
            phone = new ConsolePhone(new StringReader(string.Join("\n", answers)), output);
            phone.Launch();
            output.GetStringBuilder().Clear();
            app.RootFrame.Navigate(new Uri(page, UriKind.Relative));
            phone.Show();
            return output.ToString();
        }

        public string Do(params string[] commands)
        {
            output.GetStringBuilder().Clear();
            foreach (string command in commands)
                phone.Execute(command);
            return output.ToString();
        }

        public static User AddUser(string name, bool male, double size, DateTime birthDate)
        {
            User user = DataAccess.CreateUser();
            user.Name = name;
            user.Male = male;
            user.Size = size;
            user.BirthDate = birthDate;
            DataAccess.AddUser(user);
            return user;
        }
    }
}
