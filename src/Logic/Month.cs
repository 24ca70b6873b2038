/*
 * Turns a month number into its localized name taken from the Language resources.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using My_Fitness_App.Languages;
using System.Runtime;

namespace My_Fitness_App.Logic
{
    public static class Month
    {
        /// <summary>
        /// Accepts 1 to 12; for example, 3 gives Language.Month3. Any other number, such as the -1
        /// that SelectMonthAndYear.CheckMonth returns when nothing is checked, yields an empty
        /// string instead of throwing.
        /// </summary>
        public static string MonthName(int month)
        {
            switch (month)
            {
                case 1:
                    return Language.Month1;
                case 2:
                    return Language.Month2;
                case 3:
                    return Language.Month3;
                case 4:
                    return Language.Month4;
                case 5:
                    return Language.Month5;
                case 6:
                    return Language.Month6;
                case 7:
                    return Language.Month7;
                case 8:
                    return Language.Month8;
                case 9:
                    return Language.Month9;
                case 10:
                    return Language.Month10;
                case 11:
                    return Language.Month11;
                case 12:
                    return Language.Month12;
                default:
                    return string.Empty;
            }
        }
    }
}
