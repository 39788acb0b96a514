using System;
using dalmeTia.Search.Types;

namespace dalmeTia.Search.SearchEngines
{
    /// <summary>
    /// Search engine for Google Custom Search API.
    /// </summary>
    public abstract class SearchEngine : ISearchArgument, IEquatable<SearchEngine>
    {
        /// <summary>
        /// Indicates wether the other <see cref="SearchEngine" />-object is equal to this one.
        /// </summary>
        /// <param name="other">The other <see cref="SearchEngine" />-object</param>
        /// <returns>True if both objects are representing the same <b>query</b> relationship; otherwise false.</returns>
        public bool Equals(SearchEngine other)
        {
            // Compares ToString hash codes, so unequal engine strings with a hash collision
            // compare equal, and a null other throws.
            return GetHashCode() == other.GetHashCode();
        }

        /// <summary>
        /// Indicates wether the other <see cref="object" />-object is equal to this <see cref="SearchEngine" />-object.
        /// </summary>
        /// <param name="obj">The other <see cref="object" />-object</param>
        /// <returns>True if both objects are representing the same <b>query</b> relationship; otherwise false.</returns>
        public override bool Equals(object obj)
        {
            // Throws InvalidCastException for non-SearchEngine objects, and null fails inside
            // Equals(SearchEngine).
            return Equals((SearchEngine)obj);
        }

        /// <summary>
        /// HashCode of this <see cref="SearchEngine" />-object.
        /// </summary>
        /// <returns>Returns the <see cref="int" />-value of this object which represents the <b>ToString</b> value.</returns>
        public override int GetHashCode()
        {
            // Relies on derived ToString; both shown subclasses return their identifier, and a
            // null identifier makes this throw.
            return ToString().GetHashCode();
        }

        /// <summary>
        /// Returns the search arguments used within the query of the Google Custom Search API.
        /// </summary>
        public abstract string GetSearchArguments();
    }
}
