using System;
using dalmeTia.Search.Types;

namespace dalmeTia.Search.Authentication
{
    /// <summary>
    /// Authenticator.
    /// </summary>
    public abstract class Authenticator : ISearchArgument, IEquatable<Authenticator>
    {
        /// <summary>
        /// Indicates wether the other <see cref="Authenticator" />-object is equal to this one.
        /// </summary>
        /// <param name="other">The other <see cref="Authenticator" />-object</param>
        /// <returns>True if both objects are representing the same <i>key-value</i>-<c>provider</c> relationship; otherwise false.</returns>
        public bool Equals(Authenticator other)
        {
            // Equality is decided by the ToString text; a null other is not equal.
            return !ReferenceEquals(other, null) && ToString() == other.ToString();
        }

        /// <summary>
        /// Indicates wether the other <see cref="object" />-object is equal to this <see cref="Authenticator" />-object.
        /// </summary>
        /// <param name="obj">The other <see cref="object" />-object</param>
        /// <returns>True if both objects are representing the same <i>key-value</i>-<c>provider</c> relationship; otherwise false.</returns>
        public override bool Equals(object obj)
        {
            // An object that is not an Authenticator, or null, is not equal.
            return Equals(obj as Authenticator);
        }

        /// <summary>
        /// HashCode of this <see cref="Authenticator" />-object.
        /// </summary>
        /// <returns>Returns the <see cref="int" />ify value of this object.<br/><i>ToString().GetHashCode()</i></returns>
        public override int GetHashCode()
        {
            // Hashing ToString ties equality to the text a derived class returns; the default
            // ToString gives the type name, so all instances of one type compare equal.
            return ToString().GetHashCode();
        }

        /// <summary>
        /// Returns the search arguments used within the query of the Google Custom Search API.
        /// </summary>
        public abstract string GetSearchArguments();
    }
}
