/*
 * Spells a decimal amount out in words for a given culture, followed by an optional unit and the
 * hundredths as a fraction such as 45/100. Every conversion goes through the private
 * DecimalToText, which first rebuilds all seven static word tables from Numerals for the requested
 * culture. It then splits the integer part into three-digit blocks, words each block with
 * ConvertBlockToText, and adds a scale word whose form depends on the block's value.
 * DecimalToTextEx adds one step before this: for pl-PL with PLN it picks the currency word form
 * from the integer part.
 */
using System;
using System.Globalization;

namespace CALRAZO.Entity.Helpers
{
	public static class NumberTexter
	{
		#region -- Fields --

		/// <summary>
		/// Word tables indexed by digit; every non-empty entry starts with a space so pieces can be
		/// joined directly and trimmed at the end. They are shared static state that Initialize
		/// refills on each call.
		/// </summary>
		private static string[] _ones;
		private static string[] _teens;
		private static string[] _tens;
		private static string[] _hundreds;
		/// <summary>
		/// Scale words indexed by block position (1 thousands, 2 millions, up to 5); the three
		/// arrays hold the forms for a block equal to one, for 2-4-type values and for the rest.
		/// </summary>
		private static string[] _scaleSingle;
		private static string[] _scaleSeveral;
		private static string[] _scaleMany;
		#endregion

		#region -- Class Methods --

		/// <summary>
		/// Wyliczanie tesktu słownego.
		/// </summary>
		/// <param name="number">Liczba podlegająca konwersji.</param>
		/// <param name="integerUnit">Skrót waluty.</param>
		/// <param name="cultureCode">Kod kultury (np. en-US, uk-UA, etc.).</param>
		/// <returns>Tekst słowny.</returns>
		public static string DecimalToText(
			decimal number,
			string integerUnit,
			string cultureCode)
		{
			// Passes showZeroFraction as false, so a whole number gets no fraction text.
			return DecimalToText(number,
			                     integerUnit,
			                     cultureCode,
			                     false);
		}

		/// <summary>
		/// Wyliczanie tesktu słownego. Uwzględnia odmianę PLN na polski złoty i inne tego typu zależności w odmianie walut.
		/// </summary>
		/// <param name="number">Liczba podlegająca konwersji.</param>
		/// <param name="cultureCode">Kod kultury (np. en-US, uk-UA, etc.).</param>
		/// <returns>Tekst słowny.</returns>
		public static string DecimalToTextEx(
			decimal number,
			string currency,
			string cultureCode,
			bool showZeroFraction)
		{
			string integerUnit = currency;

			// Only this exact pair swaps the currency code for a declined word; any other culture
			// or currency keeps the given unit text.
			if(cultureCode == "pl-PL" &&
			   currency == "PLN")
			{
				integerUnit = GetCurrencyName(number);
			}

			return DecimalToText(number,
			                     integerUnit,
			                     cultureCode,
			                     showZeroFraction);
		}

		private static string DecimalToText(
			decimal number,
			string integerUnit,
			string cultureCode,
			bool showZeroFraction)
		{
			if(cultureCode == null)
			{
				throw new ArgumentNullException("cultureCode");
			}

			Initialize(cultureCode);

			// With six scale entries the limit is 1000^5, i.e. 10^15, so absolute values must stay
			// below that.
			decimal MaxNumber = (decimal)Math.Pow(1000, _scaleSingle.Length - 1);

			if(number >= MaxNumber ||
			   number <= -MaxNumber)
			{
				throw new NotSupportedException(String.Format("Only numbers of absolute value up to {0} are supported.",
				                                              MaxNumber));
			}

			//wyliczanie części całkowitej
			long integralPart = (long)Math.Truncate(number);

			//wyliczanie części ułamkowej
			int fractionalPart = (int)(Math.Abs(number - integralPart) * 100);

			//przypisanie jednostki miary
			string integerUnitStr = (String.IsNullOrEmpty(integerUnit)) ? String.Empty : " " + integerUnit;

			//wyliczanie ułamkowej części zapisu
			string fractionStr = String.Empty;

			// The fraction is truncated to cents, not rounded: 12.345 gives integral 12 and
			// (int)(0.345 * 100) = 34, and -3.75 gives integral -3 with fraction 75 because of
			// Math.Abs. A zero fraction shows as 00/100 only when showZeroFraction is true.
			if(fractionalPart == 0 &&
			   showZeroFraction != false)
			{
				fractionStr = " 00/100";
			}
			else if(fractionalPart != 0)
			{
				fractionStr = " " + fractionalPart + "/100";
			}

			return ConvertIntegralPartToText(integralPart) + integerUnitStr + fractionStr;
		}

