/*
 * Checks the unit and last-user settings from end to end. The settings page should store its picks
 * only when it is left and preselect them when opened again. The settings should survive a quit
 * and a new start on the same storage folder, and fall back to defaults on an empty folder. Values
 * should be shown and typed in the chosen units but stored in kilograms and metres.
 */
using System;
using My_Fitness_App.DO;
using My_Fitness_App.Logic;
using PhoneStandIn;
using Xunit;

namespace My_Fitness_App.Tests
{
    public class SettingsTests
    {
        [Fact]
        public void SettingsPageStoresWhatWasPickedWhenLeftAndPreselectsIt()
        {
            Phone phone = new Phone();
            phone.Start();
            string screen = phone.Do("tap settings");
            // On an empty folder the defaults are kg and m.
            Assert.Contains("unitWeight: picker kg | lb; selected: kg", screen);
            Assert.Contains("unitSize: picker m | ft; selected: m", screen);

            phone.Do("pick unitWeight lb", "pick unitSize ft");
            // The picks are not stored yet: the setting is still Kilo while the page is open.
            Assert.Equal(WeightUnit.Kilo, SettingsManager.Instance.GetUnitForWeight());
            phone.Do("back");
            // Leaving with back stores both picks.
            Assert.Equal(WeightUnit.Pound, SettingsManager.Instance.GetUnitForWeight());
            Assert.Equal(SizeUnit.Feet, SettingsManager.Instance.GetUnitForSize());

            screen = phone.Do("tap settings");
            Assert.Contains("unitWeight: picker kg | lb; selected: lb", screen);
            Assert.Contains("unitSize: picker m | ft; selected: ft", screen);
        }

        [Fact]
        public void UnitsAndLastUserAreThereAfterQuitAndANewStartAndDefaultsHoldWithoutThem()
        {
            Phone phone = new Phone();
            Phone.AddUser("Martin", true, 1.79, new DateTime(1984, 10, 19));
            User anna = Phone.AddUser("Anna", false, 1.60, new DateTime(1962, 1, 19));
            phone.Start();
            // Quit ends the app, after which the Settings file in this folder holds Anna's ID and
            // the lb/ft choice.
            phone.Do("tap selectUser", "pick selectedUser Anna", "ok", "tap settings", "pick unitWeight lb", "pick unitSize ft", "back", "quit");

            // A new Phone means a new, empty folder, so the defaults apply and there is no last
            // user (-1).
            Phone empty = new Phone();
            empty.Start();
            Assert.Equal(SizeUnit.Meter, SettingsManager.Instance.GetUnitForSize());
            Assert.Equal(WeightUnit.Kilo, SettingsManager.Instance.GetUnitForWeight());
            Assert.Equal(-1, SettingsManager.Instance.GetLastUserId());

            // Pointing storage back at the first folder is enough for Start to reload Anna and
            // both units, even though Start clears the selected user.
            PhoneStorage.Folder = phone.Folder;
            Assert.Contains("selectedUser: \"Anna\"", phone.Start());
            Assert.Equal(anna.ID, SettingsManager.Instance.GetLastUserId());
            Assert.Equal(WeightUnit.Pound, SettingsManager.Instance.GetUnitForWeight());
            Assert.Equal(SizeUnit.Feet, SettingsManager.Instance.GetUnitForSize());
        }

        [Fact]
        public void ValuesShownAndTypedInTheChosenUnitsAreStoredInKilogramsAndMetres()
        {
            Phone phone = new Phone();
            User martin = Phone.AddUser("Martin", true, 1.79, new DateTime(1984, 10, 19));
            DataAccess.CreateFitnessEntry(martin, new DateTime(2011, 1, 1), 80);
            phone.Start();
            phone.Do("tap settings", "pick unitWeight lb", "pick unitSize ft", "back");

            string screen = phone.Do("tap caputureData");
            // The stored 80 kg is shown in pounds: 80 × 2.20462 ≈ 176.37.
            Assert.Contains("weightText: text box \"176.37\"", screen);
            Assert.Contains("unit: \"lb\"", screen);
            phone.Do("date inputDate 2011-01-02", "type weightText 165", "bar save");
            // The 165 lb typed in is stored in kilograms: 165 × 0.453592 ≈ 74.84.
            Assert.Equal(74.84, DataAccess.GetLastWeight(martin));

            screen = phone.Do("tap editUser");
            // The 1.79 m is shown in feet: 1.79 / 0.3048 ≈ 5.87.
            Assert.Contains("userSize: text box \"5.87\"", screen);
            Assert.Contains("selectedSizeUnit: \"Fuß\"", screen);
            phone.Do("type userSize 6", "bar save");
            // The 6 ft typed in is stored in metres: 6 × 0.3048 = 1.8288, which is 1.83.
            Assert.Equal(1.83, DataAccess.GetUser(martin.ID).Size);
        }
    }
}
