/*
 * Stores one value per unordered pair of distinct keys, keeping the smaller key as the outer
 * dictionary key and the larger as the inner one, so [i,j] and [j,i] reach the same entry.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace TelneRio.BaseClasses
{
    public class TriangleMatrix<U, T>
        where U : struct, IEquatable<U>, IComparable<U>
        where T : struct
    {
        private Dictionary<U, Dictionary<U, T>> dic { get; set; }
        public TriangleMatrix()
        {
            dic = new Dictionary<U, Dictionary<U, T>>();
        }
        public T this[U i, U j]
        {
            get
            {
                if (i.Equals(j)) throw new IndexOutOfRangeException("In a triangle matrix there is no diagonal elements, where i==j.");

                U a, b;
                // Orders the pair as the setter does; e.g. [5,2] reads dic[2][5].
                if (i.CompareTo(j) < 0)
                {
                    a = i;
                    b = j;
                }
                else
                {
                    a = j;
                    b = i;
                }

                try
                {
                    return dic[a][b];
                }
                catch (Exception)
                {
                    // Any failed lookup resurfaces as a KeyNotFoundException for b, whether the
                    // outer or inner key was missing.
                    return new Dictionary<U, T>()[b];
                }
            }
            set
            {
                if (i.Equals(j)) throw new IndexOutOfRangeException("In a triangle matrix there is no diagonal elements, where i==j.");
                // Min and Max use the same IComparable<U> ordering as the getter, so a value set
                // at [i,j] is found at [j,i].
                var lt = new[] { i, j };
                if (!dic.ContainsKey(lt.Min()))
                    dic[lt.Min()] = new Dictionary<U, T>();
                // Overwrites any value already stored for the pair.
                dic[lt.Min()][lt.Max()] = value;
            }
        }
    }
}