		private static string GetCurrencyName(
			decimal number)
		{
			// The form depends only on the integer part, checked against 1 and its last two
			// digits: 1 gives the single form, 2, 3, 4, 22, 103 the 2-4 form, 0, 5, 11 and 12 to
			// 14 the default.
			long integralPart = (long)number;

			// pln
			if(integralPart == 1)
			{
				return CurrencyVariety.CurrencyTotalSingle;
			}
			// pln
			if(integralPart % 10 > 1 &&
			   integralPart % 10 < 5 &&
			   (integralPart % 100 < 12 || integralPart % 100 > 14))
			{
				return CurrencyVariety.CurrencyTotalFrom2To4;
			}

			// pln
			return CurrencyVariety.CurrencyTotalDefault;
		}

		private static int GetBlocksCount(
			long integralPart)
		{
			int blocksCount = 1;

			// Counts three-digit groups: 1234567 steps through 1234567, 1234 and 1, giving 3;
			// anything under 1000, including 0, gives 1.
			for(long i = integralPart; i >= 1000; i = i / 1000)
			{
				blocksCount++;
			}

			return blocksCount;
		}

		private static string ConvertBlockToText(
			long block)
		{
			string result = String.Empty;

			if(block > 999)
			{
				throw new ArgumentException("Blok przeznaczony do tłumaczenia nie może być większy niż 999", "block");
			}
			if(block < 0)
			{
				throw new ArgumentException("Blok przeznaczony do tłumaczenia nie może być mniejszy niż 0. Tłumaczenie obejmuje jedynie wartości bezwzględne",
				                            "block");
			}

			//tłumaczenie trójki cyfr (grupy)
			int divider = 0;
			// Digits are read from the least significant end. divider holds the place of the
			// current digit (0 ones, 1 tens, 2 hundreds) and wraps back to 0 after the hundreds.
			while(block > 0)
			{
				long currNumLocal = block % 10;
				block = block / 10;

				if(divider == 0 &&
				   block % 10 != 1)
				{
// ReSharper disable AssignNullToNotNullAttribute
					result = _ones[currNumLocal] + result;
// ReSharper restore AssignNullToNotNullAttribute
				}

				// A tens digit of 1 is consumed together with the ones digit through _teens, and
				// divider jumps straight to 2. For 315, digit 5 with a 1 before it gives fifteen,
				// the block drops to 3, and the next pass adds hundreds[3].
				if(divider == 0 &&
				   block % 10 == 1)
				{
// ReSharper disable AssignNullToNotNullAttribute
					result = _teens[currNumLocal] + result;
// ReSharper restore AssignNullToNotNullAttribute
					block = block / 10;
					divider += 2;
				}
				else
				{
					if(divider == 1)
					{
// ReSharper disable AssignNullToNotNullAttribute
						result = _tens[currNumLocal] + result;
// ReSharper restore AssignNullToNotNullAttribute
					}

					if(divider == 2)
					{
// ReSharper disable AssignNullToNotNullAttribute
						result = _hundreds[currNumLocal] + result;
// ReSharper restore AssignNullToNotNullAttribute
						divider = -1;
					}

					// Skipped in the teens branch, because that branch already advanced divider by
					// two. For 240, ones 0 adds nothing, then tens[4] is added, then hundreds[2].
					divider++;
				}
			}

			return result.Trim();
		}

