/*
 * Drives whole screens through the Phone helper. Commands such as tap, type, date, pick, bar, ok,
 * cancel and back are fed to the console phone, and each call returns the text printed after them.
 * The tests check that screen text, and also what DataAccess, State.Instance and
 * SettingsManager.Instance hold afterwards. Start clears the selected user first, so each test
 * picks its user only through stored data or settings. Answers given to Start are read in order by
 * later OK/Cancel message boxes.
 */
using System;
using System.Linq;
using My_Fitness_App.DO;
using My_Fitness_App.Logic;
using Xunit;

namespace My_Fitness_App.Tests
{
    public class PagesTests
    {
        [Fact]
        public void StartWithNoUserShowsNone()
        {
            Phone phone = new Phone();
            // With no users the main page names the user "keine", and no user is selected in
            // State.
            Assert.Contains("selectedUser: \"keine\"", phone.Start());
            Assert.Null(State.Instance.LastUser);
        }

        [Fact]
        public void StartWithOneUserSelectsIt()
        {
            Phone phone = new Phone();
            Phone.AddUser("Martin", true, 1.79, new DateTime(1984, 10, 19));
            // A single user is selected without any stored last-user setting.
            Assert.Contains("selectedUser: \"Martin\"", phone.Start());
        }

        [Fact]
        public void StartWithSeveralUsersSelectsTheLastChosen()
        {
            Phone phone = new Phone();
            Phone.AddUser("Martin", true, 1.79, new DateTime(1984, 10, 19));
            User anna = Phone.AddUser("Anna", false, 1.60, new DateTime(1962, 1, 19));
            // With several users, the stored last-user ID decides which one is shown at start. The
            // odd setter name is used as it stands.
            SettingsManager.Instance.SetLasterUserId(anna.ID);
            Assert.Contains("selectedUser: \"Anna\"", phone.Start());
        }

        [Fact]
        public void MainPageButtonsCarryTheirBoundTexts()
        {
            string screen = new Phone().Start();
            Assert.Contains("ApplicationTitle: \"Gewichtskontrolle\"", screen);
            // "caputureData" is the element's name as the screen prints it, so commands must use
            // that spelling.
            Assert.Contains("caputureData: button \"Datum und Gewicht erfassen\"", screen);
            Assert.Contains("statistics: button \"Statistik\"", screen);
            Assert.Contains("settings: button \"Einstellungen\"", screen);
            Assert.Contains("selectUser: button \"Benutzer auswählen\"", screen);
            Assert.Contains("createUser: button \"Benutzer verwalten\"", screen);
            Assert.Contains("editUser: button \"Daten ändern\"", screen);
        }

        [Fact]
        public void CreateUserStoresItAndGoesBack()
        {
            Phone phone = new Phone();
            phone.Start();
            // On the create path the delete button is hidden, since there is no stored user to
            // delete yet.
            Assert.Contains("deleteUser: button \"Delete\" (hidden)", phone.Do("tap createUser"));
            // The size is typed with a decimal comma, "1,60", and is stored as 1.60, so the page
            // accepts a comma separator.
            string screen = phone.Do("type userName Anna", "date brithdayPicker 1962-01-19", "type userSize 1,60", "tap female", "bar save");

            Assert.Contains("=== MainPage ===", screen);
            Assert.Contains("selectedUser: \"Anna\"", screen);
            User stored = DataAccess.GetUser().Single();
            Assert.Equal("Anna", stored.Name);
            Assert.False(stored.Male);
            Assert.Equal(1.60, stored.Size);
            Assert.Equal(new DateTime(1962, 1, 19), stored.BirthDate);
        }

