/*
 * Lists the countries and territories a search can target, one enum member per place, each tagged
 * with attributes that hold its search settings as strings. Every member carries a Domain, a
 * Geolocation and a CountryFilter attribute, and some members also carry a System.ComponentModel
 * Description with a readable full name. The enum value itself holds only an integer, so code that
 * needs these strings has to read the attributes back from the member's field through reflection
 * at run time. No member sets an explicit number, so the values follow declaration order.
 */
using System.ComponentModel;
using dalmeTia.Search.Descriptors;
namespace dalmeTia.Search.Types
{
    /// <summary>
    /// Members have no explicit values, so the compiler numbers them from zero in declaration
    /// order: Afghanistan is 0, Albania 1, Algeria 2, AmericanSamoa 3, Andorra 4. Inserting,
    /// removing or reordering a member shifts every later number and changes what any integer
    /// already stored or cast from this type means. Because default(Country) is 0, an unset Country
    /// field reads as Afghanistan rather than as "no country".
    /// </summary>
    public enum Country
    {
        /// <summary>
        /// The first three attributes follow one pattern on every member: a Google host name, a
        /// lower-case two-letter Geolocation code, and a CountryFilter made of "country" plus that
        /// code in upper case. Here that gives google.com.af, af and countryAF; a new member should
        /// keep the filter in step with its code.
        /// </summary>
        [Domain("google.com.af")]
        [Geolocation("af")]
        [CountryFilter("countryAF")]
        Afghanistan,

        [Domain("google.al")]
        [Geolocation("al")]
        [CountryFilter("countryAL")]
        Albania,

        [Domain("google.dz")]
        [Geolocation("dz")]
        [CountryFilter("countryDZ")]
        Algeria,

        /// <summary>
        /// Description is the standard ComponentModel attribute and holds a spaced display name,
        /// here "American Samoa" for the run-together identifier AmericanSamoa. Members such as
        /// Andorra that have no Description carry no DescriptionAttribute at all, so any reader of
        /// it must handle its absence.
        /// </summary>
        [Domain("google.as")]
        [Geolocation("as")]
        [CountryFilter("countryAS")]
        [Description("American Samoa")]
        AmericanSamoa,

        [Domain("google.ad")]
        [Geolocation("ad")]
        [CountryFilter("countryAD")]
        Andorra,

        [Domain("google.co.ao")]
        [Geolocation("ao")]
        [CountryFilter("countryAO")]
        Angola,

        [Domain("google.com.ai")]
        [Geolocation("ai")]
        [CountryFilter("countryAI")]
        Anguilla,

        /// <summary>
        /// Antarctica shows that the enum covers regions without a country of their own. It follows
        /// the same pattern as the others: google.com.aq, aq and countryAQ.
        /// </summary>
        [Domain("google.com.aq")]
        [Geolocation("aq")]
        [CountryFilter("countryAQ")]
        Antarctica,

        /// <summary>
        /// Multi-word names get a Description that restores the spaces and the word "and", so
        /// "Antigua and Barbuda" is the display text for AntiguaAndBarbuda.
        /// </summary>
        [Domain("google.com.ag")]
        [Geolocation("ag")]
        [CountryFilter("countryAG")]
        [Description("Antigua and Barbuda")]
        AntiguaAndBarbuda,

        [Domain("google.com.ar")]
        [Geolocation("ar")]
        [CountryFilter("countryAR")]
        Argentina,

        [Domain("google.am")]
        [Geolocation("am")]
        [CountryFilter("countryAM")]
        Armenia,

        /// <summary>
        /// Aruba is the first of several members whose Domain is the generic google.com rather than
        /// a country host, while its Geolocation aw and filter countryAW stay specific. The Domain
        /// string alone therefore cannot tell these members apart.
        /// </summary>
        [Domain("google.com")]
        [Geolocation("aw")]
        [CountryFilter("countryAW")]
        Aruba,

        /// <summary>
        /// Domain and Geolocation need not share a code. Here the host is google.sh, the same host
        /// SaintHelena uses, while the Geolocation is ac and the filter countryAC.
        /// </summary>
        [Domain("google.sh")]
        [Geolocation("ac")]
        [CountryFilter("countryAC")]
        [Description("Ascension Island")]
        AscensionIsland,

        [Domain("google.com.au")]
        [Geolocation("au")]
        [CountryFilter("countryAU")]
        Australia,

        [Domain("google.at")]
        [Geolocation("at")]
        [CountryFilter("countryAT")]
        Austria,

        [Domain("google.az")]
        [Geolocation("az")]
        [CountryFilter("countryAZ")]
        Azerbaijan,

        [Domain("google.bs")]
        [Geolocation("bs")]
        [CountryFilter("countryBS")]
        Bahamas,

        [Domain("google.com.bh")]
        [Geolocation("bh")]
        [CountryFilter("countryBH")]
        Bahrain,

        [Domain("google.com.bd")]
        [Geolocation("bd")]
        [CountryFilter("countryBD")]
        Bangladesh,

        /// <summary>
        /// Barbados shares the generic google.com host with Aruba and others. Only its bb
        /// Geolocation and countryBB filter single it out.
        /// </summary>
        [Domain("google.com")]
        [Geolocation("bb")]
        [CountryFilter("countryBB")]
        Barbados,

        [Domain("google.by")]
        [Geolocation("by")]
        [CountryFilter("countryBY")]
        Belarus,

        [Domain("google.be")]
        [Geolocation("be")]
        [CountryFilter("countryBE")]
        Belgium,

        [Domain("google.com.bz")]
        [Geolocation("bz")]
        [CountryFilter("countryBZ")]
        Belize,

        [Domain("google.bj")]
        [Geolocation("bj")]
        [CountryFilter("countryBJ")]
        Benin,

