/*
 * Unit choices for weight and size, with explicitly assigned underlying values.
 */
namespace My_Fitness_App.Logic {
    public enum WeightUnit {
        Kilo = 10, Pound = 20
    }

    public enum SizeUnit {
        Meter = 10, Feet = 20
    }
}
