/*
 * Checks the data layer directly. Users are added through the Phone helper and then read, updated
 * and deleted through DataAccess or a fresh DataContext. Fitness entries are created and then
 * queried by month, by year and by latest weight. Each test first constructs a Phone only so that
 * PhoneStorage points at a new empty temp folder. The counts and Single() checks rely on that
 * empty start, and on tests not running in parallel, because the folder is a static setting.
 */
using System;
using System.Linq;
using My_Fitness_App.DO;
using Xunit;

namespace My_Fitness_App.Tests
{
    public class DataAccessTests
    {
        [Fact]
        public void AddedUsersGetTheirIdAndAreFoundByIt()
        {
            // The instance is thrown away. Only the constructor's side effect, a fresh storage
            // folder, matters here, and the expected count of 2 below depends on it.
            new Phone();
            User martin = Phone.AddUser("Martin", true, 1.79, new DateTime(1984, 10, 19));
            User anna = Phone.AddUser("Anna", false, 1.60, new DateTime(1962, 1, 19));

            // A nonzero ID that differs per user shows that the store assigned a key on add.
            Assert.NotEqual(0, martin.ID);
            Assert.NotEqual(martin.ID, anna.ID);
            Assert.Equal(2, DataAccess.CountUser());
            // The parameterless GetUser returns the users in the order they were added.
            Assert.Equal(new[] { "Martin", "Anna" }, DataAccess.GetUser().Select(u => u.Name));
            User found = DataAccess.GetUser(anna.ID);
            Assert.Equal("Anna", found.Name);
            Assert.Equal(new DateTime(1962, 1, 19), found.BirthDate);
            // An unknown ID gives null, not an exception.
            Assert.Null(DataAccess.GetUser(-1));
        }

        [Fact]
        public void UpdateUserIsReadBackByANewContext()
        {
            new Phone();
            User martin = Phone.AddUser("Martin", true, 1.79, new DateTime(1984, 10, 19));
            Phone.AddUser("Anna", false, 1.60, new DateTime(1962, 1, 19));
            martin.Name = "Martina";
            martin.Male = false;
            martin.Size = 1.70;
            martin.BirthDate = new DateTime(1985, 1, 1);
            DataAccess.UpdateUser(martin);

            // A new DataContext reads from storage, so these checks prove the change was written
            // and not just made on the in-memory object.
            using (DataContext context = new DataContext())
            {
                User stored = context.User.Single(u => u.ID == martin.ID);
                Assert.Equal("Martina", stored.Name);
                Assert.False(stored.Male);
                Assert.Equal(1.70, stored.Size);
                Assert.Equal(new DateTime(1985, 1, 1), stored.BirthDate);
                // Anna's row is checked too, which confirms that UpdateUser changed only Martin's
                // record.
                Assert.Equal("Anna", context.User.Single(u => u.ID != martin.ID).Name);
            }
        }

        [Fact]
        public void DeleteUserRemovesThatUsersEntriesOnly()
        {
            new Phone();
            User martin = Phone.AddUser("Martin", true, 1.79, new DateTime(1984, 10, 19));
            User anna = Phone.AddUser("Anna", false, 1.60, new DateTime(1962, 1, 19));
            DataAccess.CreateFitnessEntry(martin, new DateTime(2011, 1, 1), 80);
            DataAccess.CreateFitnessEntry(anna, new DateTime(2011, 1, 1), 60);

            DataAccess.DeleteUser(martin);

            // Exactly one entry must remain and it must be Anna's, so deleting a user also removes
            // that user's entries and no others.
            Assert.Equal("Anna", DataAccess.GetUser().Single().Name);
            using (DataContext context = new DataContext())
                Assert.Equal(anna.ID, context.FitnessEntry.Single().UserID);
        }

