/*
 * Lets the user create a new profile or edit the current one, depending on
 * State.Instance.EditCurrentUser, which is read on every navigation. Sizes are shown and typed in
 * the unit from SettingsManager and stored in meters, with Units.Convert used in both directions.
 * The save button validates the form and then adds or updates the user through DataAccess before
 * going back. The delete button removes State.Instance.LastUser after the user confirms.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using Microsoft.Phone.Controls;
using My_Fitness_App.Logic;
using My_Fitness_App.DO;
using My_Fitness_App.Languages;

namespace My_Fitness_App
{
    public partial class CreateUser : PhoneApplicationPage
    {
        /// <summary>
        /// Set on every OnNavigatedTo, and chooses between the add path and the update path of the
        /// save button.
        /// </summary>
        private bool isInEditMode;
        public CreateUser()
        {
            InitializeComponent();
        }

        protected override void OnNavigatedFrom(System.Windows.Navigation.NavigationEventArgs e)
        {
            base.OnNavigatedFrom(e);
        }
        /// <summary>
        /// Keeps the form from being refilled on later navigations to the same page instance, so
        /// values the user already entered are kept.
        /// </summary>
        private bool loaded;
        protected override void OnNavigatedTo(System.Windows.Navigation.NavigationEventArgs e)
        {
            base.OnNavigatedTo(e);
            isInEditMode = State.Instance.EditCurrentUser;
            deleteUser.Visibility = isInEditMode ?Visibility.Visible : Visibility.Collapsed;
            if (!loaded)
            {
                if (isInEditMode && State.Instance.LastUser != null)
                {
                    userName.Text = State.Instance.LastUser.Name;
                    // The stored size is in meters and is shown in the chosen unit with two
                    // decimals; for example, 1.79 m shows as 1.79 when the unit is meters.
                    userSize.Text = Units.Convert (State.Instance.LastUser.Size, SizeUnit.Meter, SettingsManager.Instance.GetUnitForSize()).ToString("0.00");
                    brithdayPicker.Value = State.Instance.LastUser.BirthDate;
                    male.IsChecked = State.Instance.LastUser.Male;
                    female.IsChecked = ! State.Instance.LastUser.Male;
                }
                else
                {
                    brithdayPicker.Value = DateTime.Now;
                }
                loaded = true;
            }

            // Refreshed on every visit, outside the loaded check, so a unit change made on the
            // settings page shows up here.
            selectedSizeUnit.Text = Units.TextForUnit(SettingsManager.Instance.GetUnitForSize());

        }

        /// <summary>
        /// Cancel goes back without saving anything.
        /// </summary>
        private void ApplicationBarIconButton_Click(object sender, EventArgs e)
        {
            if (this.NavigationService.CanGoBack)
            {

                this.NavigationService.GoBack();
            }

        }
        /// <summary>
        /// Builds a User from the form. It shows a message and returns null if the size text does
        /// not parse, the size in meters lies outside 1.2 to 2.5 (1.1 is rejected, 1.79 passes), or
        /// the name is empty. An age below 19 or above 200 only shows a notice, and the user is
        /// still returned. An unset birth date becomes now, and an unset male box counts as male.
        /// </summary>
        public User CreateUserAndTest()
        {
            User user = new User();
            user.BirthDate = this.brithdayPicker.Value.HasValue ? this.brithdayPicker.Value.Value : DateTime.Now;
            user.Name = userName.Text;
            user.Male = !this.male.IsChecked.HasValue || this.male.IsChecked.Value;
            double s;
            if (!double.TryParse(userSize.Text, out s))
            {
                MessageBox.Show(Languages.Language.UserSizeIsNotASize);
                return null;
            }
            user.Size = Units.Convert(s, SettingsManager.Instance.GetUnitForSize(), SizeUnit.Meter);

            if (user.Name.Length == 0)
            {
                MessageBox.Show(Languages.Language.UserNameTooShort);
                return null;
            }
            if (user.Size < 1.2 || user.Size > 2.5)
            {
                MessageBox.Show(Languages.Language.UserIsToSmallOrBig);
                return null;
            }

            int age = UserData.GetAge(user);
            if (age < 19 || age > 200)
                MessageBox.Show(Languages.Language.UserIsChildMessageAge);
            return user;
        }
        /// <summary>
        /// Runs the same checks as CreateUserAndTest without building a User, in the order size,
        /// name, age, and returns false at the first failing check.
        /// </summary>
        private bool TestValuesForEditing()
        {
            double s;
            if (!double.TryParse(userSize.Text, out s))
            {
                MessageBox.Show(Languages.Language.UserSizeIsNotASize);
                return false;
            }
            s= Units.Convert(s, SettingsManager.Instance.GetUnitForSize(), SizeUnit.Meter);

            if (s < 1.2 || s > 2.5)
            {
                MessageBox.Show(Languages.Language.UserIsToSmallOrBig);
                return false;
            }

            if (this.userName.Text.Length == 0)
            {
                MessageBox.Show(Languages.Language.UserNameTooShort);
                return false;
            }

            int age = UserData.GetAge(this.brithdayPicker.Value.Value);
            if (age < 19 || age > 200)
                MessageBox.Show(Languages.Language.UserIsChildMessageAge);
            return true;
        }

        /// <summary>
        /// In create mode, a valid user is stored and becomes State.Instance.LastUser. In edit
        /// mode, the fields of LastUser are overwritten in place and written with UpdateUser. The
        /// page goes back only after a successful save, so after a failed check it stays open with
        /// the message shown.
        /// </summary>
        private void ApplicationBarIconButton_Click_1(object sender, EventArgs e)
        {
            if (!isInEditMode)
            {
                User user = CreateUserAndTest();
                if (user != null)
                {
                    DataAccess.AddUser(user);
                    State.Instance.LastUser = user;
                    if (this.NavigationService.CanGoBack)
                    {

                        this.NavigationService.GoBack();
                    }
                }
            }
            else
            {
                if (TestValuesForEditing())
                {
                    // This text was already parsed by TestValuesForEditing just before, so parsing
                    // it again gives the same value.
                    State.Instance.LastUser.Size = Units.Convert (double.Parse(userSize.Text), SettingsManager.Instance.GetUnitForSize(), SizeUnit.Meter);
                    State.Instance.LastUser.Name = userName.Text;
                    State.Instance.LastUser.BirthDate = this.brithdayPicker.Value.Value;
                    // Unlike creation, an unset male box counts as female here.
                    State.Instance.LastUser.Male  = this.male.IsChecked.HasValue ? this.male.IsChecked.Value : false;
                    DataAccess.UpdateUser(State.Instance.LastUser);
                    if (this.NavigationService.CanGoBack)
                    {

                        this.NavigationService.GoBack();
                    }
                }
            }
        }

        private void userName_KeyDown(object sender, KeyEventArgs e)
        {
            // Pressing Enter moves focus from the text box to the page, which ends text entry.
            if (e.Key == Key.Enter)
                this.Focus();
        }

        /// <summary>
        /// Asks for confirmation; on OK it deletes the current user if there is one, clears it from
        /// State and goes back.
        /// </summary>
        private void deleteUser_Click(object sender, RoutedEventArgs e)
        {
            MessageBoxResult res = MessageBox.Show(Languages.Language.DeleteUserDialog, string.Empty, MessageBoxButton.OKCancel);
            if (res == MessageBoxResult.OK)
            {
                if (State.Instance.LastUser != null)
                {
                    DataAccess.DeleteUser(State.Instance.LastUser);
                    State.Instance.LastUser = null;
                }
                if (this.NavigationService.CanGoBack)
                {
                    this.NavigationService.GoBack();
                }
            }
        }

        private void userSize_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Enter)
            {
                this.Focus();
                return;
            }
            // Both ',' and '.' are replaced with App.currencyDecimalSeparator so the text matches
            // the separator the save checks parse with; for example, "1.79" becomes "1,79" when
            // that separator is a comma.
            this.userSize.Text = userSize.Text.Replace(",", App.currencyDecimalSeparator).Replace(".", App.currencyDecimalSeparator);
            // Rewriting Text moves the caret, so this puts it back at the end.
            this.userSize.Select(userSize.Text.Length, 1);

        }
    }
}
