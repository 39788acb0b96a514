using System;
using System.ComponentModel.DataAnnotations;
using dalmeTia.Search.Descriptors;
using dalmeTia.Search.Helpers;

namespace dalmeTia.Search.Types
{
    /// <summary>
    /// Filter to include or exclude a specific file type from the search result.
    /// </summary>
    public class FileFilter : ICloneable<FileFilter>, ISearchArgument
    {
        /// <summary>
        /// The extension is written into the search argument until FileTypeRestriction is set.
        /// </summary>
        private readonly string m_fileExtension;
        private string m_fileTypeRestriction;

        /// <summary>
        /// Initializes a new <see cref="FileFilter" />-object instance.
        /// </summary>
        /// <param name="fileExtension">A valid file extension.</param>
        /// <param name="includeOrExclude">The <see cref="IncludeExclude" />-option to <i>include</i> or <i>exlclude</i> files of the given <paramref name="fileExtension" /> to/from the search result.</param>
        public FileFilter(string fileExtension, IncludeExclude includeOrExclude)
        {
            // The extension is not validated here; only FileTypeRestriction runs MimeType.IsValid.
            m_fileExtension = fileExtension;
            IncludeOrExclude = includeOrExclude;
        }

        /// <summary>
        /// Gets or sets the file type restriction.
        /// </summary>
        /// <remarks>
        /// If not specified no restriction will be set on the search result.
        /// </remarks>
        /// <exception cref="ArgumentException"/>
        [SearchKey("fileType")]
        public string FileTypeRestriction
        {
            get { return m_fileTypeRestriction; }
            set
            {
                // Values rejected by MimeType.IsValid throw, leaving the previous restriction
                // unchanged.
                if (!MimeType.IsValid(value))
                {
                    throw new ArgumentException("Invalid file type.", "value");
                }

                m_fileTypeRestriction = value;
            }
        }

        /// <summary>
        /// Gets or sets the <see cref="IncludeExclude" />-option.
        /// </summary>
        /// <remarks>
        /// If not specified no restriction will be set on the search result.
        /// </remarks>
        public IncludeExclude IncludeOrExclude { get; private set; }

        #region Public Methods

        /// <summary>
        /// Clones this <see cref="FileFilter" /> object.
        /// </summary>
        public FileFilter Clone()
        {
            // The clone copies the extension, the include option and a FileTypeRestriction set earlier.
            return new FileFilter(m_fileExtension, IncludeOrExclude) { m_fileTypeRestriction = m_fileTypeRestriction };
        }

        /// <summary>
        /// Sets the file type/extension to be filtered.
        /// </summary>
        /// <param name="extension">A valid file extension or any known MIME type.</param>
        /// <returns>This <see cref="FileFilter" />-object.</returns>
        public FileFilter SetFileType(string extension)
        {
            // Sets FileTypeRestriction, so an invalid extension throws ArgumentException and the
            // filter keeps its old value.
            FileTypeRestriction = extension;
            return this;
        }

        /// <summary>
        /// Sets the given file type as <i>acknowledged</i>.
        /// </summary>
        /// <returns>This <see cref="FileFilter" />-object.</returns>
        public FileFilter Include()
        {
            IncludeOrExclude = IncludeExclude.Include;
            return this;
        }

        /// <summary>
        /// Sets the given file type as <i>unacknowledged</i>.
        /// </summary>
        /// <returns>This <see cref="FileFilter" />-object.</returns>
        public FileFilter Exclude()
        {
            IncludeOrExclude = IncludeExclude.Exclude;
            return this;
        }

        /// <summary>
        /// Sets the given file type as <i>acknowledged</i> or <i>unacknowledged</i>.
        /// </summary>
        /// <param name="includeExclude">The <see cref="IncludeExclude" />-option to <i>include</i> or <i>exlclude</i> files of the given file type.</param>
        /// <returns>This <see cref="FileFilter" />-object.</returns>
        public FileFilter SetIncludeExclude(IncludeExclude includeExclude)
        {
            IncludeOrExclude = includeExclude;
            return this;
        }

        /// <summary>
        /// Returns the search arguments used within the query of the Google Custom Search API.
        /// </summary>
        public string GetSearchArguments()
        {
            // Looks up the SearchKey attribute on the FileTypeRestriction property; with key
            // fileType this gives "fileType".
            var searchKeyValue =
                FileTypeRestriction.GetSearchKeyAttribute<FileFilter>(() => NameOf<FileFilter>.Member(x => x.FileTypeRestriction));
            // The argument value is the file type set later, else the constructor extension.
            var value = FileTypeRestriction ?? m_fileExtension;
            // Include becomes a leading "+", every other option a leading "-".
            var includeExclude = IncludeOrExclude == IncludeExclude.Include ? "+" : "-";

            // Joined with a colon; extension pdf with Include gives "+fileType:pdf".
            return includeExclude + SearchArgument.GetSearchArgument(searchKeyValue, value, CombinationOperators.ValueSeparator);
        }

        #endregion
    }
}
