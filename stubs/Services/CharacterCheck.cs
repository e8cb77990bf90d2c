// Stand-in for the vendored QL web-API client (QL): the input checks the screens make.
using System;

namespace QL
{
    [Flags]
    public enum CharMask
    {
        Number = 1,
        Letter = 2,
        LetterNumber = Number | Letter,
    }

    public static class CharacterCheck
    {
        // True when the length is within [minLen, maxLen] and every char is of the mask's classes (ASCII).
        public static bool CheckValidWithLength(string value, CharMask mask, int minLen, int maxLen)
        {
            if (value == null || value.Length < minLen || value.Length > maxLen)
            {
                return false;
            }
            foreach (char c in value)
            {
                bool number = (mask & CharMask.Number) != 0 && c >= '0' && c <= '9';
                bool letter = (mask & CharMask.Letter) != 0 && (c >= 'a' && c <= 'z' || c >= 'A' && c <= 'Z');
                if (!number && !letter)
                {
                    return false;
                }
            }
            return true;
        }
    }
}
