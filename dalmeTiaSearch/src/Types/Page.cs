using System;

namespace dalmeTia.Search.Types
{
    /// <summary>
    /// One page of results; pages count from 1.
    /// </summary>
    [Serializable]
    public class Page : ICloneable<Page>, ISearchArgument
    {
        /// <summary>
        /// Initializes a new <see cref="Page" />-object instance.
        /// </summary>
        /// <param name="pageNumber">The number of the page, starting with 1.</param>
        /// <param name="pageSize">The number of results on a page.</param>
        public Page(uint pageNumber, uint pageSize)
        {
            PageNumber = pageNumber;
            PageSize = pageSize;
        }

        /// <summary>
        /// Gets or sets the number of the page, starting with 1.
        /// </summary>
        public uint PageNumber { get; set; }

        /// <summary>
        /// Gets or sets the number of results on a page.
        /// </summary>
        public uint PageSize { get; set; }

        /// <summary>
        /// Clones this <see cref="Page" />-object instance.
        /// </summary>
        public Page Clone()
        {
            return new Page(PageNumber, PageSize);
        }

        /// <summary>
        /// Gives the result count and the 1-based index of the first result; page 2 of size 10
        /// gives "num=10&amp;start=11".
        /// </summary>
        public string GetSearchArguments()
        {
            return string.Format("num={0}&start={1}", PageSize, (PageNumber - 1) * PageSize + 1);
        }
    }
}
