/*
 * Computes body-mass index from size and weight, then maps a value to one of five classes using
 * different thresholds for men and women. Each class has a localized label from Language and a
 * display brush. Optimal lower and upper bounds come from fixed age bands. All members are static,
 * and the five class brushes are shared instances created once.
 */
using My_Fitness_App.Languages;
using System.Windows.Media;

namespace My_Fitness_App.Logic
{
    public class BMI
    {
        public enum BMIClassification
        {
            /// <summary>
            /// The members run from lowest to highest BMI.
            /// </summary>
            Underweight, NormalWeight, Overweight, Obesity, MassiveObesity
        }

        public static double CalculateBMI(double size, double weight)
        {
            // Size is expected in meters and weight in kilos. Example: a size of 1.80 and a weight
            // of 75 give 75 / 3.24 = 23.148..., which rounds to 23.15. As this is double division,
            // a size of 0 gives infinity, or NaN when the weight is also 0.
            return System.Math.Round(weight / System.Math.Pow(size, 2), 2);
        }

        public static double CalculateBMI(double size, SizeUnit sizeUnit, double weight, WeightUnit weightUnit)
        {
            // Both inputs are converted to meters and kilos first, so the formula above receives
            // the units it assumes.
            return CalculateBMI(Units.Convert(size, sizeUnit, SizeUnit.Meter),
                                Units.Convert(weight, weightUnit, WeightUnit.Kilo));
        }

        /// <summary>
        /// According to http://de.wikipedia.org/wiki/Body_Mass_Index#cite_note-14
        /// </summary>
        /// <param name="age">as int</param>
        /// <returns>lower BMI range</returns>
        public static double LowerRange(int age)
        {
            //24 - 34: 20
            //34 - 44: 21
            //44 - 54: 22
            //54 - 64: 23
            //64+: 24

            if (age <= 24) { return 19; } else if (age <= 34) { return 20; } else if (age <= 44) { return 21; } else if (age <= 54) { return 22; } else if (age <= 64) { return 23; } else { return 24; }
        }

        /// <summary>
        /// According to http://de.wikipedia.org/wiki/Body_Mass_Index#cite_note-14
        /// </summary>
        /// <param name="age">as int</param>
        /// <returns>upper BMI range</returns>
        public static double UpperRange(int age)
        {
            //24 - 34: 25
            //34 - 44: 26
            //44 - 54: 27
            //54 - 64: 28
            //64+: 29


            if (age <= 24) { return 24; } else if (age <= 34) { return 25; } else if (age <= 44) { return 26; } else if (age <= 54) { return 27; } else if (age <= 64) { return 28; } else { return 29; }
        }

        /// <summary>
        /// Thresholds are checked in rising order and the first match wins. Example: 24.5 is
        /// NormalWeight for a man, since it is at most 25, but Overweight for a woman, since it is
        /// above 24. Exactly 20 is NormalWeight for a man. NaN fails every comparison and falls
        /// through to MassiveObesity.
        /// </summary>
        public static BMIClassification Classification(double bmi, bool male)
        {
            if (male)
            {
                if (bmi < 20)
                {
                    return BMIClassification.Underweight;
                }
                if (bmi <= 25)
                {
                    return BMIClassification.NormalWeight;
                }
                if (bmi <= 30)
                {
                    return BMIClassification.Overweight;
                }
                if (bmi <= 40)
                {
                    return BMIClassification.Obesity;
                }
                return BMIClassification.MassiveObesity;
            }
            else
            {
                if (bmi < 19)
                {
                    return BMIClassification.Underweight;
                }
                if (bmi <= 24)
                {
                    return BMIClassification.NormalWeight;
                }
                if (bmi <= 30)
                {
                    return BMIClassification.Overweight;
                }
                if (bmi <= 40)
                {
                    return BMIClassification.Obesity;
                }
                return BMIClassification.MassiveObesity;
            }
        }

        public static string TextForClassification(BMIClassification classification)
        {
            switch (classification)
            {
                case BMIClassification.Underweight:
                    return Language.BMIClassUnderweight;
                case BMIClassification.NormalWeight:
                    return Language.BMIClassNormal;
                case BMIClassification.Overweight:
                    return Language.BMIClassOverweight;
                case BMIClassification.Obesity:
                    return Language.BMIClassObesity;
                case BMIClassification.MassiveObesity:
                    return Language.BMIClassMassiveObesity;
                default:
                    // This branch is reached only for a value cast from outside the five enum
                    // members.
                    return string.Empty;
            }
        }

        /// <summary>
        /// These brushes are created once and returned by reference, so all callers share the same
        /// instances.
        /// </summary>
        private static SolidColorBrush ColorNormalWeight = new SolidColorBrush(System.Windows.Media.Colors.Green);
        private static SolidColorBrush ColorUnderweight = new SolidColorBrush(System.Windows.Media.Colors.Blue);
        private static SolidColorBrush ColorOverweight = new SolidColorBrush(System.Windows.Media.Colors.Yellow);
        private static SolidColorBrush ColorObesity = new SolidColorBrush(System.Windows.Media.Colors.Orange);
        private static SolidColorBrush ColorMassiveObesity = new SolidColorBrush(System.Windows.Media.Colors.Red);

        public static Brush BrushForClassification(BMIClassification classification)
        {
            switch (classification)
            {
                case BMIClassification.Underweight:
                    return ColorUnderweight;
                case BMIClassification.NormalWeight:
                    return ColorNormalWeight;
                case BMIClassification.Overweight:
                    return ColorOverweight;
                case BMIClassification.Obesity:
                    return ColorObesity;
                case BMIClassification.MassiveObesity:
                    return ColorMassiveObesity;
                default:
                    // Unlike the five shared brushes, this fallback brush is created anew on each
                    // call.
                    return new SolidColorBrush(System.Windows.Media.Colors.White);
            }
        }

    }
}