		/// <summary>
		/// Inicjowanie tablic pomocniczych.
		/// </summary>
		/// <param name="cultureCode">The culture code.</param>
		private static void Initialize(
			string cultureCode)
		{
			//tablice pomocnicze
			CultureInfo newCi = new CultureInfo(cultureCode);

			// Numerals.Culture is assigned before any Numerals member is read below; new
			// CultureInfo throws CultureNotFoundException for an unknown code.
			Numerals.Culture = newCi;

			_ones = new string[10];
			// Index 0 is empty in _ones, _tens and _hundreds, so a zero digit adds no word: 205
			// yields only hundreds[2] and ones[5].
			_ones[0] = string.Empty;
			_ones[1] = " " + Numerals.One;
			_ones[2] = " " + Numerals.Two;
			_ones[3] = " " + Numerals.Three;
			_ones[4] = " " + Numerals.Four;
			_ones[5] = " " + Numerals.Five;
			_ones[6] = " " + Numerals.Six;
			_ones[7] = " " + Numerals.Seven;
			_ones[8] = " " + Numerals.Eight;
			_ones[9] = " " + Numerals.Nine;

			_teens = new string[10];
			// _teens is indexed by the ones digit of 10-19, so index 0 holds the word for ten.
			_teens[0] = " " + Numerals.Ten;
			_teens[1] = " " + Numerals.Eleven;
			_teens[2] = " " + Numerals.Twelve;
			_teens[3] = " " + Numerals.Thirteen;
			_teens[4] = " " + Numerals.Fourteen;
			_teens[5] = " " + Numerals.Fifteen;
			_teens[6] = " " + Numerals.Sixteen;
			_teens[7] = " " + Numerals.Seventeen;
			_teens[8] = " " + Numerals.Eighteen;
			_teens[9] = " " + Numerals.Nineteen;

			_tens = new string[10];
			_tens[0] = string.Empty;
			_tens[1] = " " + Numerals.Ten;
			_tens[2] = " " + Numerals.Twenty;
			_tens[3] = " " + Numerals.Thirty;
			_tens[4] = " " + Numerals.Forty;
			_tens[5] = " " + Numerals.Fifty;
			_tens[6] = " " + Numerals.Sixty;
			_tens[7] = " " + Numerals.Seventy;
			_tens[8] = " " + Numerals.Eighty;
			_tens[9] = " " + Numerals.Ninety;

			_hundreds = new string[10];
			_hundreds[0] = string.Empty;
			_hundreds[1] = " " + Numerals.Hundred;
			_hundreds[2] = " " + Numerals.TwoHundred;
			_hundreds[3] = " " + Numerals.ThreeHundred;
			_hundreds[4] = " " + Numerals.FourHundred;
			_hundreds[5] = " " + Numerals.FiveHundred;
			_hundreds[6] = " " + Numerals.SixHundred;
			_hundreds[7] = " " + Numerals.SevenHundred;
			_hundreds[8] = " " + Numerals.EightHundred;
			_hundreds[9] = " " + Numerals.NineHundred;

			_scaleSingle = new string[6];
			_scaleSingle[0] = string.Empty;
			_scaleSingle[1] = " " + Numerals.Thousand;
			_scaleSingle[2] = " " + Numerals.Million;
			_scaleSingle[3] = " " + Numerals.Billion;
			_scaleSingle[4] = " " + Numerals.Trillion;
			_scaleSingle[5] = " " + Numerals.Quadrillion;

			_scaleSeveral = new string[6];
			_scaleSeveral[0] = string.Empty;
			_scaleSeveral[1] = " " + Numerals.Thousand_several;
			_scaleSeveral[2] = " " + Numerals.Million_several;
			_scaleSeveral[3] = " " + Numerals.Billion_several;
			_scaleSeveral[4] = " " + Numerals.Trillion_several;
			_scaleSeveral[5] = " " + Numerals.Quadrillion_several;

			_scaleMany = new string[6];
			_scaleMany[0] = string.Empty;
			_scaleMany[1] = " " + Numerals.Thousand_many;
			_scaleMany[2] = " " + Numerals.Million_many;
			_scaleMany[3] = " " + Numerals.Billion_many;
			_scaleMany[4] = " " + Numerals.Trillion_many;
			_scaleMany[5] = " " + Numerals.Quadrillion_many;
		}

		private static string ConvertIntegralPartToText(
			long integralPart)
		{
			string result = string.Empty;
			int blocksCount = 0;

			// Zero is handled up front because the block loop below would produce no words for it.
			if(integralPart == 0)
			{
				return Numerals.Zero;
			}

			if(integralPart < 0)
			{
				result = Numerals.Minus;
			}

			integralPart = Math.Abs(integralPart);

			int blocksCnt = GetBlocksCount(integralPart);

			string[] blocksStr = new string[blocksCnt];
			long[] blocksLong = new long[blocksCnt];

			while(integralPart > 0)
			{
				blocksStr[blocksCount] = ConvertBlockToText(integralPart % 1000);
				blocksLong[blocksCount] = integralPart % 1000;

				integralPart = integralPart / 1000;
				blocksCount++;
			}

			// Walks from the highest block down; block 0 gets no scale word. Other blocks take the
			// single form when equal to 1. They take the several form when the last digit is 2-4
			// and the last two digits are not 12-14 (2, 23, 104), and the many form for other
			// values above 4 (5, 11, 21, 112). A block of 0 gets neither words nor scale, so
			// 1000005 reads one, million, five.
			for(int i = blocksCnt - 1; i >= 0; i--)
			{
				if(i == 0)
				{
					result = result + " " + blocksStr[i];
				}
				else
				{
					//zróżnicowanie forem liczby mnogiej i liczby pojedyńczej
					if(blocksLong[i] == 1 &&
					   i > 0)
					{
// ReSharper disable AssignNullToNotNullAttribute
						result = result + " " + blocksStr[i] + _scaleSingle[i];
// ReSharper restore AssignNullToNotNullAttribute
					}
					else if(blocksLong[i] % 10 <= 4 &&
					        blocksLong[i] % 10 > 1 &&
					        (blocksLong[i] % 100 < 12 || blocksLong[i] % 100 > 14))
					{
// ReSharper disable AssignNullToNotNullAttribute
						result = result + " " + blocksStr[i] + _scaleSeveral[i];
// ReSharper restore AssignNullToNotNullAttribute
					}
					else if(blocksLong[i] > 4 &&
					        i > 0)
					{
// ReSharper disable AssignNullToNotNullAttribute
						result = result + " " + blocksStr[i] + _scaleMany[i];
// ReSharper restore AssignNullToNotNullAttribute
					}
				}
			}
			// Trims the space left after Minus or before the first block, and the trailing one
			// when block 0 is empty, as in 1000.
			return result.Trim();
		}

		#endregion
	}
}
