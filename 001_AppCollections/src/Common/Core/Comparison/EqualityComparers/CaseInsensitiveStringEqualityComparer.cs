using System;
using System.Collections.Generic;

namespace Common.Core.Comparison.EqualityComparers
{
    /// <summary>
    /// Strings that differ only in letter case are equal (ordinal, ignoring case).
    /// </summary>
    public class CaseInsensitiveStringEqualityComparer : IEqualityComparer<string>
    {
        public bool Equals(string x, string y) { return StringComparer.OrdinalIgnoreCase.Equals(x, y); }

        public int GetHashCode(string obj) { return StringComparer.OrdinalIgnoreCase.GetHashCode(obj); }
    }
}
