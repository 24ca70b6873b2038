/*
 * LINQ to SQL entity for a user row with ID, sex, name, birth date and size, all mapped as columns
 * and the ID generated by the database. Each setter compares with the stored value and, only on a
 * real change, raises PropertyChanging before writing the field and PropertyChanged after it, so
 * change tracking and bindings see both the old and the new state; assigning an equal value raises
 * nothing.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.ComponentModel;

namespace My_Fitness_App.DO
{
    [Table]
    public class User : INotifyPropertyChanging, INotifyPropertyChanged
    {
        private int id;
        /// <summary>
        /// Filled in by the database on insert; IsDbGenerated keeps LINQ to SQL from sending a
        /// value for it.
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
                if ((this.id != value))
                {
                    this.NotifyPropertyChanging("ID");
                    this.id = value;
                    this.NotifyPropertyChanged("ID");
                }
            }
        }

        private bool male;
        [Column(CanBeNull = false)]
        public bool Male
        {
            get
            {
                return this.male;
            }
            set
            {
                if (this.male != value)
                {
                    this.NotifyPropertyChanging("Male");
                    this.male = value;
                    this.NotifyPropertyChanged("Male");
                }
            }
        }

        private string name;
        [Column(CanBeNull = false)]
        public string Name
        {
            get
            {
                return this.name;
            }
            set
            {
                // String != compares contents, so setting an equal name raises no events.
                if (this.name != value)
                {
                    this.NotifyPropertyChanging("Name");
                    this.name = value;
                    this.NotifyPropertyChanged("Name");
                }
            }
        }

        private System.DateTime birthDate;
        [Column(CanBeNull = false)]
        public System.DateTime BirthDate
        {
            get
            {
                return this.birthDate;
            }
            set
            {
                if ((this.birthDate != value))
                {
                    this.NotifyPropertyChanging("BirthDate");
                    this.birthDate = value;
                    this.NotifyPropertyChanged("BirthDate");
                }
            }
        }

        /// <summary>
        /// Passed to BMI.CalculateBMI together with the weight in kilos.
        /// </summary>
        private double size;
        [Column(CanBeNull = false)]
        public double Size
        {
            get
            {
                return this.size;
            }
            set
            {
                if (this.size != value)
                {
                    this.NotifyPropertyChanging("Size");
                    this.size = value;
                    this.NotifyPropertyChanged("Size");
                }
            }
        }

        public event PropertyChangingEventHandler PropertyChanging;

        protected void NotifyPropertyChanging(string propertyName)
        {
            // The event is null when nobody has subscribed; invoking it without this check would
            // throw.
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, new PropertyChangingEventArgs(propertyName));
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void NotifyPropertyChanged(string propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
