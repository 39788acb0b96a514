/*
 * Marks a field or property with a filter code, which GetCountryFilterAttribute returns in place
 * of the value's ToString text.
 */
using System;

namespace dalmeTia.Search.Descriptors
{
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, Inherited = true)]
    public class CountryFilterAttribute : Attribute
    {
        public readonly string FilterCode;

        public CountryFilterAttribute(string filterCode)
        {
            FilterCode = filterCode;
        }
    }
}
