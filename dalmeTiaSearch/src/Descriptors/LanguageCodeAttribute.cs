/*
 * Attaches a language code string to a field or property and exposes it read-only once set by the
 * constructor.
 */
using System;

namespace dalmeTia.Search.Descriptors
{
    /// <remarks>
    /// Retrieved from http://www.loc.gov/standards/iso639-2/php/code_list.php
    /// </remarks>
    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property, Inherited = true)]
    public class LanguageCodeAttribute : Attribute
    {
        public readonly string LanguageCode;

        public LanguageCodeAttribute(string languageCode)
        {
            // The value is stored as given; null or empty strings are accepted.
            this.LanguageCode = languageCode;
        }
    }
}
