/*
 * Holds a three-part version number that can only be built through the factories, which clamp each
 * part to zero or above, so no instance holds a negative part. ForString splits text and fills
 * missing parts with 0. Equality and hashing use all three parts, the ordering operators compare
 * from Ver1 to Ver3, and + and - work part by part and send their result back through ForValues.
 */
using System;
using UnityEngine;

namespace bralania.god.common
{
    public sealed class GodAppVer
    {
        private int v1;
        private int v2;
        private int v3;
        /// <summary>
        /// The private constructor forces creation through ForValues, which keeps the non-negative
        /// rule.
        /// </summary>
        private GodAppVer() { }
        public int Ver1 { get { return v1; } }
        public int Ver2 { get { return v2; } }
        public int Ver3 { get { return v3; } }
        public static GodAppVer ForValues(int v1, int v2, int v3)
        {
            // Clamping turns negatives into 0, so ForValues(-1, 2, 3) gives 0.2.3.
            return new GodAppVer()
            {
                v1 = Mathf.Clamp(v1, 0, int.MaxValue),
                v2 = Mathf.Clamp(v2, 0, int.MaxValue),
                v3 = Mathf.Clamp(v3, 0, int.MaxValue),
            };
        }
        public static GodAppVer ForString(string str, char s = '.')
        {
            if (string.IsNullOrEmpty(str))
            {
                return GodAppVer.ForValues(0, 0, 0);
            }
            // The conversion uses Convert.ToInt32, which throws on any piece that is not an
            // integer, such as the empty piece in "1..2".
            int[] arrs = CommonUtil.ToArray<string, int>(str.Split(s), v => Convert.ToInt32(v));
            int v1 = arrs.Length >= 1 ? arrs[0] : 0;
            int v2 = arrs.Length >= 2 ? arrs[1] : 0;
            int v3 = arrs.Length >= 3 ? arrs[2] : 0;
            return GodAppVer.ForValues(v1, v2, v3);
        }
        public override int GetHashCode()
        {
            // Combines the parts in order, so equal versions hash alike, matching Equals, while
            // 1.2.3 and 3.2.1 hash differently.
            int hash = 17;
            hash = 31 * hash + Ver1;
            hash = 31 * hash + Ver2;
            hash = 31 * hash + Ver3;
            return hash;
        }
        public override bool Equals(object obj)
        {
            if (obj is GodAppVer)
            {
                if (ReferenceEquals(this, obj)) { return true; }
                var v = (GodAppVer)obj;
                return
                    Ver1 == v.Ver1
                    && Ver2 == v.Ver2
                    && Ver3 == v.Ver3;
            }
            return false;
        }
        public override string ToString()
        {
            return string.Format("{0}.{1}.{2}", Ver1, Ver2, Ver3);
        }
        public string ToString(string s)
        {
            // The separator goes between the parts, so ToString("_") on 1.2.3 gives "1_2_3".
            return string.Format("{0}{3}{1}{3}{2}", Ver1, Ver2, Ver3, s);
        }
        public static bool operator ==(GodAppVer l, GodAppVer r)
        {
            // A null left side equals only another null; otherwise Equals returns false for a null
            // right side.
            if (ReferenceEquals(l, null)) { return ReferenceEquals(r, null); }
            return l.Equals(r);
        }
        public static bool operator !=(GodAppVer l, GodAppVer r)
        {
            if (ReferenceEquals(l, null)) { return !ReferenceEquals(r, null); }
            return !l.Equals(r);
        }
        public static bool operator >(GodAppVer l, GodAppVer r)
        {
            // The first differing part decides, so 1.10.0 is greater than 1.9.9 because parts
            // compare as numbers; identical versions give false.
            if (l.Ver1 != r.Ver1) { return l.Ver1 > r.Ver1; }
            if (l.Ver2 != r.Ver2) { return l.Ver2 > r.Ver2; }
            if (l.Ver3 != r.Ver3) { return l.Ver3 > r.Ver3; }
            return false;
        }
        public static bool operator >=(GodAppVer l, GodAppVer r)
        {
            // Equal versions short-circuit to true before the same part-by-part test used by >.
            if (l.Equals(r)) { return true; }
            if (l.Ver1 != r.Ver1) { return l.Ver1 > r.Ver1; }
            if (l.Ver2 != r.Ver2) { return l.Ver2 > r.Ver2; }
            if (l.Ver3 != r.Ver3) { return l.Ver3 > r.Ver3; }
            return false;
        }
        public static bool operator <(GodAppVer l, GodAppVer r)
        {
            if (l.Ver1 != r.Ver1) { return l.Ver1 < r.Ver1; }
            if (l.Ver2 != r.Ver2) { return l.Ver2 < r.Ver2; }
            if (l.Ver3 != r.Ver3) { return l.Ver3 < r.Ver3; }
            return false;
        }
        public static bool operator <=(GodAppVer l, GodAppVer r)
        {
            if (l.Equals(r)) { return true; }
            if (l.Ver1 != r.Ver1) { return l.Ver1 < r.Ver1; }
            if (l.Ver2 != r.Ver2) { return l.Ver2 < r.Ver2; }
            if (l.Ver3 != r.Ver3) { return l.Ver3 < r.Ver3; }
            return false;
        }
        public static GodAppVer operator +(GodAppVer l, GodAppVer r)
        {
            int v1 = l.Ver1 + r.Ver1;
            int v2 = l.Ver2 + r.Ver2;
            int v3 = l.Ver3 + r.Ver3;
            return GodAppVer.ForValues(v1, v2, v3);
        }
        public static GodAppVer operator -(GodAppVer l, GodAppVer r)
        {
            // Negative differences are clamped by ForValues, so 1.2.3 minus 2.0.0 gives 0.2.3
            // instead of a negative part.
            int v1 = l.Ver1 - r.Ver1;
            int v2 = l.Ver2 - r.Ver2;
            int v3 = l.Ver3 - r.Ver3;
            return GodAppVer.ForValues(v1, v2, v3);
        }
    }
}