        /// <summary>
        /// Bermuda also uses google.com, so the host is the same as for Barbados while the code bm
        /// differs.
        /// </summary>
        [Domain("google.com")]
        [Geolocation("bm")]
        [CountryFilter("countryBM")]
        Bermuda,

        [Domain("google.bt")]
        [Geolocation("bt")]
        [CountryFilter("countryBT")]
        Bhutan,

        [Domain("google.com.bo")]
        [Geolocation("bo")]
        [CountryFilter("countryBO")]
        Bolivia,

        /// <summary>
        /// The Description restores the spaced form of the identifier, "Bosnia and Herzegovina".
        /// </summary>
        [Domain("google.ba")]
        [Geolocation("ba")]
        [CountryFilter("countryBA")]
        [Description("Bosnia and Herzegovina")]
        BosniaAndHerzegovina,

        [Domain("google.co.bw")]
        [Geolocation("bw")]
        [CountryFilter("countryBW")]
        Botswana,

        /// <summary>
        /// BouvetIsland pairs the generic google.com host with the specific bv code and a spaced
        /// Description.
        /// </summary>
        [Domain("google.com")]
        [Geolocation("bv")]
        [CountryFilter("countryBV")]
        [Description("Bouvet Island")]
        BouvetIsland,

        [Domain("google.com.br")]
        [Geolocation("br")]
        [CountryFilter("countryBR")]
        Brazil,

        /// <summary>
        /// The host google.io uses the territory's own io code, the same value as its Geolocation,
        /// even though the Description names a long territory title.
        /// </summary>
        [Domain("google.io")]
        [Geolocation("io")]
        [CountryFilter("countryIO")]
        [Description("British Indian Ocean Territory")]
        BritishIndianOceanTerritory,

        /// <summary>
        /// The Description gives the longer "Brunei Darussalam", which is also kept as the
        /// identifier.
        /// </summary>
        [Domain("google.com.bn")]
        [Geolocation("bn")]
        [CountryFilter("countryBN")]
        [Description("Brunei Darussalam")]
        BruneiDarussalam,

        [Domain("google.bg")]
        [Geolocation("bg")]
        [CountryFilter("countryBG")]
        Bulgaria,

        [Domain("google.bf")]
        [Geolocation("bf")]
        [CountryFilter("countryBF")]
        [Description("Burkina Faso")]
        BurkinaFaso,

        [Domain("google.bi")]
        [Geolocation("bi")]
        [CountryFilter("countryBI")]
        Burundi,

        [Domain("google.com.kh")]
        [Geolocation("kh")]
        [CountryFilter("countryKH")]
        Cambodia,

        [Domain("google.cm")]
        [Geolocation("cm")]
        [CountryFilter("countryCM")]
        Cameroon,

        [Domain("google.ca")]
        [Geolocation("ca")]
        [CountryFilter("countryCA")]
        Canada,

        [Domain("google.cv")]
        [Geolocation("cv")]
        [CountryFilter("countryCV")]
        [Description("Cape Verde")]
        CapeVerde,

        /// <summary>
        /// CaymanIslands is another google.com member. Its ky code differs from the initials of its
        /// name, so the code must come from the attribute and not be derived from the identifier.
        /// </summary>
        [Domain("google.com")]
        [Geolocation("ky")]
        [CountryFilter("countryKY")]
        [Description("Cayman Islands")]
        CaymanIslands,

        [Domain("google.cf")]
        [Geolocation("cf")]
        [CountryFilter("countryCF")]
        [Description("Central African Republic")]
        CentralAfricanRepublic,

        [Domain("google.td")]
        [Geolocation("td")]
        [CountryFilter("countryTD")]
        Chad,

        [Domain("google.cl")]
        [Geolocation("cl")]
        [CountryFilter("countryCL")]
        Chile,

        [Domain("google.cn")]
        [Geolocation("cn")]
        [CountryFilter("countryCN")]
        China,

        /// <summary>
        /// ChristmasIsland uses google.com with the cx code, another code that cannot be guessed
        /// from the member name.
        /// </summary>
        [Domain("google.com")]
        [Geolocation("cx")]
        [CountryFilter("countryCX")]
        [Description("Christmas Island")]
        ChristmasIsland,

        /// <summary>
        /// The identifier CocosIslands drops the parenthesised "(Keeling)" that the Description
        /// keeps, so the identifier and the display text are not interchangeable.
        /// </summary>
        [Domain("google.cc")]
        [Geolocation("cc")]
        [CountryFilter("countryCC")]
        [Description("Cocos (Keeling) Islands")]
        CocosIslands,

        [Domain("google.com.co")]
        [Geolocation("co")]
        [CountryFilter("countryCO")]
        Colombia,

        /// <summary>
        /// Comoros uses google.com and has no Description, so the identifier is its only name.
        /// </summary>
        [Domain("google.com")]
        [Geolocation("km")]
        [CountryFilter("countryKM")]
        Comoros,

        [Domain("google.")]
        [Geolocation("cg")]
        [CountryFilter("countryCG")]
        Congo,

        /// <summary>
        /// The Description puts the distinguishing words after a comma, "Congo, the Democratic
        /// Republic of the", while the identifier reads CongoDemocraticRepublic.
        /// </summary>
        [Domain("google.cd")]
        [Geolocation("cd")]
        [CountryFilter("countryCD")]
        [Description("Congo, the Democratic Republic of the")]
        CongoDemocraticRepublic,

        [Domain("google.cg")]
        [Geolocation("cg")]
        [CountryFilter("countryCG")]
        [Description("Congo, Republic of the")]
        CongoRepublic,

