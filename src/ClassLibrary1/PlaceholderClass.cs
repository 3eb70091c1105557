/*
 * Declares a class with no members and no behavior.
 */
namespace ClassLibrary1
{
    public class PlaceholderClass
    {
    }
}
