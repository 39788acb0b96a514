using dalmeTia.Search.Helpers;

namespace dalmeTia.Search.Types
{
    /// <summary>
    /// Date restrict options.
    /// </summary>
    public class DateRestriction : ICloneable<DateRestriction>, ISearchArgument
    {
        /// <summary>
        /// Initializes a new <see cref="DateRestriction" />-object instance.
        /// </summary>
        /// <param name="timeUnit">Sets the <see cref="TimeUnit" />.</param>
        /// <param name="length">Sets the time span.</param>
        public DateRestriction(TimeUnit timeUnit = TimeUnit.Year, uint length = 1)
        {
            // Defaults give a restriction of one year.
            TimeUnit = timeUnit;
            Length = length;
        }

        /// <summary>
        /// Gets the <see cref="TimeUnit" />.
        /// </summary>
        public TimeUnit TimeUnit { get; private set; }
        
        /// <summary>
        /// Gets the length of the time span.
        /// </summary>
        public uint Length { get; private set; }
        
        /// <summary>
        /// Gets the search arguments.
        /// </summary>
        public string GetSearchArguments()
        {
            // The unit's SearchValue attribute text is followed directly by the length with no
            // separator; the unit falls back to its enum name if it has no attribute.
            return string.Format("{0}{1}", TimeUnit.GetSearchValueAttribute(), Length);
        }

        /// <summary>
        /// Clones this <see cref="DateRestriction" />-object instance.
        /// </summary>
        /// <returns>The new cloned object instance.</returns>
        public DateRestriction Clone()
        {
            // Both members are value types, so the clone shares no state with this instance.
            return new DateRestriction(TimeUnit, Length);
        }
    }
}
