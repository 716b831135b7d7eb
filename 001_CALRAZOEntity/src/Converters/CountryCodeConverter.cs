/*
 * Maps free-text country names to CountryCode values, and CountryCode values back to localized
 * text. String2CountryCode upper-cases its input and tries each step in turn: an exact match in a
 * fixed table of Polish and English spellings, three substring rules, a search of the CountryCodes
 * resource values for pl-PL, en-US and the current UI culture, and finally a parse of the text as
 * an enum member name. CountryCode2String reads the CountryCodes resource stored under the enum
 * member name. The culture list is static and shared by every caller, and it grows as new UI
 * cultures are seen.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Resources;
using CALRAZO.Entity.Resources;

namespace CALRAZO.Entity.Converters
{
    /// <summary>
    /// Holds only static state, so the lookup table and the culture list are shared by all calls
    /// for the lifetime of the application domain.
    /// </summary>
    public static class CountryCodeConverter
    {
        /// <summary>
        /// Cultures whose CountryCodes resources String2CountryCode searches. Only the keys are
        /// used; the bool values are never read. The list starts with pl-PL and en-US and gains an
        /// entry for each new current UI culture name met during a lookup. For example, after one
        /// call under de-DE, that culture is also searched on every later call.
        /// </summary>
        private static readonly Dictionary<string, bool> _supportedCultureNames = new Dictionary<string, bool>
        {
            { "pl-PL", true },
            { "en-US", true }
        };

        /// <summary>
        /// Exact-match table keyed by upper-case text. It mixes Polish names with and without
        /// diacritics, English names and a few short forms, and several keys map to the same code:
        /// CZESKIE, CZECHY and CZECH REPUBLIC all give CZ. Keys must stay upper case because
        /// lookups upper-case the input first. They must also stay unique, since a duplicate key
        /// would make the static initializer throw and leave the whole class unusable. The
        /// empty-string key makes an empty input resolve to PL.
        /// </summary>
        private static readonly IDictionary<string, CountryCode> _countryCodes =
            new Dictionary<string, CountryCode>
            {
                {string.Empty, CountryCode.PL},
                {"CZESKIE", CountryCode.CZ},
                {"CZECHY", CountryCode.CZ},
                {"AMERYKAŃSKIE", CountryCode.US},
                {"AMERYKANSKIE", CountryCode.US},
                {"WŁOSKIE", CountryCode.IT},
                {"WLOSKIE", CountryCode.IT},
                {"BELGIA", CountryCode.BE},
                {"BIAŁORUŚ", CountryCode.BY},
                {"BUŁGARIA", CountryCode.BG},
                {"DANIA", CountryCode.DK},
                {"ETIOPIA", CountryCode.ET},
                {"FIDŻI", CountryCode.FJ},
                {"FRANCJA", CountryCode.FR},
                {"GRECJA", CountryCode.EL},
                {"GUJANA", CountryCode.GY},
                {"HISZPANIA", CountryCode.ES},
                {"HOLANDIA", CountryCode.NL},
                {"HUN", CountryCode.HU},
                {"JAPONIA", CountryCode.JP},
                {"KOLUMBIA", CountryCode.CO},
                {"KOSOWO", CountryCode.XK},
                {"LIBAN", CountryCode.LB},
                {"LITWA", CountryCode.LT},
                {"MOZAMBIK", CountryCode.MZ},
                {"NIEMCY", CountryCode.DE},
                {"NORWEGIA", CountryCode.NO},
                {"PL", CountryCode.PL},
                {"POLSKIE", CountryCode.PL},
                {"POLSKA", CountryCode.PL},
                {"PORTUGALIA", CountryCode.PT},
                {"REP. POŁUDNIOWEJ AFRYKI", CountryCode.ZA},
                {"ROSJA", CountryCode.RU},
                {"RUMUNIA", CountryCode.RO},
                {"SŁOWACJA", CountryCode.SK},
                {"STANY ZJEDNOCZONE AMERYKI PÓŁNOCNEJ", CountryCode.US},
                {"SZWECJA", CountryCode.SE},
                {"TURCJA", CountryCode.TR},
                {"UKRAINA", CountryCode.UA},
                {"WATYKAN", CountryCode.VA},
                {"WIELKA BRYTANIA", CountryCode.GB},
                {"WLK. BRYTANIA", CountryCode.GB},
                {"WŁOCHY", CountryCode.IT},
                {"WYSPY ŚW. TOMASZA I KSIĄŻĘCA", CountryCode.ST},
				{"AFGHANISTAN", CountryCode.AF},
                {"ÅLAND ISLANDS", CountryCode.AX},
                {"ALBANIA", CountryCode.AL},
                {"ALGERIA", CountryCode.DZ},
                {"AMERICAN SAMOA", CountryCode.AS},
                {"ANDORRA", CountryCode.AD},
                {"ANGOLA", CountryCode.AO},
                {"ANGUILLA", CountryCode.AI},
                {"ANTARCTICA", CountryCode.AQ},
                {"ANTIGUA AND BARBUDA", CountryCode.AG},
                {"ARGENTINA", CountryCode.AR},
                {"ARMENIA", CountryCode.AM},
                {"ARUBA", CountryCode.AW},
                {"AUSTRALIA", CountryCode.AU},
                {"AUSTRIA", CountryCode.AT},
                {"AZERBAIJAN", CountryCode.AZ},
                {"BAHAMAS", CountryCode.BS},
                {"BAHRAIN", CountryCode.BH},
                {"BANGLADESH", CountryCode.BD},
                {"BARBADOS", CountryCode.BB},
                {"BELARUS", CountryCode.BY},
                {"BELGIUM", CountryCode.BE},
                {"BELIZE", CountryCode.BZ},
                {"BENIN", CountryCode.BJ},
                {"BERMUDA", CountryCode.BM},
                {"BHUTAN", CountryCode.BT},
                {"BOLIVIA, PLURINATIONAL STATE OF", CountryCode.BO},
                {"BOSNIA AND HERZEGOVINA", CountryCode.BA},
                {"BOŚNIA I HERCEGOWINA", CountryCode.BA},
                {"BOTSWANA", CountryCode.BW},
                {"BOUVET ISLAND", CountryCode.BV},
                {"BRAZIL", CountryCode.BR},
                {"BRITISH INDIAN OCEAN TERRITORY", CountryCode.IO},
                {"BRUNEI DARUSSALAM", CountryCode.BN},
                {"BULGARIA", CountryCode.BG},
                {"BURKINA FASO", CountryCode.BF},
                {"BURUNDI", CountryCode.BI},
                {"CAMBODIA", CountryCode.KH},
                {"CAMEROON", CountryCode.CM},
                {"CANADA", CountryCode.CA},
                {"CAPE VERDE", CountryCode.CV},
                {"CAYMAN ISLANDS", CountryCode.KY},
                {"CENTRAL AFRICAN REPUBLIC", CountryCode.CF},
                {"CHAD", CountryCode.TD},
                {"CHILE", CountryCode.CL},
                {"CHINA", CountryCode.CN},
                {"CHRISTMAS ISLAND", CountryCode.CX},
                {"COCOS (KEELING) ISLANDS", CountryCode.CC},
                {"COLOMBIA", CountryCode.CO},
                {"COMOROS", CountryCode.KM},
                {"CONGO", CountryCode.CG},
                {"CONGO, THE DEMOCRATIC REPUBLIC OF THE", CountryCode.CD},
                {"COOK ISLANDS", CountryCode.CK},
                {"COSTA RICA", CountryCode.CR},
                {"CÔTE D'IVOIRE", CountryCode.CI},
                {"CROATIA", CountryCode.HR},
                {"CUBA", CountryCode.CU},
                {"CYPRUS", CountryCode.CY},
                {"CZECH REPUBLIC", CountryCode.CZ},
                {"DENMARK", CountryCode.DK},
                {"DJIBOUTI", CountryCode.DJ},
                {"DOMINICA", CountryCode.DM},
                {"DOMINICAN REPUBLIC", CountryCode.DO},
                {"ECUADOR", CountryCode.EC},
                {"EGYPT", CountryCode.EG},
                {"EL SALVADOR", CountryCode.SV},
                {"EQUATORIAL GUINEA", CountryCode.GQ},
                {"ERITREA", CountryCode.ER},
                {"ESTONIA", CountryCode.EE},
                {"ETHIOPIA", CountryCode.ET},
                {"FALKLAND ISLANDS (MALVINAS)", CountryCode.FK},
                {"FAROE ISLANDS", CountryCode.FO},
                {"FIJI", CountryCode.FJ},
                {"FINLAND", CountryCode.FI},
                {"FRANCE", CountryCode.FR},
                {"FRENCH GUIANA", CountryCode.GF},
                {"FRENCH POLYNESIA", CountryCode.PF},
                {"FRENCH SOUTHERN TERRITORIES", CountryCode.TF},
                {"GABON", CountryCode.GA},
                {"GAMBIA", CountryCode.GM},
                {"GEORGIA", CountryCode.GE},
                {"GERMANY", CountryCode.DE},
                {"GHANA", CountryCode.GH},
                {"GIBRALTAR", CountryCode.GI},
                {"GREECE", CountryCode.EL},
                {"GREENLAND", CountryCode.GL},
                {"GRENADA", CountryCode.GD},
                {"GUADELOUPE", CountryCode.GP},
                {"GUAM", CountryCode.GU},
                {"GUATEMALA", CountryCode.GT},
                {"GUERNSEY", CountryCode.GG},
                {"GUINEA", CountryCode.GN},
                {"GUINEA-BISSAU", CountryCode.GW},
                {"GUYANA", CountryCode.GY},
                {"HAITI", CountryCode.HT},
                {"HEARD ISLAND AND MCDONALD ISLANDS", CountryCode.HM},
                {"HOLY SEE (VATICAN CITY STATE)", CountryCode.VA},
                {"HONDURAS", CountryCode.HN},
                {"HONG KONG", CountryCode.HK},
                {"HUNGARY", CountryCode.HU},
                {"ICELAND", CountryCode.IS},
                {"INDIA", CountryCode.IN},
                {"INDONESIA", CountryCode.ID},
                {"IRAN, ISLAMIC REPUBLIC OF", CountryCode.IR},
                {"IRAQ", CountryCode.IQ},
                {"IRELAND", CountryCode.IE},
                {"ISLE OF MAN", CountryCode.IM},
                {"ISRAEL", CountryCode.IL},
                {"ITALY", CountryCode.IT},
                {"JAMAICA", CountryCode.JM},
                {"JAPAN", CountryCode.JP},
                {"JERSEY", CountryCode.JE},
                {"JORDAN", CountryCode.JO},
                {"KAZAKHSTAN", CountryCode.KZ},
                {"KENYA", CountryCode.KE},
                {"KIRIBATI", CountryCode.KI},
                {"KOREA, DEMOCRATIC PEOPLE'S REPUBLIC OF", CountryCode.KP},
                {"KOREA, REPUBLIC OF", CountryCode.KR},
                {"KOSOVO", CountryCode.XK},
                {"KUWAIT", CountryCode.KW},
                {"KYRGYZSTAN", CountryCode.KG},
                {"LAO PEOPLE'S DEMOCRATIC REPUBLIC", CountryCode.LA},
                {"LATVIA", CountryCode.LV},
                {"LEBANON", CountryCode.LB},
                {"LESOTHO", CountryCode.LS},
                {"LIBERIA", CountryCode.LR},
                {"LIBYAN ARAB JAMAHIRIYA", CountryCode.LY},
                {"LIECHTENSTEIN", CountryCode.LI},
                {"LITHUANIA", CountryCode.LT},
                {"LUXEMBOURG", CountryCode.LU},
                {"MACAO", CountryCode.MO},
                {"MACEDONIA, THE FORMER YUGOSLAV REPUBLIC OF", CountryCode.MK},
                {"MADAGASCAR", CountryCode.MG},
                {"MALAWI", CountryCode.MW},
                {"MALAYSIA", CountryCode.MY},
                {"MALDIVES", CountryCode.MV},
                {"MALI", CountryCode.ML},
                {"MALTA", CountryCode.MT},
                {"MARSHALL ISLANDS", CountryCode.MH},
                {"MARTINIQUE", CountryCode.MQ},
                {"MAURITANIA", CountryCode.MR},
                {"MAURITIUS", CountryCode.MU},
                {"MAYOTTE", CountryCode.YT},
                {"MEXICO", CountryCode.MX},
                {"MICRONESIA, FEDERATED STATES OF", CountryCode.FM},
                {"MOLDOVA, REPUBLIC OF", CountryCode.MD},
                {"MONACO", CountryCode.MC},
                {"MONGOLIA", CountryCode.MN},
                {"MONTENEGRO", CountryCode.ME},
                {"MONTSERRAT", CountryCode.MS},
                {"MOROCCO", CountryCode.MA},
                {"MOZAMBIQUE", CountryCode.MZ},
                {"MYANMAR", CountryCode.MM},
                {"NAMIBIA", CountryCode.NA},
                {"NAURU", CountryCode.NR},
                {"NEPAL", CountryCode.NP},
                {"NETHERLANDS", CountryCode.NL},
                {"NETHERLANDS ANTILLES", CountryCode.AN},
                {"NEW CALEDONIA", CountryCode.NC},
                {"NEW ZEALAND", CountryCode.NZ},
                {"NICARAGUA", CountryCode.NI},
                {"NIGER", CountryCode.NE},
                {"NIGERIA", CountryCode.NG},
                {"NIUE", CountryCode.NU},
                {"NORFOLK ISLAND", CountryCode.NF},
                {"NORTHERN MARIANA ISLANDS", CountryCode.MP},
                {"NORWAY", CountryCode.NO},
                {"OMAN", CountryCode.OM},
                {"PAKISTAN", CountryCode.PK},
                {"PALAU", CountryCode.PW},
                {"PALESTINIAN TERRITORY, OCCUPIED", CountryCode.PS},
                {"PANAMA", CountryCode.PA},
                {"PAPUA NEW GUINEA", CountryCode.PG},
                {"PARAGUAY", CountryCode.PY},
                {"PERU", CountryCode.PE},
                {"PHILIPPINES", CountryCode.PH},
                {"PITCAIRN", CountryCode.PN},
                {"POLAND", CountryCode.PL},
                {"PORTUGAL", CountryCode.PT},
                {"PUERTO RICO", CountryCode.PR},
                {"QATAR", CountryCode.QA},
                {"RÉUNION", CountryCode.RE},
                {"ROMANIA", CountryCode.RO},
                {"RUSSIAN FEDERATION", CountryCode.RU},
                {"RWANDA", CountryCode.RW},
                {"SAINT BARTHÉLEMY", CountryCode.BL},
                {"SAINT HELENA, ASCENSION AND TRISTAN DA CUNHA", CountryCode.SH},
                {"SAINT KITTS AND NEVIS", CountryCode.KN},
                {"SAINT LUCIA", CountryCode.LC},
                {"SAINT MARTIN", CountryCode.MF},
                {"SAINT PIERRE AND MIQUELON", CountryCode.PM},
                {"SAINT VINCENT AND THE GRENADINES", CountryCode.VC},
                {"SAMOA", CountryCode.WS},
                {"SAN MARINO", CountryCode.SM},
                {"SAO TOME AND PRINCIPE", CountryCode.ST},
                {"SAUDI ARABIA", CountryCode.SA},
                {"SENEGAL", CountryCode.SN},
                {"SERBIA", CountryCode.RS},
                {"SEYCHELLES", CountryCode.SC},
                {"SIERRA LEONE", CountryCode.SL},
                {"SINGAPORE", CountryCode.SG},
                {"SLOVAKIA", CountryCode.SK},
                {"SLOVENIA", CountryCode.SI},
                {"SOLOMON ISLANDS", CountryCode.SB},
                {"SOMALIA", CountryCode.SO},
                {"SOUTH AFRICA", CountryCode.ZA},
                {"SOUTH GEORGIA AND THE SOUTH SANDWICH ISLANDS", CountryCode.GS},
                {"SPAIN", CountryCode.ES},
                {"SRI LANKA", CountryCode.LK},
                {"SUDAN", CountryCode.SD},
                {"SURINAME", CountryCode.SR},
                {"SVALBARD AND JAN MAYEN", CountryCode.SJ},
                {"SWAZILAND", CountryCode.SZ},
                {"SWEDEN", CountryCode.SE},
                {"SWITZERLAND", CountryCode.CH},
                {"SYRIAN ARAB REPUBLIC", CountryCode.SY},
                {"TAIWAN, PROVINCE OF CHINA", CountryCode.TW},
                {"TAJIKISTAN", CountryCode.TJ},
                {"TANZANIA, UNITED REPUBLIC OF", CountryCode.TZ},
                {"THAILAND", CountryCode.TH},
                {"TIMOR-LESTE", CountryCode.TL},
                {"TOGO", CountryCode.TG},
                {"TOKELAU", CountryCode.TK},
                {"TONGA", CountryCode.TO},
                {"TRINIDAD AND TOBAGO", CountryCode.TT},
                {"TUNISIA", CountryCode.TN},
                {"TURKEY", CountryCode.TR},
                {"TURKMENISTAN", CountryCode.TM},
                {"TURKS AND CAICOS ISLANDS", CountryCode.TC},
                {"TUVALU", CountryCode.TV},
                {"UGANDA", CountryCode.UG},
                {"UKRAINE", CountryCode.UA},
                {"UNITED ARAB EMIRATES", CountryCode.AE},
                {"UNITED KINGDOM", CountryCode.UK},
                {"UNITED STATES", CountryCode.US},
                {"UNITED STATES MINOR OUTLYING ISLANDS", CountryCode.UM},
                {"URUGUAY", CountryCode.UY},
                {"UZBEKISTAN", CountryCode.UZ},
                {"VANUATU", CountryCode.VU},
                {"VENEZUELA, BOLIVARIAN REPUBLIC OF", CountryCode.VE},
                {"VIET NAM", CountryCode.VN},
                {"VIRGIN ISLANDS, BRITISH", CountryCode.VG},
                {"VIRGIN ISLANDS, U.S.", CountryCode.VI},
                {"WALLIS AND FUTUNA", CountryCode.WF},
                {"WESTERN SAHARA", CountryCode.EH},
                {"YEMEN", CountryCode.YE},
                {"ZAMBIA", CountryCode.ZM},
                {"ZIMBABWE", CountryCode.ZW}
            };

        #region String2CountryCode

        /// <summary>
        /// Resolves text to a CountryCode, returning at the first step that succeeds and throwing
        /// NotSupportedException when none does. A null argument throws NullReferenceException at
        /// the first line, before any lookup.
        /// </summary>
        public static CountryCode String2CountryCode(string countryCode)
        {
            // Upper-casing uses the current culture, which lets lower-case Polish input containing
            // ł match a table key written with Ł. This upper-cased value is also what reaches the
            // final enum parse and the exception message.
            countryCode = countryCode.ToUpper();
            // The exact lookup runs before the substring rules, so a listed name is never diverted
            // by them; for example, GERMANY returns DE straight from the table.
            if (_countryCodes.ContainsKey(countryCode))
            {
                return _countryCodes[countryCode];
            }
            // Any input containing one of these three upper-cased words anywhere, not only as a
            // whole word, is treated as an unset country and returns NOT_SET.
            if (countryCode.Contains("nieokreślony".ToUpper()) ||
                countryCode.Contains("inne".ToUpper()) ||
                countryCode.Contains("inny".ToUpper()))
            {
                return CountryCode.NOT_SET;
            }
            // This is a substring match, so any longer text containing this phrase also resolves
            // to NL.
            if (countryCode.Contains("The Netherlands (Holandia)".ToUpper()))
            {
                return CountryCode.NL;
            }
            // Catches variants of this phrase that have extra words around it; the full form
            // ending in PÓŁNOCNEJ is already handled by the table.
            if (countryCode.Contains("Stany Zjednoczone Ameryki".ToUpper()))
            {
                return CountryCode.US;
            }
            // Every exception inside this block is swallowed. A missing resource set, an unknown
            // culture name or a resource key that is not an enum member therefore ends the whole
            // resource search, including cultures not yet visited, and control falls through to
            // the final parse.
            try
            {
                var cultureName = CultureInfo.CurrentUICulture.Name;
                // The current UI culture is added to the shared static list here, before the loop
                // below enumerates it, because changing the dictionary during enumeration would
                // throw.
                if (!_supportedCultureNames.ContainsKey(cultureName))
                {
                    _supportedCultureNames.Add(cultureName, true);
                }

                foreach (string culture in _supportedCultureNames.Keys)
                {
                    // GetCultureInfo throws for a culture name the runtime does not know, and the
                    // catch below absorbs that.
                    CultureInfo cultureInfo = CultureInfo.GetCultureInfo(culture);
                    // A new ResourceManager is built on each pass, for the CountryCodes resources.
                    var resourceManager = new ResourceManager(typeof(CountryCodes));
                    // Both flags are true, so a culture without its own resources falls back to
                    // its parent and then to the neutral resources instead of yielding nothing.
                    ResourceSet resourceSet = resourceManager.GetResourceSet(cultureInfo, true, true);

                    foreach (DictionaryEntry entry in resourceSet)
                    {
                        // Compares whole values, ignoring case by upper-casing the resource text.
                        // Example: if an entry had key DE and value Deutschland, the input
                        // deutschland becomes DEUTSCHLAND, misses the table and the substring
                        // rules, matches here and returns DE.
                        if (entry.Value.ToString().ToUpper() == countryCode.ToUpper())
                        {
                            // The resource key, not its value, is parsed, so resource keys must be
                            // CountryCode member names or the parse throws into the catch above.
                            return
                                (CountryCode) Enum.Parse(typeof (CountryCode), entry.Key.ToString());
                        }
                    }
                }
            }
            catch (Exception)
            { //losing exception
            }

            try
            {
                // Last resort: the upper-cased text is parsed case-sensitively as a member name.
                // So a code such as de becomes DE and returns CountryCode.DE when no earlier step
                // matched. Enum.Parse also accepts a numeric string and returns that number cast
                // to CountryCode, even when no member has that value.
                return (CountryCode)Enum.Parse(typeof(CountryCode), countryCode);
            }
            catch (Exception)
            {
                // The message shows the upper-cased input, not the caller's original text.
                throw new NotSupportedException("Unknown country code <" + countryCode + ">");
            }
        }
        #endregion

        #region CountryCode2String

        /// <summary>
        /// Returns the CountryCodes resource text stored under the enum member name. GetString is
        /// called without a culture, so the current UI culture picks the language. A code with no
        /// entry, or with an empty one, raises KeyNotFoundException rather than returning null or
        /// empty.
        /// </summary>
        public static string CountryCode2String(CountryCode countryCode)
        {
            string cc = CountryCodes.ResourceManager.GetString(countryCode.ToString());
            if (string.IsNullOrEmpty(cc))
            {
                throw new KeyNotFoundException(string.Format("Missing resource for specified country code: {0}", countryCode.ToString()));
            }
            // String2CountryCode searches the same resources, including the current UI culture, so
            // text returned here normally converts back. It does not when an earlier step, such as
            // the table or a substring rule, claims that text first.
            return cc;
        }

        #endregion
    }
}
