using System;

namespace dalmeTia.Search.Descriptors
{
    /// <summary>
    /// Marks a member with the query key read by GetSearchKeyAttribute; read-only once
    /// constructed.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, Inherited = true)]
    public class SearchKeyAttribute : Attribute
    {
        public readonly string Key;

        public SearchKeyAttribute(string key)
        {
            Key = key;
        }
    }
}
