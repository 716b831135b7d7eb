/*
 * Reports whether a string parses as a DateTime under the current culture's formats.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace CALRAZO.Protocols.Validation
{
    /// <summary>
    /// Holds no instance state; every member is static, so the class works without being
    /// instantiated.
    /// </summary>
    public class ZipCodeUtils
    {
        #region Declarations

        /// <summary>
        /// {0} is replaced by a pattern body. The ^ and $ anchors force the whole value to be the
        /// code, not just a part of it.
        /// </summary>
        private const string MatchPattern = @"^{0}$";
        /// <summary>
        /// The \b anchors make a search hit start and end at a word boundary. For example, under
        /// US, "ZIP123456" yields nothing because there is no boundary between "P" and "1".
        /// </summary>
        private const string FindPattern = @"\b{0}\b";

        /// <summary>
        /// This field initializer runs before the static constructor body, so the dictionary
        /// already exists when the Add calls below run.
        /// </summary>
        private static readonly Dictionary<string, string> _patterns = new Dictionary<string, string>();
        /// <summary>
        /// Has the same keys as _patterns. Each value is the pattern wrapped in FindPattern.
        /// </summary>
        private static readonly Dictionary<string, Regex> _findRegexes;
        /// <summary>
        /// Has the same keys as _patterns. Each value is the pattern wrapped in MatchPattern.
        /// </summary>
        private static readonly Dictionary<string, Regex> _matchRegexes;

        #endregion

        /// <summary>
        /// Dictionary.Add throws on a duplicate key. A repeated entry here would make the type fail
        /// to initialize, which makes every member of the class unusable.
        /// </summary>
        static ZipCodeUtils()
        {
            // Most entries begin with an optional prefix: the country code followed by "-" or " ",
            // or the code alone, or nothing. Bodies of ".*" accept any single-line value,
            // including an empty one, when anchored.
            _patterns.Add("AE", @"(((AE[- ])?)|((AE)?)).*");
            _patterns.Add("AF", @"(((AF[- ])?)|((AF)?)).*");
            _patterns.Add("AG", @"(((AG[- ])?)|((AG)?)).*");
            _patterns.Add("AI", @"(((AI[- ])?)|((AI)?)).*");
            _patterns.Add("AL", @"(((AL[- ])?)|((AL)?)).*");
            // Under the anchors, "AM 123456" and "1234" both pass, while "12345" fails both
            // alternatives.
            _patterns.Add("AM", @"(((AM[- ])?)|((AM)?))((\d{6})|(\d{4}))");
            _patterns.Add("AN", @"(((AN[- ])?)|((AN)?)).*");
            _patterns.Add("AO", @"(((AO[- ])?)|((AO)?)).*");
            _patterns.Add("AQ", @"(((AQ[- ])?)|((AQ)?)).*");
            _patterns.Add("AR", @"[A-Z]\d{4}[A-Z]{3}");
            _patterns.Add("AS", @"(((AS[- ])?)|((AS)?)).*");
            // Also allows the one-letter prefix. For example, "AT-1010", "A 1010", "A1010" and
            // "1010" all match the anchored form.
            _patterns.Add("AT", @"(((AT[- ])?)|((AT)?)|((A[- ])?)|((A)?))\d{4}");
            _patterns.Add("AU", @"(((AU[- ])?)|((AU)?))\d{4}");
            _patterns.Add("AW", @"(((AW[- ])?)|((AW)?)).*");
            _patterns.Add("AX", @"(((AX[- ])?)|((AX)?)).*");
            _patterns.Add("AZ", @"(((AZ[- ])?)|((AZ)?))\d{4}");
            _patterns.Add("BA", @"(((BA[- ])?)|((BA)?))\d{5}");
            _patterns.Add("BB", @"(((BB[- ])?)|((BB)?)).*");
            _patterns.Add("BD", @"(((BD[- ])?)|((BD)?))\d{4}");
            _patterns.Add("BE", @"(((BE[- ])?)|((BE)?)|((B[- ])?)|((B)?))\d{4}");
            _patterns.Add("BF", @"(((BF[- ])?)|((BF)?)).*");
            _patterns.Add("BG", @"(((BG[- ])?)|((BG)?))\d{4}");
            _patterns.Add("BH", @"(((BH[- ])?)|((BH)?))\d{3,4}");
            _patterns.Add("BI", @"(((BI[- ])?)|((BI)?)).*");
            _patterns.Add("BJ", @"(((BJ[- ])?)|((BJ)?)).*");
            _patterns.Add("BM", @"(((BM[- ])?)|((BM)?))[A-Z0-9]{2} [A-Z0-9]{2}");
            _patterns.Add("BN", @"(((BN[- ])?)|((BN)?))[A-Z]{2}\d{4}");
            _patterns.Add("BO", @"(((BO[- ])?)|((BO)?)).*");
            _patterns.Add("BR", @"(((BR[- ])?)|((BR)?))\d{5}-\d{3}");
            _patterns.Add("BS", @"(((BS[- ])?)|((BS)?)).*");
            _patterns.Add("BT", @"(((BT[- ])?)|((BT)?)).*");
            _patterns.Add("BV", @"(((BV[- ])?)|((BV)?)).*");
            _patterns.Add("BW", @"(((BW[- ])?)|((BW)?)).*");
            _patterns.Add("BY", @"(((BY[- ])?)|((BY)?))\d{6}");
            _patterns.Add("BZ", @"(((BZ[- ])?)|((BZ)?)).*");
            _patterns.Add("CA", @"(((CA[- ])?)|((CA)?)).*");
            _patterns.Add("CC", @"(((CC[- ])?)|((CC)?)).*");
            _patterns.Add("CD", @"(((CD[- ])?)|((CD)?)).*");
            _patterns.Add("CF", @"(((CF[- ])?)|((CF)?)).*");
            _patterns.Add("CG", @"(((CG[- ])?)|((CG)?)).*");
            _patterns.Add("CH", @"(((CH[- ])?)|((CH)?))\d{4}");
            _patterns.Add("CI", @"(((CI[- ])?)|((CI)?)).*");
            _patterns.Add("CK", @"(((CK[- ])?)|((CK)?)).*");
            _patterns.Add("CL", @"(((CL[- ])?)|((CL)?))\d{7}");
            _patterns.Add("CM", @"(((CM[- ])?)|((CM)?)).*");
            _patterns.Add("CN", @"(((CN[- ])?)|((CN)?))\d{6}");
            _patterns.Add("CO", @"(((CO[- ])?)|((CO)?)).*");
            _patterns.Add("CR", @"(((CR[- ])?)|((CR)?))\d{4}");
            _patterns.Add("CU", @"(((CU[- ])?)|((CU)?))CP \d{5}");
            _patterns.Add("CV", @"(((CV[- ])?)|((CV)?))\d{4}");
            _patterns.Add("CX", @"(((CX[- ])?)|((CX)?)).*");
            _patterns.Add("CY", @"(((CY[- ])?)|((CY)?))\d{4}");
            _patterns.Add("CZ", @"(((CZ[- ])?)|((CZ)?))\d{3} \d{2}");
            _patterns.Add("DE", @"(((DE[- ])?)|((DE)?)|((D[- ])?)|((D)?))\d{5}");
            _patterns.Add("DJ", @"(((DJ[- ])?)|((DJ)?)).*");
            _patterns.Add("DK", @"(((DK[- ])?)|((DK)?))\d{4}");
            _patterns.Add("DM", @"(((DM[- ])?)|((DM)?)).*");
            _patterns.Add("DO", @"(((DO[- ])?)|((DO)?))\d{5}");
            _patterns.Add("DZ", @"(((DZ[- ])?)|((DZ)?))\d{5}");
            _patterns.Add("EC", @"(((EC[- ])?)|((EC)?))[A-Z]\d{4}[A-Z]");
            _patterns.Add("EE", @"(((EE[- ])?)|((EE)?))\d{5}");
            _patterns.Add("EG", @"(((EG[- ])?)|((EG)?))\d{5}");
            _patterns.Add("EH", @"(((EH[- ])?)|((EH)?)).*");
            _patterns.Add("ER", @"(((ER[- ])?)|((ER)?)).*");
            _patterns.Add("ES", @"(((ES[- ])?)|((ES)?)|((E[- ])?)|((E)?))\d{5}");
            _patterns.Add("ET", @"(((ET[- ])?)|((ET)?))\d{4}");
            _patterns.Add("FI", @"(((FI[- ])?)|((FI)?))\d{5}");
            // The separator is required after the optional prefix. A value therefore has to
            // contain a "-" or a space, either after "FJ" or at the very start.
            _patterns.Add("FJ", @"(((FJ[- ])?)|((FJ)?))[- ].*");
            _patterns.Add("FK", @"(((FK[- ])?)|((FK)?))FIQQ 1ZZ");
            _patterns.Add("FM", @"(((FM[- ])?)|((FM)?)).*");
            _patterns.Add("FO", @"(((FO[- ])?)|((FO)?)).*");
            _patterns.Add("FR", @"(((FR[- ])?)|((FR)?)|((F[- ])?)|((F)?))\d{5}");
            _patterns.Add("GA", @"(((GA[- ])?)|((GA)?)).*");
            _patterns.Add("GB", @"(((GB[- ])?)|((GB)?))[A-Z]{1,2}[0-9][0-9A-Z]? [0-9][A-Z]{2}");
            // The key "UK" reuses the GB pattern, so a prefixed value under "UK" matches only with
            // a "GB" prefix.
            _patterns.Add("UK", @"(((GB[- ])?)|((GB)?))[A-Z]{1,2}[0-9][0-9A-Z]? [0-9][A-Z]{2}");
            _patterns.Add("GD", @"(((GD[- ])?)|((GD)?)).*");
            _patterns.Add("GE", @"(((GE[- ])?)|((GE)?))\d{4}");
            _patterns.Add("GF", @"(((GF[- ])?)|((GF)?))\d{5}");
            _patterns.Add("GG", @"(((GG[- ])?)|((GG)?)).*");
            _patterns.Add("GH", @"(((GH[- ])?)|((GH)?)).*");
            _patterns.Add("GI", @"(((GI[- ])?)|((GI)?)).*");
            _patterns.Add("GL", @"(((GL[- ])?)|((GL)?)).*");
            _patterns.Add("GM", @"(((GM[- ])?)|((GM)?)).*");
            _patterns.Add("GN", @"(((GN[- ])?)|((GN)?))\d{3} BP \d+");
            _patterns.Add("GP", @"(((GP[- ])?)|((GP)?)).*");
            _patterns.Add("GQ", @"(((GQ[- ])?)|((GQ)?)).*");
            // Under the key "EL", the accepted prefix is "GR", not "EL".
            _patterns.Add("EL", @"(((GR[- ])?)|((GR)?))\d{5}");
            _patterns.Add("GS", @"(((GS[- ])?)|((GS)?)).*");
            _patterns.Add("GT", @"(((GT[- ])?)|((GT)?))\d{5}");
            _patterns.Add("GU", @"(((GU[- ])?)|((GU)?)).*");
            _patterns.Add("GW", @"(((GW[- ])?)|((GW)?))\d{4}");
            _patterns.Add("GY", @"(((GY[- ])?)|((GY)?)).*");
            _patterns.Add("HK", @"(((HK[- ])?)|((HK)?)).*");
            _patterns.Add("HM", @"(((HM[- ])?)|((HM)?)).*");
            _patterns.Add("HN", @"(((HN[- ])?)|((HN)?))[A-Z]{2}\d{4}");
            _patterns.Add("HR", @"(((HR[- ])?)|((HR)?))\d{5}");
            // No optional-prefix group, so the literal "HT" is required. "HT1234" matches and
            // "1234" does not.
            _patterns.Add("HT", @"HT\d{4}");
            _patterns.Add("HU", @"(((HU[- ])?)|((HU)?)|((H[- ])?)|((H)?))\d{4}");
            _patterns.Add("ID", @"(((ID[- ])?)|((ID)?))\d{5}");
            _patterns.Add("IE", @"(((IE[- ])?)|((IE)?)).*");
            _patterns.Add("IL", @"(((IL[- ])?)|((IL)?))\d{5}");
            _patterns.Add("IM", @"(((IM[- ])?)|((IM)?)).*");
            _patterns.Add("IN", @"(((IN[- ])?)|((IN)?))((\d{6})|(\d{3} \d{3}))");
            _patterns.Add("IO", @"(((IO[- ])?)|((IO)?)).*");
            _patterns.Add("IQ", @"(((IQ[- ])?)|((IQ)?))\d{5}");
            _patterns.Add("IR", @"(((IR[- ])?)|((IR)?))\d{10}");
            _patterns.Add("IS", @"(((IS[- ])?)|((IS)?))\d{3}");
            _patterns.Add("IT", @"(((IT[- ])?)|((IT)?))\d{5}");
            _patterns.Add("JE", @"(((JE[- ])?)|((JE)?)).*");
            _patterns.Add("JM", @"(((JM[- ])?)|((JM)?)).*");
            _patterns.Add("JO", @"(((JO[- ])?)|((JO)?))\d{5}");
            _patterns.Add("JP", @"(((JP[- ])?)|((JP)?))\d{3}-\d{4}");
            _patterns.Add("KE", @"(((KE[- ])?)|((KE)?))\d{5}");
            _patterns.Add("KG", @"(((KG[- ])?)|((KG)?))\d{6}");
            _patterns.Add("KH", @"(((KH[- ])?)|((KH)?))\d{5}");
            _patterns.Add("KI", @"(((KI[- ])?)|((KI)?)).*");
            _patterns.Add("KM", @"(((KM[- ])?)|((KM)?)).*");
            _patterns.Add("KN", @"(((KN[- ])?)|((KN)?)).*");
            _patterns.Add("KP", @"(((KP[- ])?)|((KP)?)).*");
            _patterns.Add("KR", @"(((KR[- ])?)|((KR)?))\d{3}-\d{3}");
            _patterns.Add("KW", @"(((KW[- ])?)|((KW)?))\d{5}");
            _patterns.Add("KY", @"(((KY[- ])?)|((KY)?)).*");
            _patterns.Add("KZ", @"(((KZ[- ])?)|((KZ)?))\d{6}");
            _patterns.Add("LA", @"(((LA[- ])?)|((LA)?))\d{5}");
            _patterns.Add("LB", @"(((LB[- ])?)|((LB)?))\d{4}( \d{4})?");
            _patterns.Add("LC", @"(((LC[- ])?)|((LC)?)).*");
            _patterns.Add("LI", @"(((LI[- ])?)|((LI)?)).*");
            _patterns.Add("LK", @"(((LK[- ])?)|((LK)?)).*");
            _patterns.Add("LR", @"(((LR[- ])?)|((LR)?)).*");
            _patterns.Add("LS", @"(((LS[- ])?)|((LS)?)).*");
            _patterns.Add("LT", @"(((LT[- ])?)|((LT)?))\d{5}");
            _patterns.Add("LU", @"(((LU[- ])?)|((LU)?)|((L[- ])?)|((L)?))\d{4}");
            _patterns.Add("LV", @"(((LV[- ])?)|((LV)?))\d{4}");
            _patterns.Add("LY", @"(((LY[- ])?)|((LY)?)).*");
            _patterns.Add("MA", @"(((MA[- ])?)|((MA)?))\d{5}");
            _patterns.Add("MC", @"(((MC[- ])?)|((MC)?))\d{5}");
            _patterns.Add("MD", @"(((MD[- ])?)|((MD)?))\d{4}");
            _patterns.Add("ME", @"(((ME[- ])?)|((ME)?))\d{5}");
            _patterns.Add("MG", @"(((MG[- ])?)|((MG)?))\d{3}");
            _patterns.Add("MH", @"(((MH[- ])?)|((MH)?)).*");
            _patterns.Add("MK", @"(((MK[- ])?)|((MK)?))\d{4}");
            _patterns.Add("ML", @"(((ML[- ])?)|((ML)?)).*");
            _patterns.Add("MM", @"(((MM[- ])?)|((MM)?))\d{5}");
            _patterns.Add("MN", @"(((MN[- ])?)|((MN)?))\d{6}");
            _patterns.Add("MO", @"(((MO[- ])?)|((MO)?)).*");
            _patterns.Add("MP", @"(((MP[- ])?)|((MP)?)).*");
            _patterns.Add("MQ", @"(((MQ[- ])?)|((MQ)?)).*");
            _patterns.Add("MR", @"(((MR[- ])?)|((MR)?)).*");
            _patterns.Add("MS", @"(((MS[- ])?)|((MS)?)).*");
            _patterns.Add("MT", @"(((MT[- ])?)|((MT)?))[A-Z]{3} \d{4}");
            _patterns.Add("MU", @"(((MU[- ])?)|((MU)?))[A-Z]{3}\d{2}[A-Z]{3}");
            _patterns.Add("MV", @"(((MV[- ])?)|((MV)?))\d{5}");
            _patterns.Add("MW", @"(((MW[- ])?)|((MW)?)).*");
            _patterns.Add("MX", @"(((MX[- ])?)|((MX)?))\d{5}");
            _patterns.Add("MY", @"(((MY[- ])?)|((MY)?))\d{5}");
            _patterns.Add("MZ", @"(((MZ[- ])?)|((MZ)?))\d{4}");
            _patterns.Add("NA", @"(((NA[- ])?)|((NA)?)).*");
            _patterns.Add("NC", @"(((NC[- ])?)|((NC)?)).*");
            _patterns.Add("NE", @"(((NE[- ])?)|((NE)?))\d{4}");
            _patterns.Add("NF", @"(((NF[- ])?)|((NF)?)).*");
            _patterns.Add("NG", @"(((NG[- ])?)|((NG)?))\d{6}");
            _patterns.Add("NI", @"(((NI[- ])?)|((NI)?))\d{3}-\d{3}-\d{1}");
            _patterns.Add("NL", @"(((NL[- ])?)|((NL)?))\d{4}( [A-Z]{2})?");
            _patterns.Add("NO", @"(((NO[- ])?)|((NO)?))\d{4}");
            _patterns.Add("NP", @"(((NP[- ])?)|((NP)?))\d{5}");
            _patterns.Add("NR", @"(((NR[- ])?)|((NR)?)).*");
            _patterns.Add("NU", @"(((NU[- ])?)|((NU)?)).*");
            _patterns.Add("NZ", @"(((NZ[- ])?)|((NZ)?))\d{4}");
            _patterns.Add("OM", @"(((OM[- ])?)|((OM)?))\d{3}");
            _patterns.Add("PA", @"(((PA[- ])?)|((PA)?)).*");
            _patterns.Add("PE", @"(((PE[- ])?)|((PE)?)).*");
            _patterns.Add("PF", @"(((PF[- ])?)|((PF)?)).*");
            _patterns.Add("PG", @"(((PG[- ])?)|((PG)?))\d{3}");
            _patterns.Add("PH", @"(((PH[- ])?)|((PH)?))\d{4}");
            _patterns.Add("PK", @"(((PK[- ])?)|((PK)?))\d{5}");
            _patterns.Add("PL", @"(((PL[- ])?)|((PL)?))\d{2}-\d{3}");
            _patterns.Add("PM", @"(((PM[- ])?)|((PM)?)).*");
            _patterns.Add("PN", @"(((PN[- ])?)|((PN)?)).*");
            _patterns.Add("PR", @"(((PR[- ])?)|((PR)?)).*");
            _patterns.Add("PS", @"(((PS[- ])?)|((PS)?)).*");
            _patterns.Add("PT", @"(((PT[- ])?)|((PT)?))((\d{4}-\d{3})|(\d{4}))");
            _patterns.Add("PW", @"(((PW[- ])?)|((PW)?)).*");
            _patterns.Add("PY", @"(((PY[- ])?)|((PY)?))\d{4}");
            _patterns.Add("QA", @"(((QA[- ])?)|((QA)?)).*");
            _patterns.Add("RE", @"(((RE[- ])?)|((RE)?)).*");
            _patterns.Add("RO", @"(((RO[- ])?)|((RO)?))((\d{6})|(\d{5})|(\d{4}))");
            _patterns.Add("RS", @"(((RS[- ])?)|((RS)?))\d{5}");
            _patterns.Add("RU", @"(((RU[- ])?)|((RU)?))\d{6}");
            _patterns.Add("RW", @"(((RW[- ])?)|((RW)?)).*");
            _patterns.Add("SA", @"(((SA[- ])?)|((SA)?))\d{5}");
            _patterns.Add("SB", @"(((SB[- ])?)|((SB)?)).*");
            _patterns.Add("SC", @"(((SC[- ])?)|((SC)?)).*");
            _patterns.Add("SD", @"(((SD[- ])?)|((SD)?))\d{5}");
            _patterns.Add("SE", @"(((SE[- ])?)|((SE)?))\d{3} \d{2}");
            _patterns.Add("SG", @"(((SG[- ])?)|((SG)?))\d{6}");
            _patterns.Add("SH", @"(((SH[- ])?)|((SH)?)).*");
            _patterns.Add("SI", @"(((SI[- ])?)|((SI)?))\d{4}");
            _patterns.Add("SJ", @"(((SJ[- ])?)|((SJ)?)).*");
            _patterns.Add("SK", @"(((SK[- ])?)|((SK)?))((\d{3} \d{2})|(\d{5}))");
            _patterns.Add("SL", @"(((SL[- ])?)|((SL)?)).*");
            _patterns.Add("SM", @"(((SM[- ])?)|((SM)?))\d{5}");
            _patterns.Add("SN", @"(((SN[- ])?)|((SN)?))\d{5}");
            // The body requires exactly two spaces between the letters and the digits.
            _patterns.Add("SO", @"(((SO[- ])?)|((SO)?))[A-Z]{2}  \d{5}");
            _patterns.Add("SR", @"(((SR[- ])?)|((SR)?)).*");
            _patterns.Add("ST", @"(((ST[- ])?)|((ST)?)).*");
            _patterns.Add("SV", @"(((SV[- ])?)|((SV)?))CP \d{4}");
            _patterns.Add("SY", @"(((SY[- ])?)|((SY)?)).*");
            _patterns.Add("SZ", @"(((SZ[- ])?)|((SZ)?))[A-Z]\d{3}");
            _patterns.Add("TC", @"(((TC[- ])?)|((TC)?)).*");
            _patterns.Add("TD", @"(((TD[- ])?)|((TD)?)).*");
            _patterns.Add("TF", @"(((TF[- ])?)|((TF)?)).*");
            _patterns.Add("TG", @"(((TG[- ])?)|((TG)?)).*");
            _patterns.Add("TH", @"(((TH[- ])?)|((TH)?))\d{5}");
            _patterns.Add("TJ", @"(((TJ[- ])?)|((TJ)?))\d{6}");
            _patterns.Add("TK", @"(((TK[- ])?)|((TK)?)).*");
            _patterns.Add("TL", @"(((TL[- ])?)|((TL)?)).*");
            _patterns.Add("TM", @"(((TM[- ])?)|((TM)?))\d{6}");
            _patterns.Add("TN", @"(((TN[- ])?)|((TN)?))\d{4}");
            _patterns.Add("TO", @"(((TO[- ])?)|((TO)?)).*");
            _patterns.Add("TR", @"(((TR[- ])?)|((TR)?))\d{5}");
            _patterns.Add("TT", @"(((TT[- ])?)|((TT)?)).*");
            _patterns.Add("TV", @"(((TV[- ])?)|((TV)?)).*");
            _patterns.Add("TW", @"(((TW[- ])?)|((TW)?)).*");
            _patterns.Add("TZ", @"(((TZ[- ])?)|((TZ)?)).*");
            _patterns.Add("UA", @"(((UA[- ])?)|((UA)?))\d{5}");
            _patterns.Add("UG", @"(((UG[- ])?)|((UG)?)).*");
            _patterns.Add("UM", @"(((UM[- ])?)|((UM)?)).*");
            // The longer alternative comes first so a search returns "62704-1234" whole. With the
            // five-digit form first, the \b after "62704" would already succeed before the hyphen
            // and the "-1234" part would be lost.
            _patterns.Add("US", @"(((US[- ])?)|((US)?))((\d{5}-\d{4})|(\d{5}))");
            _patterns.Add("UY", @"(((UY[- ])?)|((UY)?))\d{5}");
            _patterns.Add("UZ", @"(((UZ[- ])?)|((UZ)?))\d{6}");
            _patterns.Add("VA", @"(((VA[- ])?)|((VA)?))\d{5}");
            _patterns.Add("VC", @"(((VC[- ])?)|((VC)?)).*");
            _patterns.Add("VE", @"(((VE[- ])?)|((VE)?))\d{4}");
            _patterns.Add("VG", @"(((VG[- ])?)|((VG)?)).*");
            _patterns.Add("VI", @"(((VI[- ])?)|((VI)?)).*");
            _patterns.Add("VN", @"(((VN[- ])?)|((VN)?))\d{6}");
            _patterns.Add("VU", @"(((VU[- ])?)|((VU)?)).*");
            _patterns.Add("WF", @"(((WF[- ])?)|((WF)?)).*");
            _patterns.Add("WS", @"(((WS[- ])?)|((WS)?)).*");
            _patterns.Add("YE", @"(((YE[- ])?)|((YE)?)).*");
            _patterns.Add("YT", @"(((YT[- ])?)|((YT)?)).*");
            _patterns.Add("ZA", @"(((ZA[- ])?)|((ZA)?))\d{4}");
            _patterns.Add("ZM", @"(((ZM[- ])?)|((ZM)?))\d{5}");
            _patterns.Add("ZW", @"(((ZW[- ])?)|((ZW)?)).*");

            // RegexOptions.Compiled makes the regexes costlier to build once here in exchange for
            // faster repeated matching. Each pattern is passed as a format argument, so its {n}
            // quantifiers are not parsed as format items.
            _findRegexes = _patterns.ToDictionary(
                x => x.Key,
                x => new Regex(string.Format(FindPattern, x.Value), RegexOptions.Compiled)
            );
            _matchRegexes = _patterns.ToDictionary(
                x => x.Key,
                x => new Regex(string.Format(MatchPattern, x.Value), RegexOptions.Compiled)
            );
        }

        /// <summary>
        /// Returns every non-overlapping hit of the country's search regex in the cleaned text, in
        /// order of position. Returns an empty array for empty input or for a missing or unknown
        /// country code. The returned values are taken from the cleaned text, not from addressLine:
        /// for DE, "Berlin (10115)" yields "10115".
        /// </summary>
        public static string[] FindZipCodes(string addressLine, string countryCode)
        {
            // This early return also keeps a null from reaching RemoveSpecialCharacters, which
            // would throw on str.Length.
            if (string.IsNullOrEmpty(addressLine))
                return new string[0];
            // The lookup is case-sensitive, so "de" is treated as unknown and returns an empty
            // array rather than throwing.
            if (string.IsNullOrEmpty(countryCode) || !_findRegexes.ContainsKey(countryCode))
                return new string[0];

            // The cleaning is done once, before matching, so every hit found by NextMatch comes
            // from the same cleaned string.
            var match = _findRegexes[countryCode].Match(RemoveSpecialCharacters(addressLine));
            if (!match.Success)
                return new string[0];

            List<string> result = new List<string>();
            // The first match has already been checked as successful, so a do-while can add it
            // before asking for the next one. NextMatch continues searching from the end of the
            // previous hit.
            do
            {
                result.Add(match.Value);
                match = match.NextMatch();
            }
            while (match.Success);

            return result.ToArray();
        }

        /// <summary>
        /// Returns true when any part of the joined lines contains a hit for the country's search
        /// regex. A whole line does not have to be a code. A null or empty array, or a missing or
        /// unknown country code, gives false.
        /// </summary>
        public static bool MatchZipCodeInAddress(string[] lines, string countryCode)
        {
            if (lines == null || lines.Length == 0)
            {
                return false;
            }

            // Both regex dictionaries are built from the same keys, so passing this check
            // guarantees the _findRegexes lookup below finds its entry.
            if (string.IsNullOrEmpty(countryCode) || !_matchRegexes.ContainsKey(countryCode))
            {
                return false;
            }

            // Joining with a line break keeps the end of one line from running into the start of
            // the next. For example, lines "101" and "15" cannot form "10115". string.Join treats
            // null elements as empty, so the cleaning step never receives null.
            var linesForMatching = RemoveSpecialCharacters(string.Join(Environment.NewLine, lines));

            return _findRegexes[countryCode].Match(linesForMatching).Success;
        }

        /// <summary>
        /// Checks the whole value against the anchored pattern, with no punctuation stripping. For
        /// US, "12345-6789" passes but "12345 " fails because of the trailing space.
        /// </summary>
        public static bool MatchZipCode(string zipCode, string countryCode)
        {
            // A null code is rejected with an exception, while an empty string simply fails to
            // match.
            if (zipCode == null)
                throw new ArgumentNullException("zipCode");
            if (string.IsNullOrEmpty(countryCode))
                return false;

            // Unlike the other methods, there is no key check here. A non-empty country code that
            // is not in the table makes the dictionary indexer throw KeyNotFoundException.
            return _matchRegexes[countryCode].Match(zipCode).Success;
        }

        /// <summary>
        /// Copies the input while dropping "(", ")", "[", "]", "," and ";". Every other character,
        /// including spaces and line breaks, is kept in its original order. For example, "[10115],
        /// Berlin;" becomes "10115 Berlin".
        /// </summary>
        private static string RemoveSpecialCharacters(string str)
        {
            // The buffer is sized for the worst case, where nothing is removed. The counter i
            // tracks how many slots are actually filled.
            char[] result = new char[str.Length];
            int i = 0;
            foreach (char c in str)
            {
                // Only these six characters are removed. Hyphens and spaces survive because
                // several patterns depend on them, such as "\d{5}-\d{3}" and "\d{3} \d{2}".
                if (!(c == '(' || c == ')' || c == '[' || c == ']' || c == ',' || c == ';'))
                {
                    result[i] = c;
                    i++;
                }
            }
            // Only the first i characters are used, so the unused tail of the buffer never reaches
            // the result.
            return new string(result, 0, i);
        }
    }
}
