/*
 * Computes age in whole years by dividing the hours elapsed since birth by an average year length,
 * then truncating.
 */
using System;

using My_Fitness_App.DO;

namespace My_Fitness_App.Logic
{
    public class UserData
    {
        private const double HoursOfYear = 8765.82;

        public static int GetAge(User user)
        {
            return (int)((DateTime.Now - user.BirthDate).TotalHours / HoursOfYear);
        }

        public static int GetAge(DateTime birthDay)
        {
            return (int)((DateTime.Now - birthDay).TotalHours / HoursOfYear);
        }
    }
}
