/*
 * Panorama of four charts for the current user: a month and a year chart for weight, and a month
 * and a year chart for BMI, each filled from DataAccess for State.Instance.LastUser. The
 * constructor loads all four for today's month and year between ProgressHelper.Show and Hide. Each
 * chart has a button that opens a MessagePrompt with a SelectMonthAndYear body seeded from that
 * chart's last period, and its Completed handler reloads only that chart on OK. The period fields
 * start at -1 and are updated by the load methods. OnNavigatedTo leaves the page when no user is
 * set.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Collections.ObjectModel;
using Microsoft.Phone.Shell;
using System.Collections.Generic;
using My_Fitness_App.DO;
using My_Fitness_App.Logic;
using My_Fitness_App.Dialogs;
using AmCharts.Windows.QuickCharts;
using Microsoft.Phone.Controls;
using Microsoft.Advertising.Mobile.UI;
using Coding4Fun.Phone.Controls;

namespace My_Fitness_App {
    public partial class Statistics : PhoneApplicationPage {
   /// <summary>
   /// Kept only for chart1; chart2 gets its own fresh collection from the same month query.
   /// </summary>
   private ObservableCollection<FitnessEntry> monthDate;
   /// <summary>
   /// Stays -1 until a month is loaded, and is passed back to the next month prompt.
   /// </summary>
   private int lastMonth = -1;
   private int lastYear = -1;
   private int lastMonthBMI = -1;
   private int lastYearBMI = -1;
   /// <summary>
   /// Year last requested for chart3; unlike the month fields, it is set even when no user is
   /// loaded.
   /// </summary>
   private int lastYearSel = -1;
   private int lastYearSelBMI = -1;

        /// <summary>
        /// Runs before OnNavigatedTo, so with no user each Load method skips its chart on its own
        /// null check.
        /// </summary>
        public Statistics() {
            InitializeComponent();

            // remove ad control
            adControl.IsEnabled = false;
            adControl.Visibility = Visibility.Collapsed;

            // set correct size for popup
            panorama.SetValue(Grid.RowSpanProperty, 2);

            // show progress bar
            ProgressHelper.Show();

            // load data for current month
            LoadDataForMonth(DateTime.Now.Month, DateTime.Now.Year);

            // load data for mont for bmi
            LoadDataForMonthBMI(DateTime.Now.Month, DateTime.Now.Year);

            // load year info
            LoadYearWeight(DateTime.Now.Year);

            // load year bmi info
            LoadYearBMI(DateTime.Now.Year);

            // hide progress
            ProgressHelper.Hide();
        }

        /// <summary>
        /// Without a user, leaves by going back when there is history, otherwise to MainPage;
        /// base.OnNavigatedTo still runs in both cases.
        /// </summary>
        protected override void OnNavigatedTo(System.Windows.Navigation.NavigationEventArgs e) {
            // check anyway if there occour some problems...
            if (State.Instance.LastUser == null) {
                // user statistic call but user was null
                if (NavigationService.CanGoBack) {
                    NavigationService.GoBack();
                } else {
                    NavigationService.Navigate(new Uri("/MainPage.xaml", UriKind.Relative));
                }
            }

            base.OnNavigatedTo(e);
        }

        protected override void OnNavigatedFrom(System.Windows.Navigation.NavigationEventArgs e) {
            base.OnNavigatedFrom(e);
        }

        // load user data for selected month
        private void LoadDataForMonth(int month, int year) {
            // Without a user nothing changes, not even lastMonth and lastYear.
            if (State.Instance.LastUser != null) {
                // remember
                lastMonth = month;
                lastYear = year;

                // set label
                monthName.Text = Logic.Month.MonthName(month);
                yearName.Text = year.ToString();

                // set data for month chart
                monthInfo.Text = String.Format(Languages.Language.MonthDiagramInfo, Logic.Units.TextForUnit(SettingsManager.Instance.GetUnitForWeight()));

                // The collection is rebuilt on each load, so chart1 shows only the newly chosen
                // month.
                IEnumerable<FitnessEntry> t = DataAccess.FitnessEntryForUserForMonth(State.Instance.LastUser, month, year);
                monthDate = new ObservableCollection<FitnessEntry>(t);
                chart1.DataSource = monthDate;
            }
        }

        // choose month
        private void btnChooseMonth_Click(object sender, RoutedEventArgs e) {
            // Seeded with the month the chart currently shows, or -1 for both if none was loaded.
            var mb = new MessagePrompt {
                Body = new SelectMonthAndYear(lastMonth, lastYear),
                IsCancelVisible = true
            };
            mb.Completed += new EventHandler<PopUpEventArgs<string, PopUpResult>>(mb_Completed);
            mb.Show();
        }

        /// <summary>
        /// Cancel leaves chart1 as it is; OK reloads it for the chosen month and year and stores
        /// them for the next prompt.
        /// </summary>
        void mb_Completed(object sender, PopUpEventArgs<string, PopUpResult> e) {
            if (e.PopUpResult == PopUpResult.Ok) {
                // sender is the prompt from btnChooseMonth_Click, and its body holds the chosen
                // CheckMonth and CheckYear.
                SelectMonthAndYear month = (sender as MessagePrompt).Body as SelectMonthAndYear;

                ProgressHelper.Show();
                LoadDataForMonth(month.CheckMonth, month.CheckYear);
                ProgressHelper.Hide();
            }
        }

        // choose month
        private void btnChooseMonthForBmi_Click(object sender, RoutedEventArgs e) {
            var mb = new MessagePrompt {
                Body = new SelectMonthAndYear(lastMonthBMI, lastYearBMI),
                IsCancelVisible = true
            };
            // A separate handler and separate fields keep the BMI month choice independent of the
            // weight month chart.
            mb.Completed += new EventHandler<PopUpEventArgs<string, PopUpResult>>(mb_Completed2);
            mb.Show();
        }

        void mb_Completed2(object sender, PopUpEventArgs<string, PopUpResult> e) {
            if (e.PopUpResult == PopUpResult.Ok) {
                SelectMonthAndYear month = (sender as MessagePrompt).Body as SelectMonthAndYear;

                ProgressHelper.Show();
                LoadDataForMonthBMI(month.CheckMonth, month.CheckYear);
                ProgressHelper.Hide();
            }
        }

        /// <summary>
        /// Same query as LoadDataForMonth, but the period goes into the BMI fields and the caption
        /// has no unit.
        /// </summary>
        private void LoadDataForMonthBMI(int month, int year) {
            if (State.Instance.LastUser != null) {
                // remember
                lastMonthBMI = month;
                lastYearBMI = year;

                monthInfoBMI.Text = Languages.Language.MonthDiagramInfoBMI;

                // set name
                monthNameBmi.Text = Logic.Month.MonthName(month);
                yearNameBmi.Text = year.ToString();

                // set data for month chart
                IEnumerable<FitnessEntry> t = DataAccess.FitnessEntryForUserForMonth(State.Instance.LastUser, month, year);
                chart2.DataSource = new ObservableCollection<FitnessEntry>(t);
            }
        }

        // choose year
        private void btnChooseYear_Click(object sender, RoutedEventArgs e) {
            // Uses the year-only SelectMonthAndYear constructor; only CheckYear is read back in
            // mp_Completed.
            var mp = new MessagePrompt {
                Body = new SelectMonthAndYear(lastYearSel),
                IsCancelVisible = true
            };
            mp.Completed += new EventHandler<PopUpEventArgs<string, PopUpResult>>(mp_Completed);
            mp.Show();
        }

        /// <summary>
        /// Reloads only chart3; the BMI year chart has its own handler, mp_Completed2.
        /// </summary>
        void mp_Completed(object sender, PopUpEventArgs<string, PopUpResult> e) {
            if (e.PopUpResult == PopUpResult.Ok) {
                ProgressHelper.Show();
                LoadYearWeight(((sender as MessagePrompt).Body as SelectMonthAndYear).CheckYear);
                ProgressHelper.Hide();
            }
        }

        // load year weight data
        private void LoadYearWeight(int year) {
            // Stored before the user check, so the next prompt opens with this year even if
            // nothing was loaded.
            lastYearSel = year;

            if (State.Instance.LastUser != null) {
                yearInfo.Text = String.Format(Languages.Language.YearDiagramInfo, Logic.Units.TextForUnit(SettingsManager.Instance.GetUnitForWeight()));

                // set data for year chart
                this.yearForYearStatistics.Text = year.ToString();
                // The year query result is bound directly, without the ObservableCollection
                // wrapping used by the month charts.
                this.chart3.DataSource = DataAccess.FitnessEntryForUserForYear(State.Instance.LastUser, year);
            }
        }

        // choose year
        private void btnChooseYearBMI_Click(object sender, RoutedEventArgs e) {
            var mp = new MessagePrompt {
                Body = new SelectMonthAndYear(lastYearSelBMI),
                IsCancelVisible = true
            };
            // Separate handler so choosing a BMI year never reloads chart3.
            mp.Completed += new EventHandler<PopUpEventArgs<string, PopUpResult>>(mp_Completed2);
            mp.Show();
        }

        void mp_Completed2(object sender, PopUpEventArgs<string, PopUpResult> e) {
            if (e.PopUpResult == PopUpResult.Ok) {
                ProgressHelper.Show();
                LoadYearBMI(((sender as MessagePrompt).Body as SelectMonthAndYear).CheckYear);
                ProgressHelper.Hide();
            }
        }

        // load year bmi data
        private void LoadYearBMI(int year) {
            // Set before the user check, like lastYearSel, so the BMI year prompt remembers the
            // request.
            lastYearSelBMI = year;

            if (State.Instance.LastUser != null) {
                yearInfoBMI.Text = Languages.Language.YearDiagramInfoBMI;

                // set data for year chart
                this.yearForYearStatisticsBMI.Text = year.ToString();
                // Same year query as chart3; only the caption and target chart differ.
                this.chart4.DataSource = DataAccess.FitnessEntryForUserForYear(State.Instance.LastUser, year);
            }
        }
    }
}
