/*
 * Page for choosing the size and weight units. On arrival it selects the list items that match the
 * units stored in SettingsManager, and on leaving it writes the selected items back, so leaving
 * the page is what saves them.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using Microsoft.Phone.Controls;
using My_Fitness_App.Logic;

namespace My_Fitness_App
{
    public partial class Settings : PhoneApplicationPage
    {
        public Settings()
        {
            InitializeComponent();
        }
        protected override void OnNavigatedTo(System.Windows.Navigation.NavigationEventArgs e)
        {
            // If the stored unit matches neither item, the list keeps its current selection.
            SizeUnit su = SettingsManager.Instance.GetUnitForSize();
            if (su == SizeUnit.Meter)
            {
                this.unitSize.SelectedItem = this.unitM;
            }
            else if (su == SizeUnit.Feet)
            {
                this.unitSize.SelectedItem = this.unitFeet;
            }


            WeightUnit wu = SettingsManager.Instance.GetUnitForWeight();
            if (wu == WeightUnit.Kilo)
            {
                this.unitWeight.SelectedItem = this.unitKilo;
            }
            else if (wu == WeightUnit.Pound)
            {
                this.unitWeight.SelectedItem = this.unitPound;
            }
            base.OnNavigatedTo(e);
        }
        protected override void OnNavigatedFrom(System.Windows.Navigation.NavigationEventArgs e)
        {
            // Items are compared by reference with the named list entries, and a selection that
            // matches neither leaves the stored unit unchanged.
            if (this.unitSize.SelectedItem == this.unitM)
            {
                SettingsManager.Instance.SetUnitForSize(SizeUnit.Meter);
            }

            else if (this.unitSize.SelectedItem == this.unitFeet)
            {
                SettingsManager.Instance.SetUnitForSize(SizeUnit.Feet);
            }


            if (this.unitWeight.SelectedItem == this.unitKilo)
            {
                SettingsManager.Instance.SetUnitForWeight(WeightUnit.Kilo);
            }

            else if (this.unitWeight.SelectedItem == this.unitPound)
            {
                SettingsManager.Instance.SetUnitForWeight(WeightUnit.Pound);
            }



            // Both units are stored before the base navigation handling runs.
            base.OnNavigatedFrom(e);
        }
    }
}
