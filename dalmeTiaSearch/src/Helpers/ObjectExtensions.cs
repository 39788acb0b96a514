using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using dalmeTia.Search.Descriptors;

namespace dalmeTia.Search.Helpers
{
    static class ObjectExtensions
    {
        /// <summary>
        /// Gets the string value of the <see cref="DescriptionAttribute" /> if applied to the value, else the <see cref="object.ToString()" /> value.
        /// </summary>
        public static string GetDescriptionAttribute(this object value)
        {
            var attributes = value.GetAttribute<DescriptionAttribute>();
            // Falls back to ToString, so an enum value without the attribute yields its own name.
            return attributes.Length > 0 ? attributes[0].Description : value.ToString();
        }

        /// <summary>
        /// Gets the string value of the <see cref="GeolocationAttribute" /> if applied to the value, else the <see cref="object.ToString()" /> value.
        /// </summary>
        public static string GetGeolocationAttribute(this object value)
        {
            var attributes = value.GetAttribute<GeolocationAttribute>();
            return attributes.Length > 0 ? attributes[0].CountryCode : value.ToString();
        }

        /// <summary>
        /// Gets the string value of the <see cref="CountryFilterAttribute" /> if applied to the value, else the <see cref="object.ToString()" /> value.
        /// </summary>
        public static string GetCountryFilterAttribute(this object value)
        {
            var attributes = value.GetAttribute<CountryFilterAttribute>();
            return attributes.Length > 0 ? attributes[0].FilterCode : value.ToString();
        }

        /// <summary>
        /// Gets the string value of the <see cref="LanguageCodeAttribute" /> if applied to the value, else the <see cref="object.ToString()" /> value.
        /// </summary>
        public static string GetLanguageCodeAttribute(this object value)
        {
            var attributes = value.GetAttribute<LanguageCodeAttribute>();
            return attributes.Length > 0 ? attributes[0].LanguageCode : value.ToString();
        }

        /// <summary>
        /// Gets the string value of the <see cref="DomainAttribute" /> if applied to the value, else the <see cref="object.ToString()" /> value.
        /// </summary>
        public static string GetDomainAttribute(this object value)
        {
            var attributes = value.GetAttribute<DomainAttribute>();
            return attributes.Length > 0 ? attributes[0].Domain : value.ToString();
        }

        /// <summary>
        /// Gets the string value of the <see cref="SearchKeyAttribute" /> if applied to the value, else the <see cref="object.ToString()" /> value.
        /// </summary>
        public static string GetSearchKeyAttribute(this object value)
        {
            var attributes = value.GetAttribute<SearchKeyAttribute>();
            return attributes.Length > 0 ? attributes[0].Key : value.ToString();
        }

        /// <summary>
        /// Gets the string value of the <see cref="SearchValueAttribute" /> if applied to the value, else the <see cref="object.ToString()" /> value.
        /// </summary>
        public static string GetSearchValueAttribute(this object value)
        {
            var attributes = value.GetAttribute<SearchValueAttribute>();
            return attributes.Length > 0 ? attributes[0].Value : value.ToString();
        }

        /// <summary>
        /// Gets the attribute property value assigned to the given enumeration value.
        /// </summary>
        /// <param name="value">The value to test.</param>
        /// <returns>The <see cref="Attribute" />s assigned to the value.</returns>
        public static T[] GetAttribute<T>(this object value) where T : Attribute
        {
            var type = value.GetType();

            // Looks for a property and a field named after the value's ToString, which matches
            // enum values, whose members are fields.
            var info = type.GetProperty(value.ToString());
            // The as cast gives null if the returned array is not of type T[]; that case is then
            // treated as no attributes.
            var propertyAttributes = info != null ? info.GetCustomAttributes(typeof(T), false) as T[] : null;

            var fieldInfo = type.GetField(value.ToString());
            var fieldAttributes = fieldInfo != null ? fieldInfo.GetCustomAttributes(typeof(T), false) as T[] : null;

            // Attributes from a same-named property and field are both collected, property ones
            // first.
            var attributes = new List<T>();

            if (propertyAttributes != null && propertyAttributes.Length > 0)
            {
                attributes.AddRange(propertyAttributes);
            }

            if (fieldAttributes != null && fieldAttributes.Length > 0)
            {
                attributes.AddRange(fieldAttributes);
            }

            // Returns an empty array, never null, when nothing is found, so callers can test
            // Length directly.
            return attributes.ToArray();
        }

        public static string GetSearchValueArgument(this object value)
        {
            // Joins the value's SearchValue text and its ToString with "=".
            return SearchArgument.GetSearchArgument(value.GetSearchValueAttribute(), value.ToString());
        }

        /// <summary>
        /// The receiving value is not used; only the member name from the delegate and the
        /// container type decide the key.
        /// </summary>
        public static string GetSearchKeyAttribute<TContainer>(this object value, Func<string> getFieldOrPropertyName)
        {
            var name = getFieldOrPropertyName();

            // Non-public members are searched too, and a property wins over a field of the same
            // name.
            var member=(MemberInfo)typeof(TContainer).GetProperty(name, BindingFlags.Public | BindingFlags.Instance | BindingFlags.NonPublic) ??
            (MemberInfo)typeof(TContainer).GetField(name, BindingFlags.Public | BindingFlags.Instance | BindingFlags.NonPublic);


            var target = default(SearchKeyAttribute);
            if (member != null)
            {
                // Exact type match, so subclasses of SearchKeyAttribute are ignored.
                target = member.GetCustomAttributes(true)
                    .Where(x => x.GetType() == typeof(SearchKeyAttribute))
                    .Cast<SearchKeyAttribute>()
                    .FirstOrDefault();
            }

            // Returns null, not a fallback text, when the member or attribute is missing.
            return target == null ? null : target.Key;
        }
    }
}
