/*
 * Lists 83 interface languages, tagging each with a LanguageCode string rather than a SearchValue,
 * and adding a Description label only where the member name joins words, such as Chinese
 * (Simplified) or Scots Gaelic. Most codes are two letters; regional variants use a
 * language-region form like zh-CN. Members run alphabetically by name with no explicit numbers, so
 * inserting one shifts the integer value of every member after it.
 */
using dalmeTia.Search.Descriptors;
using System.ComponentModel;

namespace dalmeTia.Search.Types
{
    public enum InterfaceLanguage
    {
        /// <summary>
        /// Afrikaans is the first member, so it is value 0 and what default(InterfaceLanguage)
        /// yields; unlike Language there is no None entry.
        /// </summary>
        [LanguageCode("af")]
        Afrikaans,
        [LanguageCode("sq")]
        Albanian,
        [LanguageCode("am")]
        Amharic,
        [LanguageCode("ar")]
        Arabic,
        [LanguageCode("az")]
        Azerbaijani,
        [LanguageCode("eu")]
        Basque,
        [LanguageCode("be")]
        Belarusian,
        [LanguageCode("bn")]
        Bengali,
        [LanguageCode("bh")]
        Bihari,
        [LanguageCode("bs")]
        Bosnian,
        [LanguageCode("bg")]
        Bulgarian,
        [LanguageCode("ca")]
        Catalan,
        /// <summary>
        /// Chinese is split into two members by region code, each with a Description giving a
        /// spaced label.
        /// </summary>
        [LanguageCode("zh-CN")]
        [Description("Chinese (Simplified)")]
        ChineseSimplified,
        [Description("Chinese (Traditional)")]
        [LanguageCode("zh-TW")]
        ChineseTraditional,
        [LanguageCode("hr")]
        Croatian,
        [LanguageCode("cs")]
        Czech,
        [LanguageCode("da")]
        Danish,
        [LanguageCode("nl")]
        Dutch,
        /// <summary>
        /// English is value 18, counting from Afrikaans at 0.
        /// </summary>
        [LanguageCode("en")]
        English,
        [LanguageCode("eo")]
        Esperanto,
        [LanguageCode("et")]
        Estonian,
        [LanguageCode("fo")]
        Faroese,
        [LanguageCode("fi")]
        Finnish,
        [LanguageCode("fr")]
        French,
        [LanguageCode("fy")]
        Frisian,
        [LanguageCode("gl")]
        Galician,
        [LanguageCode("ka")]
        Georgian,
        [LanguageCode("de")]
        German,
        [LanguageCode("el")]
        Greek,
        [LanguageCode("gu")]
        Gujarati,
        /// <summary>
        /// Hebrew uses iw here, and Language.Hebrew uses lang_iw, so the two enums share this code.
        /// </summary>
        [LanguageCode("iw")]
        Hebrew,
        [LanguageCode("hi")]
        Hindi,
        [LanguageCode("hu")]
        Hungarian,
        [LanguageCode("is")]
        Icelandic,
        [LanguageCode("id")]
        Indonesian,
        [LanguageCode("ia")]
        Interlingua,
        [LanguageCode("ga")]
        Irish,
        [LanguageCode("it")]
        Italian,
        [LanguageCode("ja")]
        Japanese,
        [LanguageCode("jw")]
        Javanese,
        [LanguageCode("kn")]
        Kannada,
        [LanguageCode("ko")]
        Korean,
        [LanguageCode("la")]
        Latin,
        [LanguageCode("lv")]
        Latvian,
        [LanguageCode("lt")]
        Lithuanian,
        [LanguageCode("mk")]
        Macedonian,
        [LanguageCode("ms")]
        Malay,
        [LanguageCode("ml")]
        Malayam,
        [LanguageCode("mt")]
        Maltese,
        [LanguageCode("mr")]
        Marathi,
        [LanguageCode("ne")]
        Nepali,
        [LanguageCode("no")]
        Norwegian,
        [Description("Norwegian (Nynorsk)")]
        [LanguageCode("nn")]
        NorwegianNynorsk,
        [LanguageCode("oc")]
        Occitan,
        [LanguageCode("fa")]
        Persian,
        [LanguageCode("pl")]
        Polish,
        /// <summary>
        /// Portuguese has two regional members here, while Language has a single Portuguese with
        /// lang_pt, so the two enums cannot be matched one to one by name.
        /// </summary>
        [LanguageCode("pt-BR")]
        [Description("Portuguese (Brazil)")]
        PortugueseBrazil,
        [LanguageCode("pt-PT")]
        [Description("Portuguese (Portugal)")]
        PortuguesePortugal,
        [LanguageCode("pa")]
        Punjabi,
        [LanguageCode("ro")]
        Romanian,
        [LanguageCode("ru")]
        Russian,
        [Description("Scots Gaelic")]
        [LanguageCode("gd")]
        ScotsGaelic,
        [LanguageCode("sr")]
        Serbian,
        [LanguageCode("si")]
        Sinhalese,
        [LanguageCode("sk")]
        Slovak,
        [LanguageCode("sl")]
        Slovenian,
        [LanguageCode("es")]
        Spanish,
        [LanguageCode("su")]
        Sudanese,
        [LanguageCode("sw")]
        Swahili,
        [LanguageCode("sv")]
        Swedish,
        [LanguageCode("tl")]
        Tagalog,
        [LanguageCode("ta")]
        Tamil,
        [LanguageCode("te")]
        Telugu,
        [LanguageCode("th")]
        Thai,
        [LanguageCode("ti")]
        Tigrinya,
        [LanguageCode("tr")]
        Turkish,
        [LanguageCode("uk")]
        Ukrainian,
        [LanguageCode("ur")]
        Urdu,
        [LanguageCode("uz")]
        Uzbek,
        [LanguageCode("vi")]
        Vietnamese,
        [LanguageCode("cy")]
        Welsh,
        [LanguageCode("xh")]
        Xhosa,
        /// <summary>
        /// Zulu is the last member, value 82; the trailing comma after it is allowed by C#.
        /// </summary>
        [LanguageCode("zu")]
        Zulu,
    }
}
