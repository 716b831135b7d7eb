/*
 * Checks and extracts postal codes per country, using a table of regular expressions keyed by
 * CountryCode that the static constructor builds once. Most entries are a country-specific body
 * preceded by an optional prefix made of the country letters, optionally followed by a hyphen or
 * space. MatchZipCode anchors an entry with ^ and $ to test one whole string, while FindZipCodes
 * and MatchZipCodeInAddress wrap it in word boundaries to search free text after brackets, commas
 * and semicolons are stripped. A new Regex is built on every call, and after construction the
 * table is only read.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using CALRAZO.Entity;
namespace CALRAZO.Validators
{
    /// <summary>
    /// All members are static, so every caller shares the one pattern table and no instance ever
    /// holds state.
    /// </summary>
    public class ZipCodeUtils
    {
        /// <summary>
        /// The body is inserted at {0} by string.Format. Braces inside the inserted argument, such
        /// as \d{5}, are not treated as format items, so they reach the regex unchanged.
        /// </summary>
        private const string MatchPattern = @"^{0}$";
        /// <summary>
        /// \b needs a word/non-word transition at both ends. For DE, the text "Postfach 123456"
        /// yields no match: no five-digit run inside the six digits has a boundary on both sides.
        /// </summary>
        private const string FindPattern = @"\b{0}\b";
        /// <summary>
        /// Maps each country to its pattern body. It is filled only in the static constructor, and
        /// Add throws on a repeated key, so each CountryCode may appear at most once.
        /// </summary>
        private static Dictionary<CountryCode, string> _patterns;

        /// <summary>
        /// Runs once, before the first use of any static member. An exception thrown here would
        /// make every later call on the class fail.
        /// </summary>
        static ZipCodeUtils()
        {
            _patterns = new Dictionary<CountryCode, string>();
            // A fixed literal with no optional prefix group: the whole value must be exactly this
            // text.
            _patterns.Add(CountryCode.AC, @"ASCN 1ZZ");
            // The usual prefix group accepts "AE-x", "AE x", "AEx" or no prefix, because both
            // alternatives are optional. Here the body is .*, so MatchZipCode accepts any
            // single-line string, including an empty one. In find mode, .* runs to the end of a
            // line, because . does not match a newline.
            _patterns.Add(CountryCode.AE, @"(((AE[- ])?)|((AE)?)).*");
            _patterns.Add(CountryCode.AF, @"(((AF[- ])?)|((AF)?)).*");
            _patterns.Add(CountryCode.AG, @"(((AG[- ])?)|((AG)?)).*");
            _patterns.Add(CountryCode.AI, @"(((AI[- ])?)|((AI)?)).*");
            _patterns.Add(CountryCode.AL, @"(((AL[- ])?)|((AL)?)).*");
            // The six-digit branch is tried before the four-digit one, so "375010" is taken whole.
            // A bare five-digit string matches neither branch.
            _patterns.Add(CountryCode.AM, @"(((AM[- ])?)|((AM)?))((\d{6})|(\d{4}))");
            _patterns.Add(CountryCode.AN, @"(((AN[- ])?)|((AN)?)).*");
            _patterns.Add(CountryCode.AO, @"(((AO[- ])?)|((AO)?)).*");
            _patterns.Add(CountryCode.AQ, @"(((AQ[- ])?)|((AQ)?)).*");
            _patterns.Add(CountryCode.AR, @"[A-Z]\d{4}[A-Z]{3}");
            _patterns.Add(CountryCode.AS, @"(((AS[- ])?)|((AS)?)).*");
            // Adds single-letter prefixes. "A-1010", "A1010", "AT 1010" and "1010" all satisfy
            // MatchZipCode for AT.
            _patterns.Add(CountryCode.AT, @"(((AT[- ])?)|((AT)?)|((A[- ])?)|((A)?))\d{4}");
            _patterns.Add(CountryCode.AU, @"(((AU[- ])?)|((AU)?))\d{4}");
            _patterns.Add(CountryCode.AW, @"(((AW[- ])?)|((AW)?)).*");
            _patterns.Add(CountryCode.AX, @"(((AX[- ])?)|((AX)?)).*");
            _patterns.Add(CountryCode.AZ, @"(((AZ[- ])?)|((AZ)?))\d{4}");
            _patterns.Add(CountryCode.BA, @"(((BA[- ])?)|((BA)?))\d{5}");
            _patterns.Add(CountryCode.BB, @"(((BB[- ])?)|((BB)?)).*");
            _patterns.Add(CountryCode.BD, @"(((BD[- ])?)|((BD)?))\d{4}");
            _patterns.Add(CountryCode.BE, @"(((BE[- ])?)|((BE)?)|((B[- ])?)|((B)?))\d{4}");
            _patterns.Add(CountryCode.BF, @"(((BF[- ])?)|((BF)?)).*");
            _patterns.Add(CountryCode.BG, @"(((BG[- ])?)|((BG)?))\d{4}");
            _patterns.Add(CountryCode.BH, @"(((BH[- ])?)|((BH)?))\d{3,4}");
            _patterns.Add(CountryCode.BI, @"(((BI[- ])?)|((BI)?)).*");
            _patterns.Add(CountryCode.BJ, @"(((BJ[- ])?)|((BJ)?)).*");
            // Each half is two letters or digits, with exactly one space between them, as in "AB
            // 12".
            _patterns.Add(CountryCode.BM, @"(((BM[- ])?)|((BM)?))[A-Z0-9]{2} [A-Z0-9]{2}");
            _patterns.Add(CountryCode.BN, @"(((BN[- ])?)|((BN)?))[A-Z]{2}\d{4}");
            _patterns.Add(CountryCode.BO, @"(((BO[- ])?)|((BO)?)).*");
            // The hyphen is required: "01310-100" matches, but "01310100" does not.
            _patterns.Add(CountryCode.BR, @"(((BR[- ])?)|((BR)?))\d{5}-\d{3}");
            _patterns.Add(CountryCode.BS, @"(((BS[- ])?)|((BS)?)).*");
            _patterns.Add(CountryCode.BT, @"(((BT[- ])?)|((BT)?)).*");
            _patterns.Add(CountryCode.BV, @"(((BV[- ])?)|((BV)?)).*");
            _patterns.Add(CountryCode.BW, @"(((BW[- ])?)|((BW)?)).*");
            _patterns.Add(CountryCode.BY, @"(((BY[- ])?)|((BY)?))\d{6}");
            _patterns.Add(CountryCode.BZ, @"(((BZ[- ])?)|((BZ)?)).*");
            _patterns.Add(CountryCode.CA, @"(((CA[- ])?)|((CA)?)).*");
            _patterns.Add(CountryCode.CC, @"(((CC[- ])?)|((CC)?)).*");
            _patterns.Add(CountryCode.CD, @"(((CD[- ])?)|((CD)?)).*");
            _patterns.Add(CountryCode.CF, @"(((CF[- ])?)|((CF)?)).*");
            _patterns.Add(CountryCode.CG, @"(((CG[- ])?)|((CG)?)).*");
            _patterns.Add(CountryCode.CH, @"(((CH[- ])?)|((CH)?))\d{4}");
            _patterns.Add(CountryCode.CI, @"(((CI[- ])?)|((CI)?)).*");
            _patterns.Add(CountryCode.CK, @"(((CK[- ])?)|((CK)?)).*");
            _patterns.Add(CountryCode.CL, @"(((CL[- ])?)|((CL)?))\d{7}");
            _patterns.Add(CountryCode.CM, @"(((CM[- ])?)|((CM)?)).*");
            _patterns.Add(CountryCode.CN, @"(((CN[- ])?)|((CN)?))\d{6}");
            _patterns.Add(CountryCode.CO, @"(((CO[- ])?)|((CO)?)).*");
            _patterns.Add(CountryCode.CR, @"(((CR[- ])?)|((CR)?))\d{4}");
            _patterns.Add(CountryCode.CU, @"(((CU[- ])?)|((CU)?))CP \d{5}");
            _patterns.Add(CountryCode.CV, @"(((CV[- ])?)|((CV)?))\d{4}");
            _patterns.Add(CountryCode.CX, @"(((CX[- ])?)|((CX)?)).*");
            _patterns.Add(CountryCode.CY, @"(((CY[- ])?)|((CY)?))\d{4}");
            _patterns.Add(CountryCode.CZ, @"(((CZ[- ])?)|((CZ)?))\d{3} \d{2}");
            _patterns.Add(CountryCode.DE, @"(((DE[- ])?)|((DE)?)|((D[- ])?)|((D)?))\d{5}");
            _patterns.Add(CountryCode.DJ, @"(((DJ[- ])?)|((DJ)?)).*");
            _patterns.Add(CountryCode.DK, @"(((DK[- ])?)|((DK)?))\d{4}");
            _patterns.Add(CountryCode.DM, @"(((DM[- ])?)|((DM)?)).*");
            _patterns.Add(CountryCode.DO, @"(((DO[- ])?)|((DO)?))\d{5}");
            _patterns.Add(CountryCode.DZ, @"(((DZ[- ])?)|((DZ)?))\d{5}");
            _patterns.Add(CountryCode.EC, @"(((EC[- ])?)|((EC)?))[A-Z]\d{4}[A-Z]");
            _patterns.Add(CountryCode.EE, @"(((EE[- ])?)|((EE)?))\d{5}");
            _patterns.Add(CountryCode.EG, @"(((EG[- ])?)|((EG)?))\d{5}");
            _patterns.Add(CountryCode.EH, @"(((EH[- ])?)|((EH)?)).*");
            _patterns.Add(CountryCode.ER, @"(((ER[- ])?)|((ER)?)).*");
            _patterns.Add(CountryCode.ES, @"(((ES[- ])?)|((ES)?)|((E[- ])?)|((E)?))\d{5}");
            _patterns.Add(CountryCode.ET, @"(((ET[- ])?)|((ET)?))\d{4}");
            _patterns.Add(CountryCode.FI, @"(((FI[- ])?)|((FI)?))\d{5}");
            // Unlike most entries, the body begins with a required hyphen or space.
            // MatchZipCode("FJ-", FJ) succeeds because .* may be empty, and so does "- x" with no
            // country letters.
            _patterns.Add(CountryCode.FJ, @"(((FJ[- ])?)|((FJ)?))[- ].*");
            _patterns.Add(CountryCode.FK, @"(((FK[- ])?)|((FK)?))FIQQ 1ZZ");
            _patterns.Add(CountryCode.FM, @"(((FM[- ])?)|((FM)?)).*");
            _patterns.Add(CountryCode.FO, @"(((FO[- ])?)|((FO)?)).*");
            _patterns.Add(CountryCode.FR, @"(((FR[- ])?)|((FR)?)|((F[- ])?)|((F)?))\d{5}");
            _patterns.Add(CountryCode.GA, @"(((GA[- ])?)|((GA)?)).*");
            // Letter and digit classes are uppercase only, and no case-insensitive option is used,
            // so "sw1a 1aa" fails. One space is required between the outward and inward parts.
            _patterns.Add(CountryCode.GB, @"(((GB[- ])?)|((GB)?))[A-Z]{1,2}[0-9][0-9A-Z]? [0-9][A-Z]{2}");
            // Same expression as the GB entry, including the GB prefix letters.
            _patterns.Add(CountryCode.UK, @"(((GB[- ])?)|((GB)?))[A-Z]{1,2}[0-9][0-9A-Z]? [0-9][A-Z]{2}");
            _patterns.Add(CountryCode.GD, @"(((GD[- ])?)|((GD)?)).*");
            _patterns.Add(CountryCode.GE, @"(((GE[- ])?)|((GE)?))\d{4}");
            _patterns.Add(CountryCode.GF, @"(((GF[- ])?)|((GF)?))\d{5}");
            _patterns.Add(CountryCode.GG, @"(((GG[- ])?)|((GG)?)).*");
            _patterns.Add(CountryCode.GH, @"(((GH[- ])?)|((GH)?)).*");
            _patterns.Add(CountryCode.GI, @"(((GI[- ])?)|((GI)?)).*");
            _patterns.Add(CountryCode.GL, @"(((GL[- ])?)|((GL)?)).*");
            _patterns.Add(CountryCode.GM, @"(((GM[- ])?)|((GM)?)).*");
            // Needs three digits, a space, the literal "BP", a space and at least one digit, for
            // example "001 BP 12".
            _patterns.Add(CountryCode.GN, @"(((GN[- ])?)|((GN)?))\d{3} BP \d+");
            _patterns.Add(CountryCode.GP, @"(((GP[- ])?)|((GP)?)).*");
            _patterns.Add(CountryCode.GQ, @"(((GQ[- ])?)|((GQ)?)).*");
            // The key is EL, but the optional prefix letters in the pattern are GR.
            _patterns.Add(CountryCode.EL, @"(((GR[- ])?)|((GR)?))\d{5}");
            _patterns.Add(CountryCode.GS, @"(((GS[- ])?)|((GS)?)).*");
            _patterns.Add(CountryCode.GT, @"(((GT[- ])?)|((GT)?))\d{5}");
            _patterns.Add(CountryCode.GU, @"(((GU[- ])?)|((GU)?)).*");
            _patterns.Add(CountryCode.GW, @"(((GW[- ])?)|((GW)?))\d{4}");
            _patterns.Add(CountryCode.GY, @"(((GY[- ])?)|((GY)?)).*");
            _patterns.Add(CountryCode.HK, @"(((HK[- ])?)|((HK)?)).*");
            _patterns.Add(CountryCode.HM, @"(((HM[- ])?)|((HM)?)).*");
            _patterns.Add(CountryCode.HN, @"(((HN[- ])?)|((HN)?))[A-Z]{2}\d{4}");
            _patterns.Add(CountryCode.HR, @"(((HR[- ])?)|((HR)?))\d{5}");
            // No optional prefix group: the letters HT are required directly before the four
            // digits.
            _patterns.Add(CountryCode.HT, @"HT\d{4}");
            _patterns.Add(CountryCode.HU, @"(((HU[- ])?)|((HU)?)|((H[- ])?)|((H)?))\d{4}");
            _patterns.Add(CountryCode.ID, @"(((ID[- ])?)|((ID)?))\d{5}");
            _patterns.Add(CountryCode.IE, @"(((IE[- ])?)|((IE)?)).*");
            _patterns.Add(CountryCode.IL, @"(((IL[- ])?)|((IL)?))\d{5}");
            _patterns.Add(CountryCode.IM, @"(((IM[- ])?)|((IM)?)).*");
            // Accepts six digits run together or split three and three by a single space, such as
            // "110 001".
            _patterns.Add(CountryCode.IN, @"(((IN[- ])?)|((IN)?))((\d{6})|(\d{3} \d{3}))");
            _patterns.Add(CountryCode.IO, @"(((IO[- ])?)|((IO)?)).*");
            _patterns.Add(CountryCode.IQ, @"(((IQ[- ])?)|((IQ)?))\d{5}");
            _patterns.Add(CountryCode.IR, @"(((IR[- ])?)|((IR)?))\d{10}");
            _patterns.Add(CountryCode.IS, @"(((IS[- ])?)|((IS)?))\d{3}");
            _patterns.Add(CountryCode.IT, @"(((IT[- ])?)|((IT)?))\d{5}");
            _patterns.Add(CountryCode.JE, @"(((JE[- ])?)|((JE)?)).*");
            _patterns.Add(CountryCode.JM, @"(((JM[- ])?)|((JM)?)).*");
            _patterns.Add(CountryCode.JO, @"(((JO[- ])?)|((JO)?))\d{5}");
            _patterns.Add(CountryCode.JP, @"(((JP[- ])?)|((JP)?))\d{3}-\d{4}");
            _patterns.Add(CountryCode.KE, @"(((KE[- ])?)|((KE)?))\d{5}");
            _patterns.Add(CountryCode.KG, @"(((KG[- ])?)|((KG)?))\d{6}");
            _patterns.Add(CountryCode.KH, @"(((KH[- ])?)|((KH)?))\d{5}");
            _patterns.Add(CountryCode.KI, @"(((KI[- ])?)|((KI)?)).*");
            _patterns.Add(CountryCode.KM, @"(((KM[- ])?)|((KM)?)).*");
            _patterns.Add(CountryCode.KN, @"(((KN[- ])?)|((KN)?)).*");
            _patterns.Add(CountryCode.KP, @"(((KP[- ])?)|((KP)?)).*");
            _patterns.Add(CountryCode.KR, @"(((KR[- ])?)|((KR)?))\d{3}-\d{3}");
            _patterns.Add(CountryCode.KW, @"(((KW[- ])?)|((KW)?))\d{5}");
            _patterns.Add(CountryCode.KY, @"(((KY[- ])?)|((KY)?)).*");
            _patterns.Add(CountryCode.KZ, @"(((KZ[- ])?)|((KZ)?))\d{6}");
            _patterns.Add(CountryCode.LA, @"(((LA[- ])?)|((LA)?))\d{5}");
            // The second group of four digits is optional and, if present, follows exactly one
            // space.
            _patterns.Add(CountryCode.LB, @"(((LB[- ])?)|((LB)?))\d{4}( \d{4})?");
            _patterns.Add(CountryCode.LC, @"(((LC[- ])?)|((LC)?)).*");
            _patterns.Add(CountryCode.LI, @"(((LI[- ])?)|((LI)?)).*");
            _patterns.Add(CountryCode.LK, @"(((LK[- ])?)|((LK)?)).*");
            _patterns.Add(CountryCode.LR, @"(((LR[- ])?)|((LR)?)).*");
            _patterns.Add(CountryCode.LS, @"(((LS[- ])?)|((LS)?)).*");
            _patterns.Add(CountryCode.LT, @"(((LT[- ])?)|((LT)?))\d{5}");
            _patterns.Add(CountryCode.LU, @"(((LU[- ])?)|((LU)?)|((L[- ])?)|((L)?))\d{4}");
            _patterns.Add(CountryCode.LV, @"(((LV[- ])?)|((LV)?))\d{4}");
            _patterns.Add(CountryCode.LY, @"(((LY[- ])?)|((LY)?)).*");
            _patterns.Add(CountryCode.MA, @"(((MA[- ])?)|((MA)?))\d{5}");
            _patterns.Add(CountryCode.MC, @"(((MC[- ])?)|((MC)?))\d{5}");
            _patterns.Add(CountryCode.MD, @"(((MD[- ])?)|((MD)?))\d{4}");
            _patterns.Add(CountryCode.ME, @"(((ME[- ])?)|((ME)?))\d{5}");
            _patterns.Add(CountryCode.MG, @"(((MG[- ])?)|((MG)?))\d{3}");
            _patterns.Add(CountryCode.MH, @"(((MH[- ])?)|((MH)?)).*");
            _patterns.Add(CountryCode.MK, @"(((MK[- ])?)|((MK)?))\d{4}");
            _patterns.Add(CountryCode.ML, @"(((ML[- ])?)|((ML)?)).*");
            _patterns.Add(CountryCode.MM, @"(((MM[- ])?)|((MM)?))\d{5}");
            _patterns.Add(CountryCode.MN, @"(((MN[- ])?)|((MN)?))\d{6}");
            _patterns.Add(CountryCode.MO, @"(((MO[- ])?)|((MO)?)).*");
            _patterns.Add(CountryCode.MP, @"(((MP[- ])?)|((MP)?)).*");
            _patterns.Add(CountryCode.MQ, @"(((MQ[- ])?)|((MQ)?)).*");
            _patterns.Add(CountryCode.MR, @"(((MR[- ])?)|((MR)?)).*");
            _patterns.Add(CountryCode.MS, @"(((MS[- ])?)|((MS)?)).*");
            _patterns.Add(CountryCode.MT, @"(((MT[- ])?)|((MT)?))[A-Z]{3} \d{4}");
            _patterns.Add(CountryCode.MU, @"(((MU[- ])?)|((MU)?))[A-Z]{3}\d{2}[A-Z]{3}");
            _patterns.Add(CountryCode.MV, @"(((MV[- ])?)|((MV)?))\d{5}");
            _patterns.Add(CountryCode.MW, @"(((MW[- ])?)|((MW)?)).*");
            _patterns.Add(CountryCode.MX, @"(((MX[- ])?)|((MX)?))\d{5}");
            _patterns.Add(CountryCode.MY, @"(((MY[- ])?)|((MY)?))\d{5}");
            _patterns.Add(CountryCode.MZ, @"(((MZ[- ])?)|((MZ)?))\d{4}");
            _patterns.Add(CountryCode.NA, @"(((NA[- ])?)|((NA)?)).*");
            _patterns.Add(CountryCode.NC, @"(((NC[- ])?)|((NC)?)).*");
            _patterns.Add(CountryCode.NE, @"(((NE[- ])?)|((NE)?))\d{4}");
            _patterns.Add(CountryCode.NF, @"(((NF[- ])?)|((NF)?)).*");
            _patterns.Add(CountryCode.NG, @"(((NG[- ])?)|((NG)?))\d{6}");
            _patterns.Add(CountryCode.NI, @"(((NI[- ])?)|((NI)?))\d{3}-\d{3}-\d{1}");
            // The two trailing letters are optional, so "1012" and "1012 AB" both match. "1012AB"
            // does not, because it has no space.
            _patterns.Add(CountryCode.NL, @"(((NL[- ])?)|((NL)?))\d{4}( [A-Z]{2})?");
            _patterns.Add(CountryCode.NO, @"(((NO[- ])?)|((NO)?))\d{4}");
            _patterns.Add(CountryCode.NP, @"(((NP[- ])?)|((NP)?))\d{5}");
            _patterns.Add(CountryCode.NR, @"(((NR[- ])?)|((NR)?)).*");
            _patterns.Add(CountryCode.NU, @"(((NU[- ])?)|((NU)?)).*");
            _patterns.Add(CountryCode.NZ, @"(((NZ[- ])?)|((NZ)?))\d{4}");
            _patterns.Add(CountryCode.OM, @"(((OM[- ])?)|((OM)?))\d{3}");
            _patterns.Add(CountryCode.PA, @"(((PA[- ])?)|((PA)?)).*");
            _patterns.Add(CountryCode.PE, @"(((PE[- ])?)|((PE)?)).*");
            _patterns.Add(CountryCode.PF, @"(((PF[- ])?)|((PF)?)).*");
            _patterns.Add(CountryCode.PG, @"(((PG[- ])?)|((PG)?))\d{3}");
            _patterns.Add(CountryCode.PH, @"(((PH[- ])?)|((PH)?))\d{4}");
            _patterns.Add(CountryCode.PK, @"(((PK[- ])?)|((PK)?))\d{5}");
            _patterns.Add(CountryCode.PL, @"(((PL[- ])?)|((PL)?))\d{2}-\d{3}");
            _patterns.Add(CountryCode.PM, @"(((PM[- ])?)|((PM)?)).*");
            _patterns.Add(CountryCode.PN, @"(((PN[- ])?)|((PN)?)).*");
            _patterns.Add(CountryCode.PR, @"(((PR[- ])?)|((PR)?)).*");
            _patterns.Add(CountryCode.PS, @"(((PS[- ])?)|((PS)?)).*");
            // The longer hyphenated form comes first, so find mode takes "1000-001" whole instead
            // of stopping after "1000".
            _patterns.Add(CountryCode.PT, @"(((PT[- ])?)|((PT)?))((\d{4}-\d{3})|(\d{4}))");
            _patterns.Add(CountryCode.PW, @"(((PW[- ])?)|((PW)?)).*");
            _patterns.Add(CountryCode.PY, @"(((PY[- ])?)|((PY)?))\d{4}");
            _patterns.Add(CountryCode.QA, @"(((QA[- ])?)|((QA)?)).*");
            _patterns.Add(CountryCode.RE, @"(((RE[- ])?)|((RE)?)).*");
            // Branches are ordered from longest to shortest. Under MatchZipCode's anchors any of
            // four, five or six digits is accepted.
            _patterns.Add(CountryCode.RO, @"(((RO[- ])?)|((RO)?))((\d{6})|(\d{5})|(\d{4}))");
            _patterns.Add(CountryCode.RS, @"(((RS[- ])?)|((RS)?))\d{5}");
            _patterns.Add(CountryCode.RU, @"(((RU[- ])?)|((RU)?))\d{6}");
            _patterns.Add(CountryCode.RW, @"(((RW[- ])?)|((RW)?)).*");
            _patterns.Add(CountryCode.SA, @"(((SA[- ])?)|((SA)?))\d{5}");
            _patterns.Add(CountryCode.SB, @"(((SB[- ])?)|((SB)?)).*");
            _patterns.Add(CountryCode.SC, @"(((SC[- ])?)|((SC)?)).*");
            _patterns.Add(CountryCode.SD, @"(((SD[- ])?)|((SD)?))\d{5}");
            _patterns.Add(CountryCode.SE, @"(((SE[- ])?)|((SE)?))\d{3} \d{2}");
            _patterns.Add(CountryCode.SG, @"(((SG[- ])?)|((SG)?))\d{6}");
            _patterns.Add(CountryCode.SH, @"(((SH[- ])?)|((SH)?)).*");
            _patterns.Add(CountryCode.SI, @"(((SI[- ])?)|((SI)?))\d{4}");
            _patterns.Add(CountryCode.SJ, @"(((SJ[- ])?)|((SJ)?)).*");
            _patterns.Add(CountryCode.SK, @"(((SK[- ])?)|((SK)?))((\d{3} \d{2})|(\d{5}))");
            _patterns.Add(CountryCode.SL, @"(((SL[- ])?)|((SL)?)).*");
            _patterns.Add(CountryCode.SM, @"(((SM[- ])?)|((SM)?))\d{5}");
            _patterns.Add(CountryCode.SN, @"(((SN[- ])?)|((SN)?))\d{5}");
            // The pattern holds two consecutive spaces between the letters and the digits, so a
            // single space does not match.
            _patterns.Add(CountryCode.SO, @"(((SO[- ])?)|((SO)?))[A-Z]{2}  \d{5}");
            _patterns.Add(CountryCode.SR, @"(((SR[- ])?)|((SR)?)).*");
            _patterns.Add(CountryCode.ST, @"(((ST[- ])?)|((ST)?)).*");
            _patterns.Add(CountryCode.SV, @"(((SV[- ])?)|((SV)?))CP \d{4}");
            _patterns.Add(CountryCode.SY, @"(((SY[- ])?)|((SY)?)).*");
            _patterns.Add(CountryCode.SZ, @"(((SZ[- ])?)|((SZ)?))[A-Z]\d{3}");
            _patterns.Add(CountryCode.TC, @"(((TC[- ])?)|((TC)?)).*");
            _patterns.Add(CountryCode.TD, @"(((TD[- ])?)|((TD)?)).*");
            _patterns.Add(CountryCode.TF, @"(((TF[- ])?)|((TF)?)).*");
            _patterns.Add(CountryCode.TG, @"(((TG[- ])?)|((TG)?)).*");
            _patterns.Add(CountryCode.TH, @"(((TH[- ])?)|((TH)?))\d{5}");
            _patterns.Add(CountryCode.TJ, @"(((TJ[- ])?)|((TJ)?))\d{6}");
            _patterns.Add(CountryCode.TK, @"(((TK[- ])?)|((TK)?)).*");
            _patterns.Add(CountryCode.TL, @"(((TL[- ])?)|((TL)?)).*");
            _patterns.Add(CountryCode.TM, @"(((TM[- ])?)|((TM)?))\d{6}");
            _patterns.Add(CountryCode.TN, @"(((TN[- ])?)|((TN)?))\d{4}");
            _patterns.Add(CountryCode.TO, @"(((TO[- ])?)|((TO)?)).*");
            _patterns.Add(CountryCode.TR, @"(((TR[- ])?)|((TR)?))\d{5}");
            _patterns.Add(CountryCode.TT, @"(((TT[- ])?)|((TT)?)).*");
            _patterns.Add(CountryCode.TV, @"(((TV[- ])?)|((TV)?)).*");
            _patterns.Add(CountryCode.TW, @"(((TW[- ])?)|((TW)?)).*");
            _patterns.Add(CountryCode.TZ, @"(((TZ[- ])?)|((TZ)?)).*");
            _patterns.Add(CountryCode.UA, @"(((UA[- ])?)|((UA)?))\d{5}");
            _patterns.Add(CountryCode.UG, @"(((UG[- ])?)|((UG)?)).*");
            _patterns.Add(CountryCode.UM, @"(((UM[- ])?)|((UM)?)).*");
            // Order matters in find mode. With "12345-6789", the ZIP+4 branch is tried first and
            // returns the full string. If \d{5} came first, the boundary between "5" and "-" would
            // end the match at "12345".
            _patterns.Add(CountryCode.US, @"(((US[- ])?)|((US)?))((\d{5}-\d{4})|(\d{5}))");
            _patterns.Add(CountryCode.UY, @"(((UY[- ])?)|((UY)?))\d{5}");
            _patterns.Add(CountryCode.UZ, @"(((UZ[- ])?)|((UZ)?))\d{6}");
            _patterns.Add(CountryCode.VA, @"(((VA[- ])?)|((VA)?))\d{5}");
            _patterns.Add(CountryCode.VC, @"(((VC[- ])?)|((VC)?)).*");
            _patterns.Add(CountryCode.VE, @"(((VE[- ])?)|((VE)?))\d{4}");
            _patterns.Add(CountryCode.VG, @"(((VG[- ])?)|((VG)?)).*");
            _patterns.Add(CountryCode.VI, @"(((VI[- ])?)|((VI)?)).*");
            _patterns.Add(CountryCode.VN, @"(((VN[- ])?)|((VN)?))\d{6}");
            _patterns.Add(CountryCode.VU, @"(((VU[- ])?)|((VU)?)).*");
            _patterns.Add(CountryCode.WF, @"(((WF[- ])?)|((WF)?)).*");
            _patterns.Add(CountryCode.WS, @"(((WS[- ])?)|((WS)?)).*");
            _patterns.Add(CountryCode.YE, @"(((YE[- ])?)|((YE)?)).*");
            _patterns.Add(CountryCode.YT, @"(((YT[- ])?)|((YT)?)).*");
            _patterns.Add(CountryCode.ZA, @"(((ZA[- ])?)|((ZA)?))\d{4}");
            _patterns.Add(CountryCode.ZM, @"(((ZM[- ])?)|((ZM)?))\d{5}");
            _patterns.Add(CountryCode.ZW, @"(((ZW[- ])?)|((ZW)?)).*");
        }

        /// <summary>
        /// Returns every non-overlapping match in order of position. The result is an empty array,
        /// never null, for a null or empty line, for NOT_SET, or for a country with no entry. The
        /// Regex is built anew on each call.
        /// </summary>
        public static string[] FindZipCodes(string addressLine, CountryCode countryCode)
        {
            // A null or empty line returns before RemoveSpecialCharacters, which would throw on
            // null through str.Length.
            if (string.IsNullOrEmpty(addressLine))
            {
                return new string[] { };
            }

            // ContainsKey guards the indexer below, which throws KeyNotFoundException for a
            // missing key.
            if (countryCode == CountryCode.NOT_SET || !_patterns.ContainsKey(countryCode))
            {
                return new string[] { };
            }

            // Produces \b(prefix)(body)\b for the country, with no RegexOptions, so matching is
            // case-sensitive.
            Regex regExp = new Regex(string.Format(FindPattern, _patterns[countryCode]));
            // Searches the stripped copy, so returned values come from that text. For "(10115)
            // Berlin" and DE, the result is "10115".
            Match match = regExp.Match(RemoveSpecialCharacters(addressLine));

            // This early return gives the same empty array the loop below would produce when the
            // first match fails.
            if (!match.Success)
            {
                return new string[] { };
            }

            List<string> zipCodes = new List<string>();
            // Each NextMatch resumes scanning where the previous match ended, so the values are
            // collected left to right and do not overlap.
            while (match.Success)
            {
                zipCodes.Add(match.Value);
                match = match.NextMatch();
            }

            return zipCodes.ToArray();
        }

        /// <summary>
        /// True if any line holds a code for the country. False for null or empty input, for
        /// NOT_SET, or for a country with no entry.
        /// </summary>
        public static bool MatchZipCodeInAddress(string[] lines, CountryCode countryCode)
        {
            // Both a null and a zero-length array give false before any pattern lookup.
            if (lines == null || lines.Length == 0)
            {
                return false;
            }

            // Same guard as in FindZipCodes: an unknown country returns false instead of throwing
            // from the indexer.
            if (countryCode == CountryCode.NOT_SET || !_patterns.ContainsKey(countryCode))
            {
                return false;
            }

            // The lines are joined with newlines before stripping. Since . does not cross a
            // newline, a .* body stays within one line, and \b can match at the ends of each line.
            // string.Join treats null elements as empty strings.
            string addressLine = RemoveSpecialCharacters(string.Join(Environment.NewLine, lines));
            // Uses the word-bounded find form, not the anchored one, so a code anywhere inside a
            // longer line is enough.
            Regex regExp = new Regex(string.Format(FindPattern, _patterns[countryCode]));

            // Only success is reported, and the first match found settles it. For US, ["Main St
            // 5", "NY 10001"] gives true through "10001".
            return regExp.Match(addressLine).Success;
        }

        /// <summary>
        /// A null zipCode throws, unlike the other public methods, which return false or an empty
        /// array. NOT_SET returns false before any lookup.
        /// </summary>
        public static bool MatchZipCode(string zipCode, CountryCode countryCode)
        {
            // This is the only public method that throws on its input; the others return false or
            // an empty array.
            if (zipCode == null)
            {
                throw new ArgumentNullException("zipCode");
            }

            // Returns false before GetPattern, so NOT_SET never reaches the table, whether or not
            // it has an entry there.
            if (countryCode == CountryCode.NOT_SET)
            {
                return false;
            }

            // Unlike the find methods, this one calls GetPattern instead of checking ContainsKey
            // itself, so a missing country still gets a pattern string.
            string pattern = GetPattern(countryCode);
            // Anchoring makes the whole input take part: "10115 " with a trailing space fails for
            // DE, because ^ and $ leave no room for extra characters.
            Regex regExp = new Regex(string.Format(MatchPattern, pattern));

            // No RemoveSpecialCharacters here, so "(10115)" is tested as given and fails for DE.
            return regExp.Match(zipCode).Success;
        }

        /// <summary>
        /// Looks up the body used by MatchZipCode. It falls back to a fixed string when the country
        /// has no entry.
        /// </summary>
        private static string GetPattern(CountryCode countryCode)
        {
            if (!_patterns.ContainsKey(countryCode))
            {
                return "*";
            }

            // The indexer is reached only after ContainsKey confirms the key, so it cannot throw
            // KeyNotFoundException here.
            return _patterns[countryCode];
        }

        /// <summary>
        /// Returns a copy of str with every ( ) [ ] , and ; removed. A null str throws when
        /// str.Length is read, which is why both callers screen out null first.
        /// </summary>
        private static string RemoveSpecialCharacters(string str)
        {
            // The result can never be longer than the input, so a buffer of str.Length characters
            // always has room. index counts how many characters were kept.
            char[] buffer = new char[str.Length];
            int index = 0;
            foreach (char c in str)
            {
                // Listed characters are dropped, not replaced with spaces, so their neighbours
                // join up. For example, "Berlin,10115" becomes "Berlin10115", and then \b finds no
                // boundary between "n" and "1".
                if (!(c == '(' || c == ')' || c == '[' || c == ']' || c == ',' || c == ';'))
                {
                    buffer[index] = c;
                    index++;
                }
            }

            // Only the first index characters are used, so unused slots at the end of the buffer
            // never reach the result. An input made only of removed characters gives an empty
            // string.
            return new string(buffer, 0, index);
        }
    }

}
