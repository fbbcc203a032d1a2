/*
 * Declares an empty attribute class inside the System.Runtime.CompilerServices namespace.
 */
namespace System.Runtime.CompilerServices
{
    public class SuppressIldasmAttribute : Attribute
    {
    }
}
