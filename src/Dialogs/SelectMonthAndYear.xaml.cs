/*
 * Dialog content for choosing a month and a year, or only a year, using twelve month toggles and a
 * year text with buttons that step it. The constructors decide the initial selection, with -1
 * meaning the current date. CheckMonth and CheckYear read and write the controls directly, so the
 * controls hold the only state.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using My_Fitness_App.Languages;
using SRMO.Library;

namespace My_Fitness_App.Dialogs
{
    public partial class SelectMonthAndYear : UserControl
    {
        public SelectMonthAndYear()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shared by the public constructors; when init is true, the current month and year are
        /// preselected.
        /// </summary>
        private SelectMonthAndYear(bool init)
            : this()
        {
            if (init)
            {
                CheckYear = DateTime.Now.Year;
                CheckMonth = DateTime.Now.Month;
            }
        }
        /// <summary>
        /// Passing -1 for both selects the current month and year through the private constructor,
        /// and two real values are applied here. If only one of them is -1, nothing is preselected.
        /// </summary>
        public SelectMonthAndYear(int month, int year)
            : this(month == -1 && year == -1)
        {
            if (month != -1 && year != -1)
            {
                this.CheckMonth = month;
                this.CheckYear = year;
            }
        }
        /// <summary>
        /// Year-only mode, where -1 means the current year. The month area is collapsed and the
        /// year selector spans both columns.
        /// </summary>
        public SelectMonthAndYear(int year)
            : this(false)
        {
            if (year == -1)
            {
                this.CheckYear = DateTime.Now.Year;
            }
            else
            {
                this.CheckYear = year;
            }

            this.LayoutRoot.Visibility = System.Windows.Visibility.Collapsed;
            Grid.SetColumn(this.yearSelect, 0);
            Grid.SetColumnSpan(this.yearSelect, 2);
        }
        /// <summary>
        /// Returns the first checked month toggle, checking in order from 1 to 12, and returns -1
        /// when none is checked.
        /// </summary>
        public int CheckMonth
        {
            get
            {
                if (Extensions.Bool(this.month1.IsChecked))
                    return 1;

                if (Extensions.Bool(this.month2.IsChecked))
                    return 2;

                if (Extensions.Bool(this.month3.IsChecked))
                    return 3;


                if (Extensions.Bool(this.month4.IsChecked))
                    return 4;

                if (Extensions.Bool(this.month5.IsChecked))
                    return 5;

                if (Extensions.Bool(this.month6.IsChecked))
                    return 6;

                if (Extensions.Bool(this.month7.IsChecked))
                    return 7;

                if (Extensions.Bool(this.month8.IsChecked))
                    return 8;

                if (Extensions.Bool(this.month9.IsChecked))
                    return 9;

                if (Extensions.Bool(this.month10.IsChecked))
                    return 10;

                if (Extensions.Bool(this.month11.IsChecked))
                    return 11;

                if (Extensions.Bool(this.month12.IsChecked))
                    return 12;
                return -1;
            }
            // Only checks the matching toggle and never unchecks the others; values outside 1 to
            // 12 change nothing.
            set
            {
                if (value == 1)
                    this.month1.IsChecked = true;

                if (value == 2)
                    this.month2.IsChecked = true;

                if (value == 3)
                    this.month3.IsChecked = true;


                if (value == 4)
                    this.month4.IsChecked = true;

                if (value == 5)
                    this.month5.IsChecked = true;

                if (value == 6)
                    this.month6.IsChecked = true;

                if (value == 7)
                    this.month7.IsChecked = true;

                if (value == 8)
                    this.month8.IsChecked = true;

                if (value == 9)
                    this.month9.IsChecked = true;

                if (value == 10)
                    this.month10.IsChecked = true;

                if (value == 11)
                    this.month11.IsChecked = true;

                if (value == 12)
                    this.month12.IsChecked = true;

            }
        }
        /// <summary>
        /// Backed by the year text itself, so the getter parses whatever is shown.
        /// </summary>
        public int CheckYear
        {
            set
            {
                this.year.Text = value.ToString();
            }
            get
            {
                return int.Parse(this.year.Text);
            }
        }

        /// <summary>
        /// Increments through the property, which parses the text and writes the new value back.
        /// </summary>
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            this.CheckYear++;
        }

        /// <summary>
        /// Decrements in the same way, through a parse and a write back.
        /// </summary>
        private void Button_Click_1(object sender, RoutedEventArgs e)
        {
            this.CheckYear--;
        }

    }
}