        [Fact]
        public void AnEntryOfTheSameDayIsReplacedOnlyWhenAsked()
        {
            new Phone();
            User martin = Phone.AddUser("Martin", true, 1.79, new DateTime(1984, 10, 19));
            DataAccess.CreateFitnessEntry(martin, new DateTime(2011, 5, 3, 8, 0, 0), 80);
            // The second call is on the same calendar day at another hour, and by default it
            // replaces the first entry, so only 81 remains.
            DataAccess.CreateFitnessEntry(martin, new DateTime(2011, 5, 3, 20, 0, 0), 81);
            Assert.Equal(81, DataAccess.FitnessEntryForUserForMonth(martin, 5, 2011).Single().Weight);

            // Passing false keeps the existing entry. The month then holds two entries, with the
            // midnight entry (82) before the 20:00 entry (81), which matches ordering by entry
            // time.
            DataAccess.CreateFitnessEntry(martin, new DateTime(2011, 5, 3), 82, false);
            Assert.Equal(new[] { 82d, 81d }, DataAccess.FitnessEntryForUserForMonth(martin, 5, 2011).Select(f => f.Weight));
        }

        [Fact]
        public void LastWeightIsTheLatestEntryOrZero()
        {
            new Phone();
            User martin = Phone.AddUser("Martin", true, 1.79, new DateTime(1984, 10, 19));
            // With no entries the last weight is 0 rather than an error.
            Assert.Equal(0, DataAccess.GetLastWeight(martin));
            DataAccess.CreateFitnessEntry(martin, new DateTime(2011, 6, 1), 79);
            // This entry is added after the June one but dated April, so 79 stays the answer:
            // "last" means latest by date, not latest added.
            DataAccess.CreateFitnessEntry(martin, new DateTime(2011, 4, 1), 81);
            Assert.Equal(79, DataAccess.GetLastWeight(martin));
        }

        [Fact]
        public void MonthAndYearQueriesLeaveOtherUsersMonthsAndYearsOut()
        {
            new Phone();
            User martin = Phone.AddUser("Martin", true, 1.79, new DateTime(1984, 10, 19));
            User anna = Phone.AddUser("Anna", false, 1.60, new DateTime(1962, 1, 19));
            DataAccess.CreateFitnessEntry(martin, new DateTime(2011, 5, 20), 80);
            DataAccess.CreateFitnessEntry(martin, new DateTime(2011, 5, 2), 81);
            DataAccess.CreateFitnessEntry(martin, new DateTime(2011, 6, 1), 82);
            // The 2010 May entry and Anna's May entry fall in the same month number, but the year
            // and the user must leave them out.
            DataAccess.CreateFitnessEntry(martin, new DateTime(2010, 5, 1), 83);
            DataAccess.CreateFitnessEntry(anna, new DateTime(2011, 5, 1), 60);

            // Day 2 (81) comes before day 20 (80) even though it was added later, so results are
            // ordered by date.
            Assert.Equal(new[] { 81d, 80d }, DataAccess.FitnessEntryForUserForMonth(martin, 5, 2011).Select(f => f.Weight));
            Assert.Equal(new[] { 81d, 80d, 82d }, DataAccess.FitnessEntryForUserForYear(martin, 2011).Select(f => f.Weight));
            // A month with no entries gives an empty sequence, not null.
            Assert.Empty(DataAccess.FitnessEntryForUserForMonth(martin, 7, 2011));
        }

        [Fact]
        public void TestDataReplacesAllUsersWithTwoOf648Entries()
        {
            new Phone();
            Phone.AddUser("Other", true, 1.79, new DateTime(1984, 10, 19));
            // The user "Other" added just before must vanish, so AddTestData replaces the existing
            // users rather than adding to them.
            TestData.AddTestData();

            Assert.Equal(new[] { "Martin", "Anna" }, DataAccess.GetUser().Select(u => u.Name));
            // For each test user, the 2010 and 2011 entries together must total 648.
            foreach (User user in DataAccess.GetUser())
                Assert.Equal(648, DataAccess.FitnessEntryForUserForYear(user, 2010).Count() + DataAccess.FitnessEntryForUserForYear(user, 2011).Count());
        }
    }
}
