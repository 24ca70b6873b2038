/*
 * Fills the database with sample data: it drops and recreates the database, adds two users and
 * gives each of them two years of random daily weights.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.ComponentModel.DataAnnotations;


namespace My_Fitness_App.DO
{
    public class TestData
    {
        public static void AddTestData()
        {
            using (DataContext context = new DataContext())
            {
                // Because the database is deleted first, any existing users and entries are lost
                // on every call.
                context.DeleteDatabase();
                context.CreateDatabase();
            }

            User testMan = DataAccess.CreateUser();
            testMan.Name = "Martin";
            testMan.Male = true;
            testMan.BirthDate = new DateTime(1984, 10, 19);
            testMan.Size = 1.79;
            DataAccess.AddUser(testMan);

            User testWoman = DataAccess.CreateUser();
            testWoman.Name = "Anna";
            testWoman.Male = false;
            testWoman.BirthDate = new DateTime(1962, 01, 19);
            testWoman.Size = 1.60;
            DataAccess.AddUser(testWoman);

            Random rand = new Random();

            // Weights follow a random walk in which each day moves up or down by 0.00 to 0.79 for
            // the first user, because Next's upper bound is exclusive; for example, Next(0, 80) =
            // 35 gives a step of 0.35.
            double weight = 80;
            // Days run from 1 to 27 so every month has a valid date, which gives 12 × 27 = 324
            // entries per year for each user.
            for (int i = 1; i <= 12; i++)
                for (int j = 1; j <= 27; j++)
                {
                    double change = rand.Next(0, 80) / 100d;
                    if (rand.Next(0, 2) == 1)
                        weight += change;
                    else
                        weight -= change;
                    DataAccess.CreateFitnessEntry(testMan,new DateTime(2011, i, j), weight, false);
            }
            // weight is not reset here, so this year's series continues from the value where the
            // previous loop ended.
            for (int i = 1; i <= 12; i++)
                for (int j = 1; j <= 27; j++)
                {
                    double change = rand.Next(0, 80) / 100d;
                    if (rand.Next(0, 2) == 1)
                        weight += change;
                    else
                        weight -= change;
                    DataAccess.CreateFitnessEntry(testMan,new DateTime(2010, i, j), weight, false);
            }

            // The second user starts from a lower weight and moves in smaller steps of 0.00 to
            // 0.49.
            weight = 60;
            for (int i = 1; i <= 12; i++)
                for (int j = 1; j <= 27; j++)
                {
                    double change = rand.Next(0, 50) / 100d;
                    if (rand.Next(0, 2) == 1)
                        weight += change;
                    else
                        weight -= change;
                    DataAccess.CreateFitnessEntry(testWoman, new DateTime(2011, i, j), weight, false);
            }
            for (int i = 1; i <= 12; i++)
                for (int j = 1; j <= 27; j++)
                {
                    double change = rand.Next(0, 50) / 100d;
                    if (rand.Next(0, 2) == 1)
                        weight += change;
                    else
                        weight -= change;
                    DataAccess.CreateFitnessEntry(testWoman, new DateTime(2010, i, j), weight, false);
            }
            

        }
    }
}
