/*
 * Maps one measurement row for LINQ to SQL. Each column property raises PropertyChanging before
 * writing its field and PropertyChanged after it, and only when the value differs, so the
 * DataContext can track changes and bindings refresh. An entry records the user's age, size and
 * weight as they were when it was made, together with a UserID column. It also stores day, month
 * and year as separate integer columns alongside the full timestamp. Computed properties are not
 * columns: the optimal BMI bounds are derived from AgeAtEntry through Logic.BMI, and size and
 * weight are converted from stored meters and kilos into the units chosen in settings.
 */
using System.Data.Linq.Mapping;
using System;
using System.Data.Linq;
using System.ComponentModel;
using Microsoft.Phone.Data.Linq.Mapping;
using My_Fitness_App.Logic;

namespace My_Fitness_App.DO
{
    /// <summary>
    /// With no name given, the attribute maps the class to a table named after it.
    /// </summary>
    [Table]
    public class FitnessEntry : INotifyPropertyChanging, INotifyPropertyChanged
    {
        #region ID

        private int id;

        /// <summary>
        /// The database assigns the key on insert, so a new entry holds 0 until its insert is
        /// submitted and the generated value is read back into this property.
        /// </summary>
        [Column(IsPrimaryKey = true, IsDbGenerated = true)]
        public int ID
        {
            get
            {
                return this.id;
            }
            set
            {
                // Comparing before assigning means that writing the same value again neither marks
                // the entity as changed nor notifies bindings; every column setter below follows
                // this pattern.
                if (this.id != value)
                {
                    this.NotifyPropertyChanging("ID");
                    this.id = value;
                    this.NotifyPropertyChanged("ID");
                }
            }
        }

        #endregion ID

        #region BMI

        /// <summary>
        /// BMI is stored as it was given and is not recalculated from Weight or SizeAtEntry, so
        /// changing either of those leaves this value as it was.
        /// </summary>
        private double bmi;
        /// <summary>
        /// BMI (body-mass-index)
        /// </summary>
        [Column(CanBeNull = false)]
        public double BMI
        {
            get
            {
                return this.bmi;
            }
            set
            {
                if (this.bmi != value)
                {
                    this.NotifyPropertyChanging("BMI");
                    this.bmi = value;
                    this.NotifyPropertyChanged("BMI");
                }
            }
        }

        /// <summary>
        /// calcutates the upper BMI range for user's age at entry
        /// </summary>
        public double UpperOptimalBMI
        {
            get
            {
                // Example: an AgeAtEntry of 30 gives 25, and an AgeAtEntry of 70 gives 29.
                return Logic.BMI.UpperRange(this.AgeAtEntry);
            }
        }

        /// <summary>
        /// calcutates the lower BMI range for user's age at entry
        /// </summary>
        public double LowerOptimalBMI
        {
            get
            {
                // Example: an AgeAtEntry of 30 gives 20, and any age up to 24, including 0 for an
                // age never set, gives 19.
                return Logic.BMI.LowerRange(this.AgeAtEntry);
            }
        }

        #endregion BMI

        #region Datetime infos

        /// <summary>
        /// EntryDay, EntryMonth and EntryYear repeat parts of EntryDateTime, and nothing in this
        /// class keeps them in step, so the code that creates an entry must set all four to match.
        /// </summary>
        private int entryDay;
        /// <summary>
        /// day on which the entry was performed
        /// </summary>
        [Column(CanBeNull = false)]
        public int EntryDay
        {
            get
            {
                return this.entryDay;
            }
            set
            {
                if (this.entryDay != value)
                {
                    this.NotifyPropertyChanging("EntryDay");
                    this.entryDay = value;
                    this.NotifyPropertyChanged("EntryDay");
                }
            }
        }

        private int entryMonth;
        /// <summary>
        /// month in which the entry was performed
        /// </summary>
        [Column(CanBeNull = false)]
        public int EntryMonth
        {
            get
            {
                return this.entryMonth;
            }
            set
            {
                if (this.entryMonth != value)
                {
                    this.NotifyPropertyChanging("EntryMonth");
                    this.entryMonth = value;
                    this.NotifyPropertyChanged("EntryMonth");
                }
            }
        }

        private int entryYear;
        /// <summary>
        /// year in which the entry was performed
        /// </summary>
        [Column(CanBeNull = false)]
        public int EntryYear
        {
            get
            {
                return this.entryYear;
            }
            set
            {
                if (this.entryYear != value)
                {
                    this.NotifyPropertyChanging("EntryYear");
                    this.entryYear = value;
                    this.NotifyPropertyChanged("EntryYear");
                }
            }
        }

