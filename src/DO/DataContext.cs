/*
 * LINQ to SQL context over a database file in isolated storage, exposing the fitness entry and
 * user tables.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.ComponentModel.DataAnnotations;

namespace My_Fitness_App.DO
{
   public class DataContext : System.Data.Linq.DataContext
    {

        private const string ConnectionString = "isostore:/FitnessDB.sdf";
        /// <summary>
        /// Each new context creates the database if it does not exist yet, so callers can query it
        /// right away.
        /// </summary>
        public DataContext():base(ConnectionString)
        {
            if (!DatabaseExists())
                CreateDatabase();
        }

        public Table<FitnessEntry> FitnessEntry
        {
            get
            {
                return this.GetTable<FitnessEntry>();
            }
        }
        public Table<User> User
        {
            get
            {
                return this.GetTable<User>();
            }
        }

    }
}
