// Replacement for SRMO.Library's Extensions, written from its callers.
namespace SRMO.Library
{
    public static class Extensions
    {
        /// <summary>
        /// True only for true; false for false and for no value.
        /// </summary>
        public static bool Bool(this bool? value)
        {
            return value == true;
        }
    }
}
