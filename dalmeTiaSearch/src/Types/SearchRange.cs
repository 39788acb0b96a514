/*
 * Holds a low and a high bound as strings and turns them into query arguments for a range. The
 * setters change this instance and return it for chaining, so callers that want an independent
 * copy call Clone first. GetSearchArguments reads each property's SearchKey attribute as the key
 * and the property text as the value.
 */
namespace dalmeTia.Search.Types
{
    using System;
    using Descriptors;
    using Helpers;

    public class SearchRange : ICloneable<SearchRange>, ISearchArgument
    {
        [SearchKey("as_nhi")]
        public string HiRange { get; private set; }

        [SearchKey("as_nlo")]
        public string LowRange { get; private set; }

        /// <summary>
        /// Arguments come low then high, the reverse of the order the properties are declared in.
        /// </summary>
        public SearchRange(string lowRange, string hiRange)
        {
            LowRange = lowRange;
            HiRange = hiRange;
        }

        /// <summary>
        /// Creates a new instance of <see cref="SearchRange"/> with the same data as the
        /// current object.
        /// </summary>
        /// <returns>A new <see cref="SearchRange"/> object.</returns>
        public SearchRange Clone()
        {
            return new SearchRange(LowRange, HiRange);
        }

        public SearchRange SetLowRange(string lowRange)
        {
            LowRange = lowRange;
            return this;
        }

        public SearchRange SetHiRange(string highRange)
        {
            HiRange = highRange;
            return this;
        }

        public string GetSearchArguments()
        {
            var lowRangeSearchArgument = string.Empty;
            var highRangeSearchArgument = string.Empty;

            // A null or empty bound leaves its part as an empty string.
            if (!string.IsNullOrEmpty(LowRange))
            {
                var lowRangeKey = LowRange.GetSearchKeyAttribute<SearchRange>(() => NameOf<SearchRange>.Member(x => x.LowRange));
                var lowRangeValue = LowRange;

                lowRangeSearchArgument = SearchArgument.GetSearchArgument(lowRangeKey, lowRangeValue, '=');
            }

            if (!string.IsNullOrEmpty(HiRange))
            {
                var hiRangeKey = HiRange.GetSearchKeyAttribute<SearchRange>(() => NameOf<SearchRange>.Member(x => x.HiRange));
                var hiRangeValue = HiRange;

                highRangeSearchArgument = SearchArgument.GetSearchArgument(hiRangeKey, hiRangeValue, '=');
            }

            // Both parts are always joined, so if only one bound is set the result has a leading
            // or trailing separator, and if neither is set it is the separator alone.
            return string.Join(SearchArgument.ArgumentSeparator.ToString(), new [] { lowRangeSearchArgument, highRangeSearchArgument });
        }
    }
}