        /// <summary>
        /// CookIslands points at google.co.uk, the same host as UnitedKingdom, while keeping its
        /// own ck Geolocation and countryCK filter.
        /// </summary>
        [Domain("google.co.uk")]
        [Geolocation("ck")]
        [CountryFilter("countryCK")]
        [Description("Cook Islands")]
        CookIslands,

        /// <summary>
        /// The host google.co.cr uses the co second-level label, which some other Central American
        /// members such as Nicaragua and Panama do not.
        /// </summary>
        [Domain("google.co.cr")]
        [Geolocation("cr")]
        [CountryFilter("countryCR")]
        [Description("Costa Rica")]
        CostaRica,

        /// <summary>
        /// IvoryCoast sits among the C entries, between CostaRica and CroatiaHrvatska, next to its
        /// Description's "Cote D'ivoire". Its value follows that position, not the alphabetical
        /// place of its identifier.
        /// </summary>
        [Domain("google.ci")]
        [Geolocation("ci")]
        [CountryFilter("countryCI")]
        [Description("Ivory Coast (Cote D'ivoire)")]
        IvoryCoast,

        /// <summary>
        /// The identifier CroatiaHrvatska carries the parenthesised local name from the Description
        /// as part of the member name.
        /// </summary>
        [Domain("google.hr")]
        [Geolocation("hr")]
        [CountryFilter("countryHR")]
        [Description("Croatia (Hrvatska)")]
        CroatiaHrvatska,

        [Domain("google.com.cu")]
        [Geolocation("cu")]
        [CountryFilter("countryCU")]
        Cuba,

        [Domain("google.com.cy")]
        [Geolocation("cy")]
        [CountryFilter("countryCY")]
        Cyprus,

        [Domain("google.cz")]
        [Geolocation("cz")]
        [CountryFilter("countryCZ")]
        [Description("Czech Republic")]
        CzechRepublic,

        [Domain("google.dk")]
        [Geolocation("dk")]
        [CountryFilter("countryDK")]
        Denmark,

        [Domain("google.dj")]
        [Geolocation("dj")]
        [CountryFilter("countryDJ")]
        Djibouti,

        [Domain("google.dm")]
        [Geolocation("dm")]
        [CountryFilter("countryDM")]
        Dominica,

        [Domain("google.com.do")]
        [Geolocation("do")]
        [CountryFilter("countryDO")]
        [Description("Dominican Republic")]
        DominicanRepublic,

        /// <summary>
        /// TimorLeste sits after DominicanRepublic, where the "East Timor" in its Description would
        /// fall. Its tl code and google.tl host match.
        /// </summary>
        [Domain("google.tl")]
        [Geolocation("tl")]
        [CountryFilter("countryTL")]
        [Description("Democratic Republic of Timor-Leste (East Timor)")]
        TimorLeste,

        [Domain("google.ec")]
        [Geolocation("ec")]
        [CountryFilter("countryEC")]
        Ecuador,

        [Domain("google.com.eg")]
        [Geolocation("eg")]
        [CountryFilter("countryEG")]
        Egypt,

        [Domain("google.com.sv")]
        [Geolocation("sv")]
        [CountryFilter("countrySV")]
        [Description("El Salvador")]
        ElSalvador,

        /// <summary>
        /// EquatorialGuinea uses google.com with the gq code, which does not follow from the
        /// member's initials.
        /// </summary>
        [Domain("google.com")]
        [Geolocation("gq")]
        [CountryFilter("countryGQ")]
        [Description("Equatorial Guinea")]
        EquatorialGuinea,

        /// <summary>
        /// Eritrea uses google.com with the er code and has no Description.
        /// </summary>
        [Domain("google.com")]
        [Geolocation("er")]
        [CountryFilter("countryER")]
        Eritrea,

        [Domain("google.ee")]
        [Geolocation("ee")]
        [CountryFilter("countryEE")]
        Estonia,

        [Domain("google.com.et")]
        [Geolocation("et")]
        [CountryFilter("countryET")]
        Ethiopia,

        /// <summary>
        /// EuropeanUnion uses the eu code for a union of countries, giving google.eu, eu and
        /// countryEU in the same pattern as single countries.
        /// </summary>
        [Domain("google.eu")]
        [Geolocation("eu")]
        [CountryFilter("countryEU")]
        [Description("European Union")]
        EuropeanUnion,

        /// <summary>
        /// FalklandIslands uses google.com, and its Description keeps the alternative name
        /// "(Malvinas)" that the identifier leaves out.
        /// </summary>
        [Domain("google.com")]
        [Geolocation("fk")]
        [CountryFilter("countryFK")]
        [Description("Falkland Islands (Malvinas)")]
        FalklandIslands,

        /// <summary>
        /// FaroeIslands uses google.com with the fo code.
        /// </summary>
        [Domain("google.com")]
        [Geolocation("fo")]
        [CountryFilter("countryFO")]
        [Description("Faroe Islands")]
        FaroeIslands,

        [Domain("google.com.fj")]
        [Geolocation("fj")]
        [CountryFilter("countryFJ")]
        Fiji,

        [Domain("google.fi")]
        [Geolocation("fi")]
        [CountryFilter("countryFI")]
        Finland,

        [Domain("google.fr")]
        [Geolocation("fr")]
        [CountryFilter("countryFR")]
        France,

        /// <summary>
        /// FranceMetropolitan shares google.fr with France but has its own fx code and countryFX
        /// filter. Two members can map to one host, so a host cannot be turned back into a single
        /// member.
        /// </summary>
        [Domain("google.fr")]
        [Geolocation("fx")]
        [CountryFilter("countryFX")]
        [Description("France, Metropolitan")]
        FranceMetropolitan,

        [Domain("google.gf")]
        [Geolocation("gf")]
        [CountryFilter("countryGF")]
        [Description("French Guiana")]
        FrenchGuiana,
        
