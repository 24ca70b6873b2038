/*
 * Home page that shows the current user and leads to settings, statistics, data capture and user
 * creation or editing. The shared State.Instance.LastUser is the hub: LoadUser fills it on each
 * navigation to the page, and the guarded buttons refuse to navigate while it is still null.
 * Switching users goes through a MessagePrompt popup whose Completed handler writes the chosen
 * user into State and then refreshes the label through LoadUser. EditCurrentUser is set just
 * before navigating to CreateUser.xaml, so one page serves both creating and editing.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using Microsoft.Phone.Shell;
using My_Fitness_App.DO;
using My_Fitness_App.Logic;
using System.Linq;
using My_Fitness_App.Dialogs;
using Microsoft.Phone.Controls;
using Microsoft.Advertising.Mobile.UI;
using Coding4Fun.Phone.Controls;

namespace My_Fitness_App {
    public partial class MainPage : PhoneApplicationPage {
        public MainPage() {
            InitializeComponent();

            if (SettingsManager.Instance == null) {
            }

            // disable ad control
            adControl.IsEnabled = false;
            // Collapsing the ad frees its row, and userGrid is then stretched over both rows.
            adControl.Visibility = Visibility.Collapsed;

            // set correct size for popup
            userGrid.SetValue(Grid.RowSpanProperty, 2);
        }

        private void settings_Click(object sender, RoutedEventArgs e) {
            NavigationService.Navigate(new Uri("/Settings.xaml", UriKind.Relative));
        }

        protected override void OnNavigatedTo(System.Windows.Navigation.NavigationEventArgs e) {
            // load user
            LoadUser();

            base.OnNavigatedTo(e);
        }

        protected override void OnNavigatedFrom(System.Windows.Navigation.NavigationEventArgs e) {
            base.OnNavigatedFrom(e);
        }

        /// <summary>
        /// Only queries the database while LastUser is null; an already chosen user is kept and
        /// just shown. With one user, that user is taken directly; with several, the id stored in
        /// settings picks one.
        /// </summary>
        private void LoadUser() {
            // check if there is an user the state manager
            if (State.Instance.LastUser == null) {
                // get the id of last user from settings

                // check if user exists in database
                int count = DataAccess.CountUser();

                // With no users, LastUser stays null, so the statistics, capture and edit buttons
                // keep showing the create-user message.
                if (count == 0) {
                    selectedUser.Text = Languages.Language.None;
                } else if (count == 1) {
                    // get user from database
                    User u = DataAccess.GetUser().ToArray()[0];

                    // state last user
                    State.Instance.LastUser = u;

                    // set info
                    selectedUser.Text = State.Instance.LastUser.Name;
                } else {
                    // get user from database
                    User u = DataAccess.GetUser(SettingsManager.Instance.GetLastUserId());

                    // The stored id may match no user; then LastUser stays null and the label
                    // keeps its previous text.
                    if (u != null) {
                        State.Instance.LastUser = u;

                        // set info
                        selectedUser.Text = State.Instance.LastUser.Name;
                    }
                }

            } else {
                // set info
                selectedUser.Text = State.Instance.LastUser.Name;
            }
        }

        private void statistics_Click(object sender, RoutedEventArgs e) {
            if (State.Instance.LastUser == null) {
                MessageBox.Show(Languages.Language.PleaseCreateUserFirst);
                return;
            }

            NavigationService.Navigate(new Uri("/Statistics.xaml", UriKind.Relative));
        }

        private void caputureData_Click(object sender, RoutedEventArgs e) {
            if (State.Instance.LastUser == null) {
                MessageBox.Show(Languages.Language.PleaseCreateUserFirst);
                return;
            }

            NavigationService.Navigate(new Uri("/Capture.xaml", UriKind.Relative));
        }

        private void selectUser_Click(object sender, RoutedEventArgs e) {
            // check for existing user right now
            int count = DataAccess.CountUser();

            // With zero or one user there is nothing to choose between, so the prompt is never
            // opened.
            if (count <= 1) {
                MessageBox.Show(Languages.Language.JustOneUserStored);
                return;
            }

            var mp = new MessagePrompt {
                Body = new SelectUserControl(),
                IsCancelVisible = true
            };
            // Completed fires for both OK and Cancel; mp_Completed acts only on OK.
            mp.Completed += new EventHandler<PopUpEventArgs<string, PopUpResult>>(mp_Completed);
            mp.Show();
        }

        void mp_Completed(object sender, PopUpEventArgs<string, PopUpResult> e) {
            if (e.PopUpResult == PopUpResult.Ok) {
                // sender is the prompt built in selectUser_Click, so its Body is the
                // SelectUserControl created there.
                User selectedUser = ((sender as MessagePrompt).Body as SelectUserControl).GetSelectedUser();

                State.Instance.LastUser = selectedUser;

                // LastUser is already set here, so LoadUser only refreshes the label without
                // querying the database.
                LoadUser();
            }
        }

        private void createUser_Click(object sender, RoutedEventArgs e) {
            // Shared flag set false here and true in editUser_Click before opening the same
            // CreateUser.xaml page.
            State.Instance.EditCurrentUser = false;

            NavigationService.Navigate(new Uri("/CreateUser.xaml", UriKind.Relative));
        }

        private void editUser_Click(object sender, RoutedEventArgs e) {
            if (State.Instance.LastUser == null) {
                MessageBox.Show(Languages.Language.PleaseCreateUserFirst);
                return;
            }

            State.Instance.EditCurrentUser = true;
            NavigationService.Navigate(new Uri("/CreateUser.xaml", UriKind.Relative));
        }
    }
}
