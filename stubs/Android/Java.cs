/*
 * Stand-in for the device (Java.Lang): the base class of the objects that the libraries hand to
 * the Android side.
 */
namespace Java.Lang
{
    public class Object
    {
        public Object()
        {
        }
    }
}
