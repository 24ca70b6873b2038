using System;
using System.Collections.Generic;
using System.Linq;
using My_Fitness_App.Logic;

namespace My_Fitness_App.DO
{
    /// <summary>
    /// Every call opens its own DataContext and closes it before returning, so the objects handed out
    /// are detached; changes to a user are written back through UpdateUser.
    /// </summary>
    public static class DataAccess
    {
        public static User CreateUser()
        {
            return new User();
        }

        /// <summary>
        /// Stores the user; the ID given by the database is on the object afterwards.
        /// </summary>
        public static void AddUser(User user)
        {
            using (DataContext context = new DataContext())
            {
                context.User.InsertOnSubmit(user);
                context.SubmitChanges();
            }
        }

        public static int CountUser()
        {
            using (DataContext context = new DataContext())
            {
                return context.User.Count();
            }
        }

        public static IEnumerable<User> GetUser()
        {
            using (DataContext context = new DataContext())
            {
                return context.User.ToList();
            }
        }

        /// <summary>
        /// Null when no user has that ID.
        /// </summary>
        public static User GetUser(int id)
        {
            using (DataContext context = new DataContext())
            {
                return context.User.FirstOrDefault(u => u.ID == id);
            }
        }

        public static void UpdateUser(User user)
        {
            using (DataContext context = new DataContext())
            {
                User stored = context.User.First(u => u.ID == user.ID);
                stored.Name = user.Name;
                stored.Male = user.Male;
                stored.BirthDate = user.BirthDate;
                stored.Size = user.Size;
                context.SubmitChanges();
            }
        }

        /// <summary>
        /// Deletes the user together with all of the user's weight entries.
        /// </summary>
        public static void DeleteUser(User user)
        {
            using (DataContext context = new DataContext())
            {
                context.FitnessEntry.DeleteAllOnSubmit(context.FitnessEntry.Where(f => f.UserID == user.ID));
                context.User.DeleteAllOnSubmit(context.User.Where(u => u.ID == user.ID));
                context.SubmitChanges();
            }
        }

        public static void CreateFitnessEntry(User user, DateTime date, double weight)
        {
            CreateFitnessEntry(user, date, weight, true);
        }

        /// <summary>
        /// Weight in kilograms. With replaceEntryOfDay an entry the user already has on that day is
        /// replaced by the new one.
        /// </summary>
        public static void CreateFitnessEntry(User user, DateTime date, double weight, bool replaceEntryOfDay)
        {
            using (DataContext context = new DataContext())
            {
                if (replaceEntryOfDay)
                {
                    context.FitnessEntry.DeleteAllOnSubmit(context.FitnessEntry.Where(f => f.UserID == user.ID && f.EntryDay == date.Day && f.EntryMonth == date.Month && f.EntryYear == date.Year));
                }

                FitnessEntry entry = new FitnessEntry();
                entry.UserID = user.ID;
                entry.Weight = weight;
                entry.EntryDateTime = date;
                entry.EntryDay = date.Day;
                entry.EntryMonth = date.Month;
                entry.EntryYear = date.Year;
                entry.AgeAtEntry = UserData.GetAge(user);
                entry.SizeAtEntry = user.Size;
                entry.BMI = BMI.CalculateBMI(user.Size, weight);
                context.FitnessEntry.InsertOnSubmit(entry);
                context.SubmitChanges();
            }
        }

        /// <summary>
        /// The weight of the user's latest entry, 0 when there is none.
        /// </summary>
        public static double GetLastWeight(User user)
        {
            using (DataContext context = new DataContext())
            {
                FitnessEntry last = context.FitnessEntry.Where(f => f.UserID == user.ID).OrderByDescending(f => f.EntryDateTime).FirstOrDefault();
                return last == null ? 0 : last.Weight;
            }
        }

        public static IEnumerable<FitnessEntry> FitnessEntryForUserForMonth(User user, int month, int year)
        {
            using (DataContext context = new DataContext())
            {
                return context.FitnessEntry.Where(f => f.UserID == user.ID && f.EntryMonth == month && f.EntryYear == year).OrderBy(f => f.EntryDateTime).ToList();
            }
        }

        public static IEnumerable<FitnessEntry> FitnessEntryForUserForYear(User user, int year)
        {
            using (DataContext context = new DataContext())
            {
                return context.FitnessEntry.Where(f => f.UserID == user.ID && f.EntryYear == year).OrderBy(f => f.EntryDateTime).ToList();
            }
        }
    }
}