        /// <summary>
        /// FrenchPolynesia also points at google.fr while keeping its own pf code.
        /// </summary>
        [Domain("google.fr")]
        [Geolocation("pf")]
        [CountryFilter("countryPF")]
        [Description("French Polynesia")]
        FrenchPolynesia,

        /// <summary>
        /// FrenchSouthernTerritories is a further google.fr member with the tf code, so google.fr
        /// is used by four members in total.
        /// </summary>
        [Domain("google.fr")]
        [Geolocation("tf")]
        [CountryFilter("countryTF")]
        [Description("French Southern Territories")]
        FrenchSouthernTerritories,
        
        [Domain("google.ga")]
        [Geolocation("ga")]
        [CountryFilter("countryGA")]
        Gabon,

        [Domain("google.gm")]
        [Geolocation("gm")]
        [CountryFilter("countryGM")]
        Gambia,

        [Domain("google.ge")]
        [Geolocation("ge")]
        [CountryFilter("countryGE")]
        Georgia,

        [Domain("google.de")]
        [Geolocation("de")]
        [CountryFilter("countryDE")]
        Germany,

        [Domain("google.com.gh")]
        [Geolocation("gh")]
        [CountryFilter("countryGH")]
        Ghana,

        [Domain("google.com.gi")]
        [Geolocation("gi")]
        [CountryFilter("countryGI")]
        Gibraltar,

        [Domain("google.gr")]
        [Geolocation("gr")]
        [CountryFilter("countryGR")]
        Greece,

        [Domain("google.gl")]
        [Geolocation("gl")]
        [CountryFilter("countryGL")]
        Greenland,

        /// <summary>
        /// Grenada uses google.com with the gd code.
        /// </summary>
        [Domain("google.com")]
        [Geolocation("gd")]
        [CountryFilter("countryGD")]
        Grenada,

        [Domain("google.gp")]
        [Geolocation("gp")]
        [CountryFilter("countryGP")]
        Guadeloupe,

        /// <summary>
        /// Guam uses google.com with the gu code.
        /// </summary>
        [Domain("google.com")]
        [Geolocation("gu")]
        [CountryFilter("countryGU")]
        Guam,

        [Domain("google.com.gt")]
        [Geolocation("gt")]
        [CountryFilter("countryGT")]
        Guatemala,

        /// <summary>
        /// Guinea uses google.com with the gn code.
        /// </summary>
        [Domain("google.com")]
        [Geolocation("gn")]
        [CountryFilter("countryGN")]
        Guinea,

        /// <summary>
        /// GuineaBissau uses google.com, and its Description keeps the hyphen "Guinea-Bissau" that
        /// an identifier cannot hold.
        /// </summary>
        [Domain("google.com")]
        [Geolocation("gw")]
        [CountryFilter("countryGW")]
        [Description("Guinea-Bissau")]
        GuineaBissau,

        [Domain("google.gy")]
        [Geolocation("gy")]
        [CountryFilter("countryGY")]
        Guyana,

        /// <summary>
        /// Guernsey is declared after Guyana rather than in alphabetical order, and its number
        /// follows that declared position.
        /// </summary>
        [Domain("google.gg")]
        [Geolocation("gg")]
        [CountryFilter("countryGG")]
        Guernsey,

        [Domain("google.ht")]
        [Geolocation("ht")]
        [CountryFilter("countryHT")]
        Haiti,

        /// <summary>
        /// HeardIslandAndMcdonaldIslands uses google.com with the hm code.
        /// </summary>
        [Domain("google.com")]
        [Geolocation("hm")]
        [CountryFilter("countryHM")]
        [Description("Heard Island and Mcdonald Islands")]
        HeardIslandAndMcdonaldIslands,

        /// <summary>
        /// HolySee shares google.it with Italy while keeping the va code and countryVA filter. The
        /// Description names "Vatican City State", which the identifier leaves out.
        /// </summary>
        [Domain("google.it")]
        [Geolocation("va")]
        [CountryFilter("countryVA")]
        [Description("Holy See (Vatican City State)")]
        HolySee,

        [Domain("google.hn")]
        [Geolocation("hn")]
        [CountryFilter("countryHN")]
        Honduras,

        [Domain("google.com.hk")]
        [Geolocation("hk")]
        [CountryFilter("countryHK")]
        [Description("Hong Kong")]
        HongKong,

        [Domain("google.hu")]
        [Geolocation("hu")]
        [CountryFilter("countryHU")]
        Hungary,

        [Domain("google.is")]
        [Geolocation("is")]
        [CountryFilter("countryIS")]
        Iceland,
        
        [Domain("google.co.in")]
        [Geolocation("in")]
        [CountryFilter("countryIN")]
        India,

        [Domain("google.co.id")]
        [Geolocation("id")]
        [CountryFilter("countryID")]
        Indonesia,

        /// <summary>
        /// The Description gives the long-form name "Iran, Islamic Republic of", while the
        /// identifier is the short name.
        /// </summary>
        [Domain("google.ir")]
        [Geolocation("ir")]
        [CountryFilter("countryIR")]
        [Description("Iran, Islamic Republic of")]
        Iran,

        [Domain("google.iq")]
        [Geolocation("iq")]
        [CountryFilter("countryIQ")]
        Iraq,
        
        [Domain("google.ie")]
        [Geolocation("ie")]
        [CountryFilter("countryIE")]
        Ireland,

        [Domain("google.im")]
        [Geolocation("im")]
        [CountryFilter("countryIM")]
        [Description("Isle of Man")]
        IsleOfMan,

        [Domain("google.co.il")]
        [Geolocation("il")]
        [CountryFilter("countryIL")]
        Israel,

        [Domain("google.it")]
        [Geolocation("it")]
        [CountryFilter("countryIT")]
        Italy,

