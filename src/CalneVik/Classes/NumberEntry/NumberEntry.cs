/*
 * Declares an empty NumberEntry class with only a parameterless constructor.
 */
namespace CalneVik.Classes.NumberEntry
{
    class NumberEntry
    {
        public NumberEntry()
        {
        }
    }
}
