using System.Collections.Generic;

namespace EvriRen.Modules.LanraVexRotator.Helpers
{
    public static class StringHelpers
    {
        /// <summary>
        /// The integers of a separated list such as "1,5,7"; parts that are not integers are left out.
        /// </summary>
        public static List<int> ToList(string values, char separator)
        {
            List<int> result = new List<int>();
            foreach (string part in values.Split(separator))
            {
                int value;
                if (int.TryParse(part.Trim(), out value))
                {
                    result.Add(value);
                }
            }
            return result;
        }

        /// <summary>
        /// The values joined by the separator; an empty list gives "".
        /// </summary>
        public static string ToString(List<int> values, char separator)
        {
            return string.Join(separator.ToString(), values);
        }
    }
}