        [Domain("google.com.jm")]
        [Geolocation("jm")]
        [CountryFilter("countryJM")]
        Jamaica,

        [Domain("google.co.jp")]
        [Geolocation("jp")]
        [CountryFilter("countryJP")]
        Japan,

        [Domain("google.je")]
        [Geolocation("je")]
        [CountryFilter("countryJE")]
        Jersey,

        [Domain("google.jo")]
        [Geolocation("jo")]
        [CountryFilter("countryJO")]
        Jordan,

        [Domain("google.kz")]
        [Geolocation("kz")]
        [CountryFilter("countryKZ")]
        Kazakhstan,

        [Domain("google.co.ke")]
        [Geolocation("ke")]
        [CountryFilter("countryKE")]
        Kenya,
        
        [Domain("google.ki")]
        [Geolocation("ki")]
        [CountryFilter("countryKI")]
        Kiribati,

        /// <summary>
        /// The identifier NorthKorea uses the common name, while the Description holds the formal
        /// "Korea, Democratic People's Republic of". It pairs with SouthKorea through the kp and kr
        /// codes.
        /// </summary>
        [Domain("google.kp")]
        [Geolocation("kp")]
        [CountryFilter("countryKP")]
        [Description("Korea, Democratic People's Republic of")]
        NorthKorea,

        /// <summary>
        /// SouthKorea's Description is "Korea, Republic of", and its host is google.co.kr with the
        /// kr code.
        /// </summary>
        [Domain("google.co.kr")]
        [Geolocation("kr")]
        [CountryFilter("countryKR")]
        [Description("Korea, Republic of")]
        SouthKorea,

        [Domain("google.com.kw")]
        [Geolocation("kw")]
        [CountryFilter("countryKW")]
        Kuwait,

        [Domain("google.kg")]
        [Geolocation("kg")]
        [CountryFilter("countryKG")]
        Kyrgyzstan,

        /// <summary>
        /// The identifier drops the apostrophe of "Lao People's Democratic Republic" that the
        /// Description keeps.
        /// </summary>
        [Domain("google.la")]
        [Geolocation("la")]
        [CountryFilter("countryLA")]
        [Description("Lao People's Democratic Republic")]
        LaoPeoplesDemocraticRepublic,

        [Domain("google.lv")]
        [Geolocation("lv")]
        [CountryFilter("countryLV")]
        Latvia,

        [Domain("google.com.lb")]
        [Geolocation("lb")]
        [CountryFilter("countryLB")]
        Lebanon,

        [Domain("google.co.ls")]
        [Geolocation("ls")]
        [CountryFilter("countryLS")]
        Lesotho,

        [Domain("google.com.lr")]
        [Geolocation("lr")]
        [CountryFilter("countryLR")]
        Liberia,

        /// <summary>
        /// The Description "Libyan Arab Jamahiriya" also serves as the identifier, with the spaces
        /// removed.
        /// </summary>
        [Domain("google.com.ly")]
        [Geolocation("ly")]
        [CountryFilter("countryLY")]
        [Description("Libyan Arab Jamahiriya")]
        LibyanArabJamahiriya,

        [Domain("google.li")]
        [Geolocation("li")]
        [CountryFilter("countryLI")]
        Liechtenstein,

        [Domain("google.lt")]
        [Geolocation("lt")]
        [CountryFilter("countryLT")]
        Lithuania,

        [Domain("google.lu")]
        [Geolocation("lu")]
        [CountryFilter("countryLU")]
        Luxembourg,

        [Domain("google.mo")]
        [Geolocation("mo")]
        [CountryFilter("countryMO")]
        Macao,

        [Domain("google.mk")]
        [Geolocation("mk")]
        [CountryFilter("countryMK")]
        [Description("Macedonia, the Former Yugosalv Republic of")]
        Macedonia,

        [Domain("google.mg")]
        [Geolocation("mg")]
        [CountryFilter("countryMG")]
        Madagascar,

        [Domain("google.mw")]
        [Geolocation("mw")]
        [CountryFilter("countryMW")]
        Malawi,

        [Domain("google.com.my")]
        [Geolocation("my")]
        [CountryFilter("countryMY")]
        Malaysia,

        [Domain("google.mv")]
        [Geolocation("mv")]
        [CountryFilter("countryMV")]
        Maldives,

        [Domain("google.ml")]
        [Geolocation("ml")]
        [CountryFilter("countryML")]
        Mali,

        [Domain("google.com.mt")]
        [Geolocation("mt")]
        [CountryFilter("countryMT")]
        Malta,

        [Domain("google.mh")]
        [Geolocation("mh")]
        [CountryFilter("countryMH")]
        [Description("Marshall Islands")]
        MarshallIslands,

        [Domain("google.mq")]
        [Geolocation("mq")]
        [CountryFilter("countryMQ")]
        Martinique,

        [Domain("google.mr")]
        [Geolocation("mr")]
        [CountryFilter("countryMR")]
        Mauritania,

        [Domain("google.mu")]
        [Geolocation("mu")]
        [CountryFilter("countryMU")]
        Mauritius,

        [Domain("google.yt")]
        [Geolocation("yt")]
        [CountryFilter("countryYT")]
        Mayotte,

        [Domain("google.com.mx")]
        [Geolocation("mx")]
        [CountryFilter("countryMX")]
        Mexico,

        /// <summary>
        /// The identifier is the short name Micronesia, while the Description holds "Micronesia,
        /// Federated States of" with the fm code.
        /// </summary>
        [Domain("google.fm")]
        [Geolocation("fm")]
        [CountryFilter("countryFM")]
        [Description("Micronesia, Federated States of")]
        Micronesia,

