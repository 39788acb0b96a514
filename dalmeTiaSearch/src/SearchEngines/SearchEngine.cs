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
            // Compares the ToString texts; a null other is not equal.
            return !ReferenceEquals(other, null) && ToString() == other.ToString();
        }

        /// <summary>
        /// Indicates wether the other <see cref="object" />-object is equal to this <see cref="SearchEngine" />-object.
        /// </summary>
        /// <param name="obj">The other <see cref="object" />-object</param>
        /// <returns>True if both objects are representing the same <b>query</b> relationship; otherwise false.</returns>
        public override bool Equals(object obj)
        {
            // Objects that are not a SearchEngine, and null, are not equal.
            return Equals(obj as SearchEngine);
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
