using System;

namespace dalmeTia.Search.Descriptors
{
    /// <summary>
    /// Marks a member with the text sent for it, read by GetSearchValueAttribute; an empty value
    /// is allowed.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property, Inherited = true)]
    public class SearchValueAttribute : Attribute
    {
        public readonly string Value;

        public SearchValueAttribute(string value)
        {
            Value = value;
        }
    }
}