        /// <summary>
        /// The identifier is the short Moldova, and the Description has the comma-inverted long
        /// form with the md code.
        /// </summary>
        [Domain("google.md")]
        [Geolocation("md")]
        [CountryFilter("countryMD")]
        [Description("Moldova, Republic of")]
        Moldova,

        [Domain("google.mc")]
        [Geolocation("mc")]
        [CountryFilter("countryMC")]
        Monaco,

        [Domain("google.mn")]
        [Geolocation("mn")]
        [CountryFilter("countryMN")]
        Mongolia,

        [Domain("google.ms")]
        [Geolocation("ms")]
        [CountryFilter("countryMS")]
        Montserrat,

        [Domain("google.co.ma")]
        [Geolocation("ma")]
        [CountryFilter("countryMA")]
        Morocco,

        [Domain("google.co.mz")]
        [Geolocation("mz")]
        [CountryFilter("countryMZ")]
        Mozambique,

        [Domain("google.mm")]
        [Geolocation("mm")]
        [CountryFilter("countryMM")]
        Myanmar,

        [Domain("google.com.na")]
        [Geolocation("na")]
        [CountryFilter("countryNA")]
        Namibia,

        [Domain("google.nr")]
        [Geolocation("nr")]
        [CountryFilter("countryNR")]
        Nauru,

        [Domain("google.com.np")]
        [Geolocation("np")]
        [CountryFilter("countryNP")]
        Nepal,

        [Domain("google.nl")]
        [Geolocation("nl")]
        [CountryFilter("countryNL")]
        Netherlands,

        /// <summary>
        /// NetherlandsAntilles follows the same pattern with google.an, an and countryAN.
        /// </summary>
        [Domain("google.an")]
        [Geolocation("an")]
        [CountryFilter("countryAN")]
        [Description("Netherlands Antilles")]
        NetherlandsAntilles,

        [Domain("google.nc")]
        [Geolocation("nc")]
        [CountryFilter("countryNC")]
        [Description("New Caledonia")]
        NewCaledonia,

        [Domain("google.co.nz")]
        [Geolocation("nz")]
        [CountryFilter("countryNZ")]
        [Description("New Zealand")]
        NewZealand,

        [Domain("google.com.ni")]
        [Geolocation("ni")]
        [CountryFilter("countryNI")]
        Nicaragua,

        [Domain("google.ne")]
        [Geolocation("ne")]
        [CountryFilter("countryNE")]
        Niger,

        [Domain("google.com.ng")]
        [Geolocation("ng")]
        [CountryFilter("countryNG")]
        Nigeria,

        [Domain("google.nu")]
        [Geolocation("nu")]
        [CountryFilter("countryNU")]
        Niue,

        [Domain("google.com.nf")]
        [Geolocation("nf")]
        [CountryFilter("countryNF")]
        [Description("Norfolk Island")]
        NorfolkIsland,

        [Domain("google.mp")]
        [Geolocation("mp")]
        [CountryFilter("countryMP")]
        [Description("Northern Mariana Islands")]
        NorthernMarianaIslands,

        [Domain("google.no")]
        [Geolocation("no")]
        [CountryFilter("countryNO")]
        Norway,

        [Domain("google.com.om")]
        [Geolocation("om")]
        [CountryFilter("countryOM")]
        Oman,

        [Domain("google.com.pk")]
        [Geolocation("pk")]
        [CountryFilter("countryPK")]
        Pakistan,

        [Domain("google.pw")]
        [Geolocation("pw")]
        [CountryFilter("countryPW")]
        Palau,

        /// <summary>
        /// The Description and identifier both read "Palestinian Territory", with the ps code and
        /// google.ps host.
        /// </summary>
        [Domain("google.ps")]
        [Geolocation("ps")]
        [CountryFilter("countryPS")]
        [Description("Palestinian Territory")]
        PalestinianTerritory,

        [Domain("google.com.pa")]
        [Geolocation("pa")]
        [CountryFilter("countryPA")]
        Panama,

        [Domain("google.pg")]
        [Geolocation("pg")]
        [CountryFilter("countryPG")]
        [Description("Papua New Guinea")]
        PapuaNewGuinea,

        [Domain("google.com.py")]
        [Geolocation("py")]
        [CountryFilter("countryPY")]
        Paraguay,

        [Domain("google.com.pe")]
        [Geolocation("pe")]
        [CountryFilter("countryPE")]
        Peru,

        [Domain("google.com.ph")]
        [Geolocation("ph")]
        [CountryFilter("countryPH")]
        Philippines,

        /// <summary>
        /// The Description "Pitcairn Islands" is longer than the identifier Pitcairn.
        /// </summary>
        [Domain("google.pn")]
        [Geolocation("pn")]
        [CountryFilter("countryPN")]
        [Description("Pitcairn Islands")]
        Pitcairn,

        [Domain("google.pl")]
        [Geolocation("pl")]
        [CountryFilter("countryPL")]
        Poland,

        [Domain("google.pt")]
        [Geolocation("pt")]
        [CountryFilter("countryPT")]
        Portugal,

        [Domain("google.com.pr")]
        [Geolocation("pr")]
        [CountryFilter("countryPR")]
        [Description("Puerto Rico")]
        PuertoRico,

        [Domain("google.com.qa")]
        [Geolocation("qa")]
        [CountryFilter("countryQA")]
        Qatar,

        [Domain("google.re")]
        [Geolocation("re")]
        [CountryFilter("countryRE")]
        Reunion,

        [Domain("google.ro")]
        [Geolocation("ro")]
        [CountryFilter("countryRO")]
        Romania,

        /// <summary>
        /// The identifier Russia is the short name, while the Description gives "Russian
        /// Federation".
        /// </summary>
        [Domain("google.ru")]
        [Geolocation("ru")]
        [CountryFilter("countryRU")]
        [Description("Russian Federation")]
        Russia,

