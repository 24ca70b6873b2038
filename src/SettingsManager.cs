/*
 * Typed wrapper around the library settings store for the size unit, the weight unit and the last
 * user's ID, reached through one lazily created instance. Each getter passes a default that is
 * returned when nothing is stored yet: Meter, Kilo, and -1 for the user ID.
 */
using My_Fitness_App.Logic;

namespace My_Fitness_App
{
    using System.IO.IsolatedStorage;

    public class SettingsManager : SRMO.Library.SettingsManager
    {
        private const string UnitForSizeKey = "UnitForSize";
        
        private const string UnitForWeightKey = "UnitForWeight";
        
        private const string UserId = "UserID";
        
        private static SettingsManager instance;

        public static SettingsManager Instance
        {
            get
            {
                if (instance == null)
                    instance = new SettingsManager();
                return instance;
            }
        }

        private SettingsManager()
        {
        }

        public SizeUnit GetUnitForSize()
        {
            return this.TryGetValue<SizeUnit>(UnitForSizeKey, SizeUnit.Meter);
        }

        public void SetUnitForSize(SizeUnit unit)
        {
            // The enum is saved under the same key GetUnitForSize reads it back from.
            this.SaveValue(UnitForSizeKey, unit);
        }

        public WeightUnit GetUnitForWeight()
        {
            return this.TryGetValue<WeightUnit>(UnitForWeightKey, WeightUnit.Kilo);
        }

        public void SetUnitForWeight(WeightUnit unit)
        {
            this.SaveValue(UnitForWeightKey, unit);
        }

        public int GetLastUserId()
        {
            // Returns -1 until SetLasterUserId has stored an ID.
            return TryGetValue<int>(UserId, -1);
        }

        public void SetLasterUserId(int userId)
        {
            this.SaveValue<int>(UserId, userId);
        }
    }
}
