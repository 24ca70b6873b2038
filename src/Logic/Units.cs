/*
 * Converts weights between kilos and pounds and sizes between meters and feet, and gives the
 * localized label for each unit. Converted values are rounded to two decimals, e.g. 70 kg gives
 * 154.32 lb and 154.32 lb gives back 70.00 kg; equal units return the value unrounded.
 */
using My_Fitness_App.Languages;
using System;

namespace My_Fitness_App.Logic
{
    public static class Units
    {
        public static double Convert(double value, WeightUnit originUnit, WeightUnit targetUnit)
        {
            if (originUnit == targetUnit)
                return value;
            else
            {
                if (originUnit == WeightUnit.Kilo && targetUnit == WeightUnit.Pound)
                    return Math.Round(value * 2.204622622, 2);
                else
                    if (originUnit == WeightUnit.Pound && targetUnit == WeightUnit.Kilo)
                        return Math.Round(value * 0.45359237, 2);
            }
            // Reached only for a pair of units with no factor; the value comes back unchanged.
            return value;
        }

        public static double Convert(double value, SizeUnit originUnit, SizeUnit targetUnit)
        {
            if (originUnit == targetUnit)
                return value;
            else
            {
                // For example 1.80 m times 3.2808399 is 5.9055..., rounded to 5.91 ft.
                if (originUnit == SizeUnit.Meter && targetUnit == SizeUnit.Feet)
                    return Math.Round(value * 3.2808399, 2);
                else
                    if (originUnit == SizeUnit.Feet && targetUnit == SizeUnit.Meter)
                        return Math.Round(value * 0.3048, 2);
            }
            return value;
        }

        public static string TextForUnit(SizeUnit unit)
        {
            switch (unit)
            {
                case SizeUnit.Meter:
                    return Language.UnitSizeM;
                case SizeUnit.Feet:
                    return Language.UnitSizeFeet;
            }
            // An unknown unit gets an empty label instead of an exception.
            return string.Empty;
        }

        public static string TextForUnit(WeightUnit unit)
        {
            switch (unit)
            {
                case WeightUnit.Kilo:
                    return Language.UnitWeightKG;
                case WeightUnit.Pound:
                    return Language.UnitWeightPound;
            }
            return string.Empty;
        }
    }
}
