/*
 * IsEmpty is true when Count is zero, and a null source throws NullReferenceException.
 */
using System.Collections.Generic;

namespace Utilities.ExtensionHelpers
{
    public static class CollectionExtensions
    {
        public static bool IsEmpty<T>(this ICollection<T> source)
        {
            return source.Count == 0;
        }
    }
}