        [Fact]
        public void CreateUserRejectsAnEmptyNameAndASizeOutOfRange()
        {
            Phone phone = new Phone();
            phone.Start();
            phone.Do("tap createUser", "type userSize 1.80");
            string screen = phone.Do("bar save");
            // An empty name gives this message, and the page stays on CreateUser instead of going
            // back.
            Assert.Contains("message: Ihr Name muss min. 5 Zeichen lang sein!", screen);
            Assert.Contains("=== CreateUser ===", screen);

            // Once the name "Martin" passes, a size of 3 is rejected as implausible.
            Assert.Contains("message: Die Grösse ist nicht glaubwürdig.", phone.Do("type userName Martin", "type userSize 3", "bar save"));
            // A size that is not a number gets a different message from an out-of-range one.
            Assert.Contains("message: Bitte geben Sie Ihre Grösse ein.", phone.Do("type userSize x", "bar save"));
            // None of the three rejected saves stored a user.
            Assert.Equal(0, DataAccess.CountUser());
        }

        [Fact]
        public void EditUserUpdatesTheStoredUser()
        {
            Phone phone = new Phone();
            User martin = Phone.AddUser("Martin", true, 1.79, new DateTime(1984, 10, 19));
            phone.Start();
            string screen = phone.Do("tap editUser");
            Assert.Contains("userName: text box \"Martin\"", screen);
            // In edit mode the fields are filled from the stored user, and the size is printed
            // with a dot.
            Assert.Contains("userSize: text box \"1.79\"", screen);
            Assert.Contains("male: (x) Male", screen);
            // Removing "\r" lets the "\n" right after the label prove that no "(hidden)" suffix
            // follows, so delete is visible when editing.
            Assert.Contains("deleteUser: button \"Delete\"\n", screen.Replace("\r", ""));

            // Saving returns to the main page, which shows the new name at once.
            Assert.Contains("selectedUser: \"Martin Muster\"", phone.Do("type userName Martin Muster", "type userSize 1.81", "tap female", "bar save"));
            User stored = DataAccess.GetUser(martin.ID);
            Assert.Equal("Martin Muster", stored.Name);
            Assert.Equal(1.81, stored.Size);
            Assert.False(stored.Male);
        }

        [Fact]
        public void DeleteUserAsksAndDeletesOnlyWithOk()
        {
            Phone phone = new Phone();
            User martin = Phone.AddUser("Martin", true, 1.79, new DateTime(1984, 10, 19));
            DataAccess.CreateFitnessEntry(martin, DateTime.Now, 80);
            // The two answers serve the two delete taps in order: the first confirmation box reads
            // "cancel", the second reads "ok".
            phone.Start("cancel", "ok");

            string screen = phone.Do("tap editUser", "tap deleteUser");
            Assert.Contains("SOLL DER BENUTZER JETZT WIRKLICH GELÖSCHT WERDEN? [ok / cancel]", screen);
            Assert.Contains("=== CreateUser ===", screen);
            // After cancel the page stays on CreateUser and the user is kept.
            Assert.Equal(1, DataAccess.CountUser());

            screen = phone.Do("tap deleteUser");
            Assert.Contains("=== MainPage ===", screen);
            Assert.Equal(0, DataAccess.CountUser());
            // Confirmed deletion also removes the user's entry made earlier this year.
            Assert.Empty(DataAccess.FitnessEntryForUserForYear(martin, DateTime.Now.Year));
            // The deleted user is no longer the selected user.
            Assert.Null(State.Instance.LastUser);
        }

        [Fact]
        public void SelectUserThroughThePrompt()
        {
            Phone phone = new Phone();
            Phone.AddUser("Martin", true, 1.79, new DateTime(1984, 10, 19));
            phone.Start();
            // With only one user the app shows a message instead of the selection prompt.
            Assert.Contains("message: Es ist nur ein Benutzer vorhanden.", phone.Do("tap selectUser"));

            User anna = Phone.AddUser("Anna", false, 1.60, new DateTime(1962, 1, 19));
            string screen = phone.Do("tap selectUser");
            Assert.Contains("=== prompt: SelectUserControl ===", screen);
            // The prompt's picker starts on the current user.
            Assert.Contains("selectedUser: picker Martin | Anna; selected: Martin", screen);
            // Picking Anna and then cancelling leaves Martin selected.
            Assert.Contains("selectedUser: \"Martin\"", phone.Do("pick selectedUser Anna", "cancel"));

            screen = phone.Do("tap selectUser", "pick selectedUser Anna", "ok");
            Assert.Contains("selectedUser: \"Anna\"", screen);
            // Confirming with ok both shows Anna and stores her ID as the last user.
            Assert.Equal(anna.ID, SettingsManager.Instance.GetLastUserId());
        }

