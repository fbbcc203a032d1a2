/*
 * Empty public class with only a parameterless constructor; it holds no state.
 */
namespace WebGarnetra
{
    public class ControlUtilities
    {
        public ControlUtilities() { }
    }
}
