/*
 * Lists 35 languages, each tagged with a SearchValue formed as lang_ plus a language code, such as
 * lang_en. None comes first and carries no SearchValue, so it is value 0 and what an unset
 * Language field holds. The member list is a subset of InterfaceLanguage and is also alphabetical,
 * so adding a member in the middle renumbers the ones after it.
 */
using dalmeTia.Search.Descriptors;

namespace dalmeTia.Search.Types
{
    public enum Language
    {
        None,
        [SearchValue("lang_ar")]
        Arabic,
        [SearchValue("lang_bg")]
        Bulgarian,
        [SearchValue("lang_ca")]
        Catalan,
        /// <summary>
        /// Chinese variants keep the region suffix inside the value, as in lang_zh-CN.
        /// </summary>
        [SearchValue("lang_zh-CN")]
        ChineseSimplified,
        [SearchValue("lang_zh-TW")]
        ChineseTraditional,
        [SearchValue("lang_hr")]
        Croatian,
        [SearchValue("lang_cs")]
        Czech,
        [SearchValue("lang_da")]
        Danish,
        [SearchValue("lang_nl")]
        Dutch,
        /// <summary>
        /// English is value 10, since None takes 0 and Arabic 1.
        /// </summary>
        [SearchValue("lang_en")]
        English,
        [SearchValue("lang_et")]
        Estonian,
        [SearchValue("lang_fi")]
        Finnish,
        [SearchValue("lang_fr")]
        French,
        [SearchValue("lang_de")]
        German,
        [SearchValue("lang_el")]
        Greek,
        [SearchValue("lang_iw")]
        Hebrew,
        [SearchValue("lang_hu")]
        Hungarian,
        [SearchValue("lang_is")]
        Icelandic,
        [SearchValue("lang_id")]
        Indonesian,
        [SearchValue("lang_it")]
        Italian,
        [SearchValue("lang_ja")]
        Japanese,
        [SearchValue("lang_ko")]
        Korean,
        [SearchValue("lang_lv")]
        Latvian,
        [SearchValue("lang_lt")]
        Lithuanian,
        [SearchValue("lang_no")]
        Norwegian,
        [SearchValue("lang_pl")]
        Polish,
        [SearchValue("lang_pt")]
        Portuguese,
        [SearchValue("lang_ro")]
        Romanian,
        [SearchValue("lang_ru")]
        Russian,
        [SearchValue("lang_sr")]
        Serbian,
        [SearchValue("lang_sk")]
        Slovak,
        [SearchValue("lang_sl")]
        Slovenian,
        [SearchValue("lang_es")]
        Spanish,
        [SearchValue("lang_sv")]
        Swedish,
        /// <summary>
        /// Turkish is last, at value 35.
        /// </summary>
        [SearchValue("lang_tr")]
        Turkish
    }
}
