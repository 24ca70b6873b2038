/*
 * Checks the statistics page's four charts: weight and BMI for one month, and weight and BMI for
 * one year. Each chart has its own period picker. The dates are built around today's date, so the
 * data always falls in the current month, another month of this year and last year. The tests
 * check that changing one chart's period leaves the other charts alone.
 */
using System;
using My_Fitness_App.DO;
using Xunit;

namespace My_Fitness_App.Tests
{
    public class StatisticsTests
    {
        /// <summary>
        /// These are read once, when the class is loaded, so every test uses the same current year
        /// and month.
        /// </summary>
        private static readonly int Year = DateTime.Now.Year;
        private static readonly int Month = DateTime.Now.Month;
        /// <summary>
        /// This is January unless it is January now, in which case it is February, so it always
        /// differs from Month but stays in the same year.
        /// </summary>
        private static readonly int OtherMonth = Month == 1 ? 2 : 1;

        /// <summary>
        /// Martin (1.79 m) with entries in this month, another month of this year and last year; Anna
        /// with one entry this month.
        /// </summary>
        private static Phone StartOnStatistics(out string screen)
        {
            Phone phone = new Phone();
            User martin = Phone.AddUser("Martin", true, 1.79, DateTime.Now.AddYears(-30));
            User anna = Phone.AddUser("Anna", false, 1.60, DateTime.Now.AddYears(-50));
            DataAccess.CreateFitnessEntry(martin, new DateTime(Year, Month, 1), 80);
            DataAccess.CreateFitnessEntry(martin, new DateTime(Year, OtherMonth, 5), 82);
            DataAccess.CreateFitnessEntry(martin, new DateTime(Year - 1, 7, 9), 90);
            DataAccess.CreateFitnessEntry(anna, new DateTime(Year, Month, 1), 60);
            // Setting Martin as the last user makes the statistics page open on him and not on
            // Anna.
            SettingsManager.Instance.SetLasterUserId(martin.ID);
            phone.Start();
            screen = phone.Do("tap statistics");
            return phone;
        }

        private static string Date(int year, int month, int day)
        {
            // This matches the yyyy-MM-dd form the year charts print their points in.
            return new DateTime(year, month, day).ToString("yyyy-MM-dd");
        }

        [Fact]
        public void ChartsHoldTheUsersEntriesOfThisMonthAndYear()
        {
            string screen;
            StartOnStatistics(out screen);
            // Only Martin's entry for day 1 of this month shows. Anna's entry on the same day is
            // left out.
            Assert.Contains("chart1: chart of WeightInUserUnit by EntryDay: 1 -> 80\n", screen.Replace("\r", ""));
            // Worked value: 80 / 3.2041 ≈ 24.97, drawn next to the optimal band limits 25 and 20.
            Assert.Contains("chart2: chart of BMI, UpperOptimalBMI, LowerOptimalBMI by EntryDay: 1 -> 24.97, 25, 20\n", screen.Replace("\r", ""));
            Assert.Contains("monthInfoBMI: \"Tipp: Durch auswählen lassen sich einzelne Punkte anzeigen\"", screen);
            // The year chart orders its points by date, so the expected order depends on whether
            // this month comes before OtherMonth.
            string[] yearPoints = Month < OtherMonth
                ? new[] { Date(Year, Month, 1) + " -> 80", Date(Year, OtherMonth, 5) + " -> 82" }
                : new[] { Date(Year, OtherMonth, 5) + " -> 82", Date(Year, Month, 1) + " -> 80" };
            Assert.Contains("chart3: chart of WeightInUserUnit by EntryDateTime: " + string.Join("; ", yearPoints) + "\n", screen.Replace("\r", ""));
            Assert.Contains("chart4: chart of BMI, UpperOptimalBMI, LowerOptimalBMI by EntryDateTime: " + (Month < OtherMonth ? Date(Year, Month, 1) : Date(Year, OtherMonth, 5)), screen);
        }

        [Fact]
        public void APeriodChosenInThePickerReachesItsChartOnly()
        {
            string screen;
            Phone phone = StartOnStatistics(out screen);
            // The month picker opens on the current month.
            Assert.Contains("month" + Month + ": (x)", phone.Do("tap btnChooseMonth"));
            // Choosing July and one year back moves only chart1, to last year's July 9 entry.
            // chart2 still shows this month.
            screen = phone.Do("tap month7", "tap -", "ok");
            Assert.Contains("chart1: chart of WeightInUserUnit by EntryDay: 9 -> 90", screen);
            Assert.Contains("chart2: chart of BMI, UpperOptimalBMI, LowerOptimalBMI by EntryDay: 1 -> 24.97", screen);

            // Reopening the picker shows the year chosen last time, not the current year.
            Assert.Contains("year: \"" + (Year - 1) + "\"", phone.Do("tap btnChooseMonth"));
            // Cancel keeps the July selection.
            Assert.Contains("chart1: chart of WeightInUserUnit by EntryDay: 9 -> 90", phone.Do("tap month8", "cancel"));
            // Confirming August of last year gives an empty chart, since there are no entries
            // then.
            Assert.Contains("chart1: chart of WeightInUserUnit by EntryDay: no points", phone.Do("tap btnChooseMonth", "tap month8", "ok"));

            screen = phone.Do("tap btnChooseMonthForBmi", "tap month" + OtherMonth, "ok");
            // Worked value: 82 / 3.2041 ≈ 25.59, on day 5 of OtherMonth.
            Assert.Contains("chart2: chart of BMI, UpperOptimalBMI, LowerOptimalBMI by EntryDay: 5 -> 25.59", screen);

            // The year picker hides its month buttons.
            Assert.Contains("month1: ( ) 1 (hidden)", phone.Do("tap btnChooseYear"));
            screen = phone.Do("tap -", "ok");
            // One year back leaves only last year's 90 in chart3, while chart4 keeps this year.
            Assert.Contains("chart3: chart of WeightInUserUnit by EntryDateTime: " + Date(Year - 1, 7, 9) + " -> 90\n", screen.Replace("\r", ""));
            Assert.Contains("chart4: chart of BMI, UpperOptimalBMI, LowerOptimalBMI by EntryDateTime: " + (Month < OtherMonth ? Date(Year, Month, 1) : Date(Year, OtherMonth, 5)), screen);

            // The BMI year picker starts from the current year, not from chart3's year, so "+"
            // moves it to next year, where there are no points.
            screen = phone.Do("tap btnChooseYearBMI", "tap +", "ok");
            Assert.Contains("chart4: chart of BMI, UpperOptimalBMI, LowerOptimalBMI by EntryDateTime: no points", screen);
            Assert.Contains("yearForYearStatisticsBMI: \"" + (Year + 1) + "\"", screen);
        }
    }
}
