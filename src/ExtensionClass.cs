/*
 * String extension helpers: an IndexOf wrapper that picks an overload based on which optional
 * arguments are left at -1, plus Unicode normalization helpers. WrapNormalization normalizes only
 * when forced and given the UTF8 encoding. It then delegates to SmartNormalize, which skips
 * strings that are already normalized and returns the input unchanged if normalization throws.
 */
using System;
using System.Text;

namespace me_taskbroker
{
    static class ExtensionClass
    {
        /// <summary>
        /// Like IndexOf, but only with StringComparison support
        /// </summary>
        public static int IndexOfOrdinal(this string s, string needle, int start = -1, int length = -1, StringComparison c = StringComparison.Ordinal)
        {
            // A value of -1 means the argument was omitted, and an omitted start also ignores
            // length. For example, start -1 with length 5 still searches the whole string.
            if (start == -1)
            {
                return s.IndexOf(needle,c);
            }
            if (length == -1)
            {
                return s.IndexOf(needle, start,c);
            }
            return s.IndexOf(needle, start, length,c);
        }

        public static string SmartNormalize(this string s, System.Text.NormalizationForm normalizationForm)
        {
            if (s.IsNormalized(normalizationForm))
            {
                return s;
            }
            // Normalize throws ArgumentException on invalid Unicode such as lone surrogates, so
            // the original string is returned instead of failing.
            try
            {
                return s.Normalize(normalizationForm);
            }
            catch {
                return s;
            }
        }
        public static string WrapNormalization(this string s, bool bForceNormalization = false, System.Text.Encoding pEncoding = null, System.Text.NormalizationForm UseNormalization = System.Text.NormalizationForm.FormD)
        {
            // Encoding is compared by reference, so the default null or a separately created UTF-8
            // encoding returns the string without normalizing.
            if (pEncoding == System.Text.Encoding.UTF8)
            {
                if (bForceNormalization)
                {
                    try
                    {
                        return s.SmartNormalize(UseNormalization);
                    }
                    catch 
                    {
                        return s;
                    }
                }
                else
                {
                    return s;
                }
            }
            else
            {
                return s;
            }
        }
    }
}