        [Domain("google.rw")]
        [Geolocation("rw")]
        [CountryFilter("countryRW")]
        Rwanda,

        /// <summary>
        /// SaintHelena uses google.sh, the same host as AscensionIsland, but has its own sh code
        /// and countrySH filter.
        /// </summary>
        [Domain("google.sh")]
        [Geolocation("sh")]
        [CountryFilter("countrySH")]
        [Description("Saint Helena")]
        SaintHelena,

        [Domain("google.kn")]
        [Geolocation("kn")]
        [CountryFilter("countryKN")]
        [Description("Saint Kitts and Nevis")]
        SaintKittsAndNevis,

        [Domain("google.com.lc")]
        [Geolocation("lc")]
        [CountryFilter("countryLC")]
        [Description("Saint Lucia")]
        SaintLucia,

        [Domain("google.pm")]
        [Geolocation("pm")]
        [CountryFilter("countryPM")]
        [Description("Saint Pierre and Miquelon")]
        SaintPierreAndMiquelon,

        [Domain("google.com.vc")]
        [Geolocation("vc")]
        [CountryFilter("countryVC")]
        [Description("Saint Vincent and the Grenadines")]
        SaintVincentAndTheGrenadines,

        [Domain("google.ws")]
        [Geolocation("ws")]
        [CountryFilter("countryWS")]
        Samoa,

        [Domain("google.sm")]
        [Geolocation("sm")]
        [CountryFilter("countrySM")]
        [Description("San Marino")]
        SanMarino,

        [Domain("google.st")]
        [Geolocation("st")]
        [CountryFilter("countryST")]
        [Description("Sao Tome and Principe")]
        SaoTomeAndPrincipe,

        [Domain("google.com.sa")]
        [Geolocation("sa")]
        [CountryFilter("countrySA")]
        [Description("Saudi Arabia")]
        SaudiArabia,

        [Domain("google.sn")]
        [Geolocation("sn")]
        [CountryFilter("countrySN")]
        Senegal,

        /// <summary>
        /// SerbiaAndMontenegro uses the cs code for a state union, giving google.cs, cs and
        /// countryCS in the usual pattern.
        /// </summary>
        [Domain("google.cs")]
        [Geolocation("cs")]
        [CountryFilter("countryCS")]
        [Description("State Union of Serbia and Montenegro")]
        SerbiaAndMontenegro,
        
        [Domain("google.sc")]
        [Geolocation("sc")]
        [CountryFilter("countrySC")]
        Seychelles,

        [Domain("google.com.sl")]
        [Geolocation("sl")]
        [CountryFilter("countrySL")]
        [Description("Sierra Leone")]
        SierraLeone,

        [Domain("google.com.sg")]
        [Geolocation("sg")]
        [CountryFilter("countrySG")]
        Singapore,

        [Domain("google.sk")]
        [Geolocation("sk")]
        [CountryFilter("countrySK")]
        Slovakia,

        [Domain("google.si")]
        [Geolocation("si")]
        [CountryFilter("countrySI")]
        Slovenia,

        [Domain("google.com.sb")]
        [Geolocation("sb")]
        [CountryFilter("countrySB")]
        [Description("Solomon Islands")]
        SolomonIslands,

        [Domain("google.so")]
        [Geolocation("so")]
        [CountryFilter("countrySO")]
        Somalia,

        [Domain("google.co.za")]
        [Geolocation("za")]
        [CountryFilter("countryZA")]
        [Description("South Africa")]
        SouthAfrica,

        /// <summary>
        /// This identifier is the longest in the enum. The Description restores the spaces and the
        /// lower-case "the".
        /// </summary>
        [Domain("google.gs")]
        [Geolocation("gs")]
        [CountryFilter("countryGS")]
        [Description("South Georgia and the South Sandwich Islands")]
        SouthGeorgiaAndTheSouthSandwichIslands,

        [Domain("google.es")]
        [Geolocation("es")]
        [CountryFilter("countryES")]
        Spain,

        [Domain("google.lk")]
        [Geolocation("lk")]
        [CountryFilter("countryLK")]
        [Description("Sri Lanka")]
        SriLanka,

        [Domain("google.sd")]
        [Geolocation("sd")]
        [CountryFilter("countrySD")]
        Sudan,

        [Domain("google.sr")]
        [Geolocation("sr")]
        [CountryFilter("countrySR")]
        Suriname,

        [Domain("google.sj")]
        [Geolocation("sj")]
        [CountryFilter("countrySJ")]
        [Description("Svalbard and Jan Mayen")]
        SvalbardAndJanMayen,

        [Domain("google.")]
        [Geolocation("sz")]
        [CountryFilter("countrySZ")]
        Swaziland,

        [Domain("google.se")]
        [Geolocation("se")]
        [CountryFilter("countrySE")]
        Sweden,

        [Domain("google.ch")]
        [Geolocation("ch")]
        [CountryFilter("countryCH")]
        Switzerland,

        /// <summary>
        /// The identifier is the short Syria, while the Description holds "Syrian Arab Republic".
        /// </summary>
        [Domain("google.sy")]
        [Geolocation("sy")]
        [CountryFilter("countrySY")]
        [Description("Syrian Arab Republic")]
        Syria,

        /// <summary>
        /// The identifier Taiwan is short, while the Description holds the fuller text, with
        /// google.com.tw and the tw code.
        /// </summary>
        [Domain("google.com.tw")]
        [Geolocation("tw")]
        [CountryFilter("countryTW")]
        [Description("Taiwan, Province of China")]
        Taiwan,

        [Domain("google.com.tj")]
        [Geolocation("tj")]
        [CountryFilter("countryTJ")]
        Tajikistan,

