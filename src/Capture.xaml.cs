/*
 * Lets the current user enter a weight with a date, shows the resulting BMI, and stores the entry.
 * On arrival the page needs State.Instance.LastUser, otherwise it goes to the main page; the first
 * visit pre-fills the last stored weight, converted from kilos into the unit chosen in settings.
 * Weights are handled in kilos internally: typed input is converted back with Units.Convert before
 * the BMI is recalculated on focus loss or the entry is saved through DataAccess.
 */
using My_Fitness_App.Logic;

namespace My_Fitness_App
{
    using System;
    using System.Windows;
    using Microsoft.Phone.Controls;
    using System.Windows.Controls;
    using System.IO.IsolatedStorage;
    using System.Windows.Resources;
    using System.Linq;
    using My_Fitness_App.DO;
    using Microsoft.Phone.Tasks;
    using System.Text;
    using My_Fitness_App.Languages;
    using System.Windows.Input;

    public partial class Capture : PhoneApplicationPage
    {
        /// <summary>
        /// Set after the first fill, so coming back to this page from another one does not
        /// overwrite a weight already typed.
        /// </summary>
        private bool loaded;

        public Capture()
        {
            InitializeComponent();
            adControl.IsEnabled = false;
            adControl.Visibility = Visibility.Collapsed;

            scrollViewer.SetValue(Grid.RowSpanProperty, 2);
        }

        protected override void OnNavigatedTo(System.Windows.Navigation.NavigationEventArgs e)
        {
            if (State.Instance.LastUser == null)
            {
                // There is no user to record for, so leave for the main page.
                NavigationService.Navigate(new Uri("/MainPage.xaml", UriKind.RelativeOrAbsolute));
            }
            else if (! this.loaded)
            {
                this.userName.Text = State.Instance.LastUser.Name;
                this.unit.Text = Units.TextForUnit(SettingsManager.Instance.GetUnitForWeight());
                double w = DataAccess.GetLastWeight(State.Instance.LastUser);
                // A stored weight of 0 means none; the box is left as it is and CalculateBMI(0)
                // hides the BMI area.
                if (w != 0)
                    this.weightText.Text = Units.Convert(w, WeightUnit.Kilo, SettingsManager.Instance.GetUnitForWeight()).ToString("0.00");
                CalculateBMI(w);
                this.loaded = true;
            }
            base.OnNavigatedTo(e);
        }

        protected override void OnNavigatedFrom(System.Windows.Navigation.NavigationEventArgs e)
        {
            base.OnNavigatedFrom(e);
        }

        private void ApplicationBarIconButton_Click(object sender, EventArgs e)
        {
            double w;
            // Parsed in the current culture; weightText_KeyUp has already turned either separator
            // key into App.currencyDecimalSeparator.
            if (!double.TryParse(this.weightText.Text, out w))
            {
                MessageBox.Show(Language.WeightControl);
                return;
            }
            double weight = Units.Convert(w, SettingsManager.Instance.GetUnitForWeight(), WeightUnit.Kilo);
            // The range is checked in kilos whatever unit is shown, e.g. 50 lb becomes 22.68 kg
            // and is rejected.
            if (weight < 25 || weight > 400)
            {
                MessageBox.Show(Language.WeightControl);
                return;
            }
            DataAccess.CreateFitnessEntry(State.Instance.LastUser, this.inputDate.Value.Value, weight);
            GoBack();
        }

        private void ApplicationBarIconButton_Click_1(object sender, EventArgs e)
        {
            GoBack();
        }

        private void GoBack()
        {
            // Falls back to the main page when there is no history to return to.
            if (NavigationService.CanGoBack)
            {
                NavigationService.GoBack();
                return;
            }
            NavigationService.Navigate(new Uri("/MainPage.xaml", UriKind.RelativeOrAbsolute));
        }

        private void weightText_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void weightText_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Enter)
            {
                // Moving focus off the text box ends editing and raises weightText_LostFocus,
                // which updates the BMI.
                this.Focus();
                return;
            }
            // Both ',' and '.' become App.currencyDecimalSeparator so TryParse accepts either key,
            // then the caret is put back at the end of the rewritten text.
            this.weightText.Text = this.weightText.Text.Replace(",", App.currencyDecimalSeparator).Replace(".", App.currencyDecimalSeparator);
            this.weightText.Select(this.weightText.Text.Length, 1);
        }

        private void weightText_LostFocus(object sender, RoutedEventArgs e)
        {
            double w;
            if (double.TryParse(this.weightText.Text, out w))
            {
                CalculateBMI(Units.Convert(w, SettingsManager.Instance.GetUnitForWeight(), WeightUnit.Kilo));
            }
        }

        private void CalculateBMI(double weightInKilos)
        {
            // Zero stands for no weight, so the BMI area is hidden and cleared.
            if (weightInKilos == 0)
            {
                this.bmiHeader.Visibility = Visibility.Collapsed;
                this.bmi.Text = string.Empty;
                this.bmiClassification.Text = string.Empty;
                return;
            }
            // Without a user the previous BMI display is left untouched.
            if (State.Instance.LastUser != null)
            {
                UserData.GetAge(State.Instance.LastUser);
                double bmi = BMI.CalculateBMI(State.Instance.LastUser.Size, weightInKilos);

                this.bmiHeader.Visibility = Visibility.Visible;
                this.bmi.Text = string.Format(Language.BMIValue, bmi.ToString("0.00"));

                BMI.BMIClassification classification = BMI.Classification(bmi, State.Instance.LastUser.Male);
                this.bmiClassification.Text = string.Format(Language.BMIClassification, BMI.TextForClassification(classification));
                // The colour of the value follows the classification, which also depends on the
                // user's sex.
                this.bmi.Foreground = BMI.BrushForClassification(classification);
            }
        }

    }
}
