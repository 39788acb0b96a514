/*
 * Attaches a country code to a field or property; GetGeolocationAttribute returns that code, or
 * the value's ToString text if none is applied.
 */
using System;

namespace dalmeTia.Search.Descriptors
{
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, Inherited = true)]
    public class GeolocationAttribute : Attribute
    {
        public readonly string CountryCode;

        public GeolocationAttribute(string countryCode)
        {
            CountryCode = countryCode;
        }
    }
}