        [Fact]
        public void CaptureShowsTheBmiAndStoresTheEntry()
        {
            Phone phone = new Phone();
            User martin = Phone.AddUser("Martin", true, 1.79, new DateTime(1984, 10, 19));
            phone.Start();
            string screen = phone.Do("tap caputureData");
            // Before any weight is typed, the BMI header is hidden.
            Assert.Contains("bmiHeader: \"BMI\" (hidden)", screen);

            screen = phone.Do("date inputDate 2026-03-02", "type weightText 85.5");
            // Worked value: 85.5 / (1.79 × 1.79) = 85.5 / 3.2041 ≈ 26.68.
            Assert.Contains("bmi: \"BMI-Wert: 26.68\" in #FFFFFF00", screen);
            Assert.Contains("bmiClassification: \"BMI-Einordnung: leicht übergewichtig\"", screen);

            Assert.Contains("=== MainPage ===", phone.Do("bar save"));
            FitnessEntry entry = DataAccess.FitnessEntryForUserForMonth(martin, 3, 2026).Single();
            Assert.Equal(85.5, entry.Weight);
            Assert.Equal(26.68, entry.BMI);
            // EntryDay is the day of month from the picked date 2026-03-02, which is 2.
            Assert.Equal(2, entry.EntryDay);
            Assert.Equal(1.79, entry.SizeAtEntry);
            // The entry keeps the size and age at the time of saving, so later edits to the user
            // do not change it.
            Assert.Equal(UserData.GetAge(martin), entry.AgeAtEntry);

            // Reopening the page fills in the last stored weight with two decimals.
            Assert.Contains("weightText: text box \"85.50\"", phone.Do("tap caputureData"));
        }

        [Fact]
        public void CaptureRejectsAWeightOutOfRange()
        {
            Phone phone = new Phone();
            User martin = Phone.AddUser("Martin", true, 1.79, new DateTime(1984, 10, 19));
            phone.Start();
            // A weight of 401 is rejected. The message box carries the app title, and the page
            // stays on Capture.
            string screen = phone.Do("tap caputureData", "type weightText 401", "bar save");
            Assert.Contains("message: Gewichtskontrolle", screen);
            Assert.Contains("=== Capture ===", screen);
            // Nothing was stored, because the last weight is still 0.
            Assert.Equal(0, DataAccess.GetLastWeight(martin));
            Assert.Contains("=== MainPage ===", phone.Do("bar cancel"));

            // Opened with no page before it, the page leaves for the main page.
            phone.StartAt("/Capture.xaml");
            Assert.Contains("=== MainPage ===", phone.Do("bar cancel"));
        }

        [Fact]
        public void PagesThatNeedAUserAskToCreateOneFirst()
        {
            Phone phone = new Phone();
            phone.Start();
            // Each of these buttons needs a user. With none stored, each one shows the message and
            // stays on the main page.
            foreach (string button in new[] { "caputureData", "statistics", "editUser" })
            {
                string screen = phone.Do("tap " + button);
                Assert.Contains("message: Bitte legen Sie einen Benutzer an.", screen);
                Assert.Contains("=== MainPage ===", screen);
            }
        }

        [Fact]
        public void BackReturnsToThePageBeforeAndQuitRunsExit()
        {
            Phone phone = new Phone();
            phone.Start();
            Assert.Contains("=== Settings ===", phone.Do("tap settings"));
            Assert.Contains("=== MainPage ===", phone.Do("back"));
            // A second back on the main page closes the app.
            Assert.Contains("the app has closed", phone.Do("back"));
            // Closing writes a Settings file into this test's storage folder.
            Assert.True(System.IO.File.Exists(System.IO.Path.Combine(phone.Folder, "Settings")));
        }
    }
}