        private DateTime entryDateTime;
        /// <summary>
        /// date with time at which the entry was performed
        /// </summary>
        [Column(CanBeNull = false)]
        public DateTime EntryDateTime
        {
            get
            {
                return this.entryDateTime;
            }
            set
            {
                if (this.entryDateTime != value)
                {
                    this.NotifyPropertyChanging("EntryDateTime");
                    this.entryDateTime = value;
                    this.NotifyPropertyChanged("EntryDateTime");
                }
            }
        }

        #endregion Datetime infos

        #region user infos at time of entry

        /// <summary>
        /// The age is kept on each entry rather than read from the user, so the optimal range for
        /// an entry reflects the age at the time of the measurement.
        /// </summary>
        private int ageAtEntry;
        /// <summary>
        /// user's age at time of entry
        /// </summary>
        [Column(CanBeNull = false)]
        public int AgeAtEntry
        {
            get
            {
                return this.ageAtEntry;
            }
            set
            {
                if (this.ageAtEntry != value)
                {
                    this.NotifyPropertyChanging("AgeAtEntry");
                    this.ageAtEntry = value;
                    this.NotifyPropertyChanged("AgeAtEntry");
                }
            }
        }

        private double sizeAtEntry;
        /// <summary>
        /// user's size at time of entry
        /// </summary>
        [Column(CanBeNull = false)]
        public double SizeAtEntry
        {
            get
            {
                return this.sizeAtEntry;
            }
            set
            {
                if (this.sizeAtEntry != value)
                {
                    this.NotifyPropertyChanging("SizeAtEntry");
                    this.sizeAtEntry = value;
                    this.NotifyPropertyChanged("SizeAtEntry");
                }
            }
        }
        /// <summary>
        /// size in unit defined in settings
        /// </summary>
        public double SizeAtEntryInUserUnit
        {
            get
            {
                // The conversion reads the current size setting on every access. No change
                // notification is raised for this property, not even when SizeAtEntry changes, so
                // a bound view shows a new unit only after it reads the value again.
                return Units.Convert(this.SizeAtEntry, SizeUnit.Meter, SettingsManager.Instance.GetUnitForSize());
            }
        }

        private double weight;
        /// <summary>
        /// user's weight at the time of the entry
        /// </summary>
        [Column(CanBeNull = false)]
        public double Weight
        {
            get
            {
                return this.weight;
            }
            set
            {
                if (this.weight != value)
                {
                    this.NotifyPropertyChanging("Weight");
                    this.weight = value;
                    this.NotifyPropertyChanged("Weight");
                }
            }
        }
        /// <summary>
        /// weight in unit defined in settings
        /// </summary>
        public double WeightInUserUnit
        {
            get
            {
                // Like SizeAtEntryInUserUnit, this value is converted from kilos on every read and
                // raises no notification of its own.
                return Units.Convert(this.Weight, WeightUnit.Kilo, SettingsManager.Instance.GetUnitForWeight());
            }
        }


        private string information;
        /// <summary>
        /// additional information or comments for the entry
        /// </summary>
        [Column(CanBeNull = true)]
        public string Information
        {
            get
            {
                return this.information;
            }
            set
            {
                if (this.information != value)
                {
                    this.NotifyPropertyChanging("Information");
                    this.information = value;
                    this.NotifyPropertyChanged("Information");
                }
            }
        }

        private int userID;

        [Column(CanBeNull = false)]
        public int UserID
        {
            get
            {
                return this.userID;
            }
            set
            {
                if (this.userID != value)
                {
                    this.NotifyPropertyChanging("UserID");
                    this.userID = value;
                    this.NotifyPropertyChanged("UserID");
                }
            }
        }

        #endregion User infos at time of entry

        #region INotifyPropertyChanging Members
        public event PropertyChangingEventHandler PropertyChanging;
        /// <summary>
        /// The change tracker uses this event, raised before the field is overwritten, to capture
        /// the original value.
        /// </summary>
        protected void NotifyPropertyChanging(string propertyName)
        {
            // When nothing has subscribed, no event is raised.
            if (null != PropertyChanging)
            {
                PropertyChanging(this, new PropertyChangingEventArgs(propertyName));
            }
        }


        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// This event fires after the field holds the new value, so handlers and bindings read the
        /// updated value.
        /// </summary>
        protected void NotifyPropertyChanged(string propertyName)
        {
            if (null != PropertyChanged)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion
    }
}
