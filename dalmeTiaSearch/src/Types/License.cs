/*
 * Five license kinds, each with a SearchValue of the form cc_ plus a short name and a Description
 * label.
 */
using dalmeTia.Search.Descriptors;
using System.ComponentModel;

namespace dalmeTia.Search.Types
{
    public enum License
    {
        /// <summary>
        /// PublicDomain is value 0, so an unset License field holds PublicDomain.
        /// </summary>
        [SearchValue("cc_publicdomain")]
        [Description("Public Domain")]
        PublicDomain,
        [SearchValue("cc_attribute")]
        [Description("Attribute")]
        Attribute,
        [SearchValue("cc_sharealike")]
        [Description("Share-alike")]
        ShareAlike,
        [SearchValue("cc_noncommercial")]
        [Description("Non-Commercial")]
        NonCommercial,
        [SearchValue("cc_nonderived")]
        [Description("Non-Derived")]
        NonDerived
    }
}
