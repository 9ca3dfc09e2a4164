using System;


namespace com.ootii.Collections
{
    /// <summary>
    /// Extensions to the array class
    /// </summary>
    public static class ArrayExt
    {
        /// <summary>
        /// Helper for removing items from an array
        /// </summary>
        public static void RemoveAt<T>(ref T[] rSource, int rIndex)
        {
            // An empty array, or an index outside it, leaves the array untouched.
            if (rSource.Length == 0) { return; }
            if (rIndex < 0 || rIndex >= rSource.Length) { return; }

            // For example, removing index 1 from a length-4 array copies element 0, then elements
            // 2 and 3, into a new length-3 array.
            T[] lDestination = new T[rSource.Length - 1];

            if (rIndex > 0)
            {
                Array.Copy(rSource, 0, lDestination, 0, rIndex);
            }

            if (rIndex < rSource.Length - 1)
            {
                Array.Copy(rSource, rIndex + 1, lDestination, rIndex, rSource.Length - rIndex - 1);
            }

            // Replaces the caller's reference; other references to the old array still see all its
            // items.
            rSource = lDestination;
        }
        
        /// <summary>
        /// Helper method for sorting arrays
        /// </summary>
        public static void Sort<T>(this T[] rSource, Comparison<T> rComparison)
        {
            // Early outs
            if (rSource.Length <= 1) { return; }

            // Pass off the sort to the native call
            Array.Sort<T>(rSource, rComparison);
        }

        /// <summary>
        /// Helper method for checking whether an array holds a value
        /// </summary>
        public static bool Contains<T>(this T[] rArray, T rValue)
        {
            // Compares with object.Equals, so null items and a null value compare without throwing.
            return Array.Exists(rArray, item => object.Equals(item, rValue));
        }
 
    }
}