        /// <summary>
        /// The identifier Tanzania is short, while the Description gives the long form, with the
        /// co.tz second-level host.
        /// </summary>
        [Domain("google.co.tz")]
        [Geolocation("tz")]
        [CountryFilter("countryTZ")]
        [Description("Tanzania, United Republic of")]
        Tanzania,

        [Domain("google.co.th")]
        [Geolocation("th")]
        [CountryFilter("countryTH")]
        Thailand,

        [Domain("google.tg")]
        [Geolocation("tg")]
        [CountryFilter("countryTG")]
        Togo,

        [Domain("google.tk")]
        [Geolocation("tk")]
        [CountryFilter("countryTK")]
        Tokelau,

        [Domain("google.to")]
        [Geolocation("to")]
        [CountryFilter("countryTO")]
        Tonga,

        [Domain("google.tt")]
        [Geolocation("tt")]
        [CountryFilter("countryTT")]
        [Description("Trinidad and Tobago")]
        TrinidadAndTobago,

        [Domain("google.com.tn")]
        [Geolocation("tn")]
        [CountryFilter("countryTN")]
        Tunisia,

        [Domain("google.com.tr")]
        [Geolocation("tr")]
        [CountryFilter("countryTR")]
        Turkey,

        [Domain("google.tm")]
        [Geolocation("tm")]
        [CountryFilter("countryTM")]
        Turkmenistan,

        [Domain("google.tc")]
        [Geolocation("tc")]
        [CountryFilter("countryTC")]
        [Description("Turks and Caicos Islands")]
        TurksAndCaicosIslands,

        [Domain("google.tv")]
        [Geolocation("tv")]
        [CountryFilter("countryTV")]
        Tuvalu,

        [Domain("google.co.ug")]
        [Geolocation("ug")]
        [CountryFilter("countryUG")]
        Uganda,

        [Domain("google.ua")]
        [Geolocation("ua")]
        [CountryFilter("countryUA")]
        Ukraine,

        /// <summary>
        /// The Description restores the spacing of "United Arab Emirates", and the host google.ae
        /// uses the ae code directly.
        /// </summary>
        [Domain("google.ae")]
        [Geolocation("ae")]
        [CountryFilter("countryAE")]
        [Description("United Arab Emirates")]
        UnitedArabEmirates,

        /// <summary>
        /// UnitedKingdom's Geolocation is uk and its filter countryUK, following the same "country"
        /// plus upper-case code rule. Its host google.co.uk is shared with CookIslands.
        /// </summary>
        [Domain("google.co.uk")]
        [Geolocation("uk")]
        [CountryFilter("countryUK")]
        [Description("United Kingdom")]
        UnitedKingdom,

        /// <summary>
        /// UnitedStates uses google.us with the us code.
        /// </summary>
        [Domain("google.us")]
        [Geolocation("us")]
        [CountryFilter("countryUS")]
        [Description("United States")]
        UnitedStates,

        /// <summary>
        /// UnitedStatesMinorOutlyingIslands shares google.us with UnitedStates but keeps its own um
        /// code and countryUM filter.
        /// </summary>
        [Domain("google.us")]
        [Geolocation("um")]
        [CountryFilter("countryUM")]
        [Description("United States Minor Outlying Islands")]
        UnitedStatesMinorOutlyingIslands,

        [Domain("google.com.uy")]
        [Geolocation("uy")]
        [CountryFilter("countryUY")]
        Uruguay,

        [Domain("google.co.uz")]
        [Geolocation("uz")]
        [CountryFilter("countryUZ")]
        Uzbekistan,

        [Domain("google.vu")]
        [Geolocation("vu")]
        [CountryFilter("countryVU")]
        Vanuatu,

        [Domain("google.co.ve")]
        [Geolocation("ve")]
        [CountryFilter("countryVE")]
        Venezuela,

        [Domain("google.vn")]
        [Geolocation("vn")]
        [CountryFilter("countryVN")]
        Vietnam,

        /// <summary>
        /// The Description puts the qualifier after a comma, "Virgin Islands, British", while the
        /// identifier puts it first, BritishVirginIslands.
        /// </summary>
        [Domain("google.vg")]
        [Geolocation("vg")]
        [CountryFilter("countryVG")]
        [Description("Virgin Islands, British")]
        BritishVirginIslands,

        /// <summary>
        /// USVirginIslands uses the co.vi second-level host with the vi code, and its Description
        /// follows the same comma form as the British islands.
        /// </summary>
        [Domain("google.co.vi")]
        [Geolocation("vi")]
        [CountryFilter("countryVI")]
        [Description("Virgin Islands, U.S.")]
        USVirginIslands,

        [Domain("google.wf")]
        [Geolocation("wf")]
        [CountryFilter("countryWF")]
        [Description("Wallis and Futuna")]
        WallisAndFutuna,

        /// <summary>
        /// WesternSahara follows the usual pattern with google.eh, eh and countryEH.
        /// </summary>
        [Domain("google.eh")]
        [Geolocation("eh")]
        [CountryFilter("countryEH")]
        [Description("Western Sahara")]
        WesternSahara,

        [Domain("google.ye")]
        [Geolocation("ye")]
        [CountryFilter("countryYE")]
        Yemen,

        [Domain("google.co.zm")]
        [Geolocation("zm")]
        [CountryFilter("countryZM")]
        Zambia,

        /// <summary>
        /// Zimbabwe is the last member and has no trailing comma, so a member added after it needs
        /// one. A member appended at the end is the only kind of change that leaves every existing
        /// number unchanged.
        /// </summary>
        [Domain("google.co.zw")]
        [Geolocation("zw")]
        [CountryFilter("countryZW")]
        Zimbabwe
    }
}
