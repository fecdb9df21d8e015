/*
 * Stand-in for the device (Org.Json): JSONArray, over Newtonsoft's JArray; ToString() gives its
 * JSON text.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Org.Json
{
    public class JSONArray : Java.Lang.Object
    {
        private readonly JArray _array;

        internal JSONArray(JArray array)
        {
            _array = array;
        }

        public override string ToString()
        {
            return _array.ToString(Formatting.None);
        }
    }
}
