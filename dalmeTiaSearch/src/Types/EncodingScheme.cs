/*
 * Lists sixteen character encodings, each tagged with two strings: a SearchValue holding the
 * standard charset name, such as ISO-8859-1, and a Description holding a short alias, such as
 * latin1. The ISO-8859 members are numbered in order, Iso8859_1 at 0 through Iso8859_10 at 9.
 */
using dalmeTia.Search.Descriptors;
using System.ComponentModel;

namespace dalmeTia.Search.Types
{
    public enum EncodingScheme
    {
        [SearchValue("ISO-8859-1")]
        [Description("latin1")]
        Iso8859_1,
        [SearchValue("ISO-8859-2")]
        [Description("latin2")]
        Iso8859_2,
        [SearchValue("ISO-8859-3")]
        [Description("latin3")]
        Iso8859_3,
        [SearchValue("ISO-8859-4")]
        [Description("latin4")]
        Iso8859_4,
        [SearchValue("ISO-8859-5")]
        [Description("cyrillic")]
        Iso8859_5,
        [SearchValue("ISO-8859-6")]
        [Description("arabic")]
        Iso8859_6,
        [SearchValue("ISO-8859-7")]
        [Description("greek")]
        Iso8859_7,
        [SearchValue("ISO-8859-8")]
        [Description("hebrew")]
        Iso8859_8,
        [SearchValue("ISO-8859-9")]
        [Description("latin5")]
        Iso8859_9,
        [SearchValue("ISO-8859-10")]
        [Description("latin6")]
        Iso8859_10,
        /// <summary>
        /// From here the aliases follow each charset's own name instead of a numbered series, as
        /// EUC-JP pairs with euc-jp.
        /// </summary>
        [SearchValue("EUC-JP")]
        [Description("euc-jp")]
        EucJp,
        [SearchValue("EUC-KR")]
        [Description("euc-kr")]
        EucKr,
        [SearchValue("Shift_JIS")]
        [Description("sjis")]
        ShiftJis,
        [SearchValue("Big5")]
        [Description("big5")]
        Big5,
        [SearchValue("GB2312")]
        [Description("gb")]
        Gb2312,
        /// <summary>
        /// Utf8 is the last member, so with implicit numbering it has value 15.
        /// </summary>
        [SearchValue("UTF-8")]
        [Description("Utf8")]
        Utf8
    }
}
