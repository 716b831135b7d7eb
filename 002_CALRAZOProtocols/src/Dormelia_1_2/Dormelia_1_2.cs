/*
 * Converts a Dormelia 1.2 CSV file into a Solnonix XML input document. ConvertInputToSolnonix
 * skips the header lines, trims the rest, and passes them to GroupByDebtor. GroupByDebtor checks
 * each row's operation code, widens the row into a fixed-width array tagged with its row index,
 * and gathers rows whose first 25 fields match into one Debtor. Each group then becomes one
 * ServiceOrder element, with its notification, debtor and obligations written by WriteNotify,
 * WriteDebtor and WriteObligation through the shared WriteData, WriteDataOpt, WriteAddress and
 * WriteMoney helpers. Element names come from the static FieldNames table, which the constructor
 * fills and WriteNotify briefly changes.
 */
using System;
using System.Collections;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml;
using CALRAZO.Protocols.Validation;

namespace CALRAZO.Protocols.Dormelia_1_2
{
	#region using

	#endregion

	#region Debtor

	/// <summary>
	/// Holds the rows, as string arrays, that GroupByDebtor assigned to one group; the first row
	/// supplies the debtor and case data, and each row becomes one obligation.
	/// </summary>
	public class Debtor
	{
		/// <summary>
		/// Each entry is a string[] row. The constructor adds the first, and nothing removes
		/// entries, so Count is at least 1 and index 0 exists.
		/// </summary>
		private readonly ArrayList _debtorList = new ArrayList();

		/// <summary>
		///     Tworzy nowy obiekt klasy Debtor
		/// </summary>
		/// <param name="data">Dane dodawnego dłużnika</param>
		public Debtor(string[] data)
		{
			_debtorList.Add(data);
		}

		/// <summary>
		///     Liczba obiektów dłużnika z podanym NIP
		/// </summary>
		public int Count
		{
			get { return _debtorList.Count; }
		}

		/// <summary>
		///     Informuje czy dłużnik ma zostać powiadomiony o wprowadzonych danych i w jaki sposób
		/// </summary>
		public NotifyType SendNotify
		{
			get
			{
				var result = NotifyType.None;
				// Each row overwrites the result, so the value comes from the last row's
				// NotifyDebtor field; for example, rows with "p" then "" give None.
				for (var i = 0; i < Count; i++)
				{
					result = ParseNotifyDebtor(this[i][(int) FieldNumber.NotifyDebtor]);
				}
				return result;
			}
		}

		/// <summary>
		///     Zwraca obiekt o podanym indeksie
		/// </summary>
		public string[] this[int index]
		{
			get { return _debtorList[index] as string[]; }
		}

		/// <summary>
		/// Compares positions 0 to 24 of the first stored row with the given row, and the first
		/// difference means another debtor. A first entry that is not a string[] counts as equal,
		/// and data needs at least 25 entries.
		/// </summary>
		public bool DebtorEqual(string[] data)
		{
			for (var i = 0; i < 25; i++)
			{
				var s = _debtorList[0] as string[];
				if (s != null && s[i] != data[i])
					return false;
			}

			return true;
		}

		/// <summary>
		/// Dodaje obiekt długu do obiektu dłużnika
		/// </summary>
		/// <param name="data">Dane zobowiązania dłużnika</param>
		public void Append(string[] data)
		{
			_debtorList.Add(data);
		}

		/// <summary>
		/// Szacunkowa suma zobowiązań brutto
		/// </summary>
		/// <returns>Wartość zobowiązania brutto</returns>
		public decimal TotalAmmount()
		{
			// Parses each row's arrears with decimal.Parse in the current culture and adds them;
			// an empty or unparsable value throws.
			return _debtorList.Cast<object>().Sum(t => decimal.Parse(((string[]) t)[(int) FieldNumber.ObligationArrears]));
		}

		private static NotifyType ParseNotifyDebtor(string value)
		{
            var result = NotifyType.None;

			if(value == null)
                return result;

			// Lower-casing makes the match case-insensitive: "P" or "p" gives Address, "R" or "r"
			// gives RegistredAddress, and any other value gives None.
			value = value.ToLower();
			switch (value)
			{
				case "p":
                    result = NotifyType.Address;
					break;
				case "r":
					result = NotifyType.RegistredAddress;
					break;
			}

			return result;
		}
	}
	#endregion

	public class IncorrectValueException : Exception
	{
		private const string MessagePattern = "Niepoprawna wartość : \"{0}\", linia : {1}, pole : {2}, Rodzaj : {3}";

		public IncorrectValueException(int line, int column, string value, string kind)
			: base(string.Format(MessagePattern, value, line + 1, column, kind))
		{
		}
	}

	/// <summary>
	///     Protokół Dormelia.1.2
	///     Obsługuje format koperty : DEBTOR.SENDER.YYYYMMDD.NN
	/// </summary>
	public class Protocol : CsvProtocol, IProtocol
	{
		/// <summary>
		/// Width of a row's data part. GroupByDebtor arrays get one extra slot at this index, which
		/// holds the row index.
		/// </summary>
		private const int FieldsPerLine = 36;

		/// <summary>
		/// Static, so every Protocol instance shares one table; slots the constructor does not set
		/// stay null.
		/// </summary>
		private static readonly string[] FieldNames = new string[FieldsPerLine];

		/// <summary>
		///     Tworzy nowy obiekt protokołu
		/// </summary>
		/// <param name="parameters">Parametry protokołu</param>
		public Protocol(System.Collections.Generic.IDictionary<string, string> parameters)
			: base(parameters, new ProtocolInfo("DORMELIA", "1.2", "csv"))
		{
			// Each construction rewrites the same names. WriteData, WriteDataOpt, WriteAddress and
			// WriteMoney take their element names from here.
			FieldNames[(int) FieldNumber.DebtorName] = "Name";
			FieldNames[(int) FieldNumber.DebtorNip] = "Nip";
			FieldNames[(int) FieldNumber.DebtorRegon] = "Regon";
			FieldNames[(int) FieldNumber.DebtorSelvimex] = "Selvimex";
			FieldNames[(int) FieldNumber.DebtorRegistrationNumber] = "RegistrationNumber";
			FieldNames[(int) FieldNumber.DebtorRegistryName] = "RegistryName";
			FieldNames[(int) FieldNumber.DebtorSeatAddress] = "SeatAddress";
			FieldNames[(int) FieldNumber.DebtorFirstName] = "FirstName";
			FieldNames[(int) FieldNumber.DebtorSecondName] = "SecondName";
			FieldNames[(int) FieldNumber.DebtorSurname] = "Surname";
			FieldNames[(int) FieldNumber.DebtorCitizenship] = "Citizenship";
			FieldNames[(int) FieldNumber.DebtorAddress] = "Address";
			FieldNames[(int) FieldNumber.DebtorBirthday] = "Birthday";
			FieldNames[(int) FieldNumber.DebtorPesel] = "Pesel";
			FieldNames[(int) FieldNumber.DebtorDocumentType] = "DocumentType";
			FieldNames[(int) FieldNumber.DebtorDocumentSeries] = "DocumentSeries";
			FieldNames[(int) FieldNumber.DebtorDocumentNumber] = "DocumentNumber";
			FieldNames[(int) FieldNumber.ObligationId] = "IDProperty";
			FieldNames[(int) FieldNumber.ObligationTitle] = "Title";
			FieldNames[(int) FieldNumber.ObligationDebt] = "Debt";
			FieldNames[(int) FieldNumber.ObligationArrears] = "Arrears";
			FieldNames[(int) FieldNumber.ObligationCurrency] = "Currency";
			FieldNames[(int) FieldNumber.ObligationPaymentDate] = "PaymentDate";
			FieldNames[(int) FieldNumber.ObligationObjections] = "Objections";
			FieldNames[(int) FieldNumber.ObligationProceedings] = "Proceedings";
			FieldNames[(int) FieldNumber.ObligationCallSent] = "CallSent";
			FieldNames[(int) FieldNumber.NotifyDebtor] = "NotifyDebtor";
			FieldNames[(int) FieldNumber.SuspendCaseObligationDate] = "Date";
		}

		/// <summary>
		/// Reads all of input and writes one File element whose Input child holds a ServiceOrder
		/// per debtor group. The date attribute is today's local date and the client attribute is
		/// the empty GUID.
		/// </summary>
		public void ConvertInputToSolnonix(TextReader input, TextWriter output)
		{
			if (input == null)
			{
				throw new ArgumentNullException("input");
			}
			if (output == null)
			{
				throw new ArgumentNullException("output");
			}

			// The caller keeps ownership of output, which is flushed but never closed here.
			var xw = new XmlTextWriter(output) { Formatting = Formatting.Indented };
			try
			{
				xw.WriteStartElement("File");

				// Builds yyyy-MM-dd by hand, padding month and day to two digits in the invariant
				// culture.
				var today = DateTime.Now.Date;
				var date = today.Year + "-"
				           + today.Month.ToString("00", CultureInfo.InvariantCulture) + "-"
				           + today.Day.ToString("00", CultureInfo.InvariantCulture);

				xw.WriteAttributeString("date", date);
				xw.WriteAttributeString("number", "2");
				xw.WriteAttributeString("client", Guid.Empty.ToString());
				xw.WriteAttributeString("version", "1.2");
				xw.WriteStartElement("Input");

				// Header lines are discarded, so the row indexes used in error messages count from
				// the first line after them.
				for (var i = 0; i < StartLine; i++)
				{
					input.ReadLine();
				}

				var lines = new ArrayList();
				string text;
				while ((text = input.ReadLine()) != null)
				{
					// Trimming removes whitespace only from the ends of the whole line, not from
					// each field.
					lines.Add(text.Trim());
				}

				foreach (var debtor in GroupByDebtor(lines, StartColumn, Separator))
				{
					var first = debtor[0];
					// Operation and case ID come from the group's first row; an A or U group may
					// hold several rows, while each S or P row starts its own group.
					var operation = first[(int) FieldNumber.Operation];

					xw.WriteStartElement("ServiceOrder");
					switch (operation)
					{
						case "A":
						case "U":
							// Opens the operation element, writes any notification, then opens
							// Case. Case is closed after CaseObligations, and the operation
							// element further down.
							xw.WriteStartElement(operation == "A" ? "AddCase" : "UpdateCase");
							// The notification comes before the case, as the order's schema has it.
							var notify = debtor.SendNotify;
							if (notify != NotifyType.None)
							{
								WriteNotify(first, xw, notify);
							}
							xw.WriteStartElement("Case");
							break;
						case "R":
							xw.WriteStartElement("RemoveCase");
							break;
						case "S":
							xw.WriteStartElement("SuspendCaseObligation");
							break;
						case "P":
							xw.WriteStartElement("UnsuspendCaseObligation");
							break;
					}

					// A given case ID is written as IDProperty. When it is empty, A, U and R get a
					// fresh random ID instead, while S and P write no case identifier.
					if (first[(int) FieldNumber.CaseId] != string.Empty)
					{
						xw.WriteElementString("IDProperty", first[(int) FieldNumber.CaseId]);
					}
					else if (operation != "S" && operation != "P")
					{
						xw.WriteElementString("ID", Guid.NewGuid().ToString());
					}

					if (operation == "A" || operation == "U")
					{
						WriteDebtor(first, xw);
						xw.WriteStartElement("CaseObligations");
						// Every row of the group, the first included, becomes one CaseObligation.
						for (var i = 0; i < debtor.Count; i++)
						{
							WriteObligation(debtor[i], xw);
						}
						// Closes CaseObligations and then Case; the operation element and
						// ServiceOrder are closed below for every operation.
						xw.WriteEndElement();
						xw.WriteEndElement();
					}

					if (operation == "S" || operation == "P")
					{
						// S and P address an obligation through the first row's obligation ID.
						// Only S adds the required suspension date, passing row 0 for error
						// messages.
						xw.WriteElementString("IDProperty", first[(int) FieldNumber.ObligationId]);
						if (operation == "S")
						{
							WriteData(xw, first, FieldNumber.SuspendCaseObligationDate, 0);
						}
					}

					xw.WriteEndElement();
					xw.WriteEndElement();
				}

				xw.WriteEndElement();
				xw.WriteEndElement();
			}
			finally
			{
				// Also runs when conversion throws, so the elements written so far reach output
				// unclosed.
				xw.Flush();
			}
		}

		/// <summary>
		/// Zapisuje dane bieżącej pozycji pliku protokołu Dormelia w tagu
		/// </summary>
		/// <param name="xw">Zapisywany XML</param>
		/// <param name="data">Wartości z pliku CSV</param>
		/// <param name="fieldNumber">Numer kolumny w pliku CSV</param>
		/// <param name="line">Bieżący numer wiersza w pliku CSV</param>
		private void WriteData(XmlWriter xw, string[] data, FieldNumber fieldNumber, int line)
		{
			// Writes one required field as an element named from FieldNames. An empty value
			// throws, and NIP, PESEL and REGON must also match their patterns.
			var f = data[(int) fieldNumber];
			if (string.IsNullOrEmpty(f))
			{
				throw new IncorrectValueException(line, StartColumn + (int) fieldNumber, data[(int) fieldNumber], fieldNumber.ToString());
			}
			if ((fieldNumber == FieldNumber.DebtorNip) && !CheckNip(f))
			{
				throw new IncorrectValueException(line, StartColumn + (int) fieldNumber, f, fieldNumber.ToString());
			}
			if ((fieldNumber == FieldNumber.DebtorPesel) && !CheckPesel(data[(int) fieldNumber]))
			{
				throw new IncorrectValueException(line, StartColumn + (int) fieldNumber, f, fieldNumber.ToString());
			}
			if ((fieldNumber == FieldNumber.DebtorRegon) && !CheckRegon(data[(int) fieldNumber]))
			{
				throw new IncorrectValueException(line, StartColumn + (int) fieldNumber, f, fieldNumber.ToString());
			}

			var guid = false;
			// Only an obligation ID longer than 32 characters is tried as a GUID. A 36-character
			// hyphenated GUID becomes an ID element in lower-case hyphenated form, while a
			// 32-digit one without hyphens stays under IDProperty, as does any value that fails to
			// parse.
			if ((fieldNumber == FieldNumber.ObligationId) && (f.Length > 32))
			{
				try
				{
					var identityGuid = new Guid(f);
					xw.WriteElementString("ID", identityGuid.ToString());
					guid = true;
				}
				catch (FormatException)
				{
				}
			}

			// Payment and call dates are parsed with the current culture and rewritten as
			// yyyy-MM-dd; unparsable text throws IncorrectValueException.
			if (fieldNumber == FieldNumber.ObligationCallSent || fieldNumber == FieldNumber.ObligationPaymentDate)
			{
				try
				{
					f = DateTime.Parse(f).ToString("yyyy-MM-dd");
				}
				catch (Exception)
				{
					throw new IncorrectValueException(line, StartColumn + (int)fieldNumber, f, fieldNumber.ToString());
				}
			}

			// Skipped when the GUID branch already wrote an ID element, so each call writes
			// exactly one element.
			if (!guid)
			{
				xw.WriteElementString(FieldNames[(int) fieldNumber], f);
			}
		}

		/// <summary>
		///     Grupuje dane zobowiązania dla danego dłużnika
		/// </summary>
		/// <param name="al">Dane wejściowe</param>
		/// <param name="startColumn">Numer pierwszej kolumny danych</param>
		/// <param name="separator">Separator</param>
		/// <returns>Tablica obiektów dłużnika</returns>
		private static Debtor[] GroupByDebtor(ArrayList al, int startColumn, char separator)
		{
			var debtors = new ArrayList();

			for (var i = 0; i < al.Count; i++)
			{
				// Skips blank lines and lines starting with '#', but the index i still advances,
				// so messages keep the file's line positions after the header.
				if (al[i] is string && (al[i] as string).Length > 0 && ((al[i] as string)[0] != '#'))
				{
					var s = (al[i] as string).Split(separator);
					// The first column selects the checks. A and U may not exceed FieldsPerLine +
					// startColumn columns, U and R need column 1, P needs column 25, and S needs
					// columns 25 and 35. Any other code throws, and messages give i + 1.
					switch (s[0])
					{
						case "A":
							if (s.Length > FieldsPerLine + startColumn)
								throw new System.IO.IOException("Niepoprawna ilość kolumn w linii : " + (i + 1));
							break;
						case "U":
							if (s.Length > FieldsPerLine + startColumn)
								throw new System.IO.IOException("Niepoprawna ilość kolumn w linii : " + (i + 1));
							if (string.IsNullOrEmpty(s[1]))
								throw new System.IO.IOException("Brak identyfikatora sprawy w linii : " + (i + 1));
							break;
						case "R":
							if (string.IsNullOrEmpty(s[1]))
								throw new System.IO.IOException("Brak identyfikatora sprawy w linii : " + (i + 1));
							break;
						case "S":
							if (string.IsNullOrEmpty(s[25]))
								throw new System.IO.IOException("Brak identyfikatora zobowiązania w linii : " + (i + 1));
							if (s[35] == null || s[35] == string.Empty)
								throw new System.IO.IOException("Brak daty końca zawieszenia zobowiązania w linii : " + (i + 1));
							break;
						case "P":
							if (string.IsNullOrEmpty(s[25]))
								throw new System.IO.IOException("Brak identyfikatora zobowiązania w linii : " + (i + 1));
							break;
						default:
							throw new Exception("Niepoprawny rodzaj operacji w linii : " + (i + 1));
					}

					// Copies the split values into a FieldsPerLine + 1 array starting at
					// startColumn, so with startColumn 1, s[0] lands in data[1]. Uncovered slots
					// stay null. The last slot holds the zero-based index i as invariant text,
					// which the write methods read back as the line.
					var data = new string[FieldsPerLine + 1];
					s.CopyTo(data, startColumn);
					data[FieldsPerLine] = i.ToString(CultureInfo.InvariantCulture);

					var found = false;

					// The first debtor whose identity fields match gets the row, except S and P rows,
					// which each form their own group; group order follows first appearance.
					foreach (var o in debtors.Cast<object>().Where(debtor => s[0] != "S" && s[0] != "P" && (debtor as Debtor).DebtorEqual(data)))
					{
						(o as Debtor).Append(data);
						found = true;
						break;
					}

					if (found == false)
						debtors.Add(new Debtor(data));
				}
			}
			return debtors.ToArray(typeof (Debtor)) as Debtor[];
		}

		private void WriteDebtor(string[] data, XmlWriter xw)
		{
			// A non-empty NIP selects LegalPerson, which requires name, NIP and seat address;
			// otherwise Consumer requires first name, surname and address. Optional fields go
			// through WriteDataOpt, and element order follows the call order.
			var line = Convert.ToInt32(data[FieldsPerLine]);
			xw.WriteStartElement("Debtor");
			if (data[(int) FieldNumber.DebtorNip].Length > 0)
			{
				xw.WriteStartElement("LegalPerson");
				WriteData(xw, data, FieldNumber.DebtorName, line);
				WriteData(xw, data, FieldNumber.DebtorNip, line);
				WriteDataOpt(xw, data, FieldNumber.DebtorRegon);
				WriteDataOpt(xw, data, FieldNumber.DebtorRegistrationNumber);
				WriteDataOpt(xw, data, FieldNumber.DebtorRegistryName);
				WriteDataOpt(xw, data, FieldNumber.DebtorSelvimex);
				WriteAddress(xw, data, FieldNumber.DebtorSeatAddress, line);
				// Personal fields of a legal person are written only when both first name and
				// surname are present, and then both are required.
				if ((data[(int) FieldNumber.DebtorFirstName].Length != 0) && (data[(int) FieldNumber.DebtorSurname].Length != 0))
				{
					WriteData(xw, data, FieldNumber.DebtorFirstName, line);
					WriteDataOpt(xw, data, FieldNumber.DebtorSecondName);
					WriteData(xw, data, FieldNumber.DebtorSurname, line);
					WriteDataOpt(xw, data, FieldNumber.DebtorCitizenship);
					if (data[(int) FieldNumber.DebtorAddress].Length > 0)
					{
						WriteAddress(xw, data, FieldNumber.DebtorAddress, line);
					}
					WriteDataOpt(xw, data, FieldNumber.DebtorBirthday);
					WriteDataOpt(xw, data, FieldNumber.DebtorPesel);
					// Document fields are written only when both type and number are present; a
					// series alone is ignored.
					if ((data[(int) FieldNumber.DebtorDocumentType].Length != 0) && (data[(int) FieldNumber.DebtorDocumentNumber].Length != 0))
					{
						WriteDataOpt(xw, data, FieldNumber.DebtorDocumentType);
						WriteDataOpt(xw, data, FieldNumber.DebtorDocumentSeries);
						WriteDataOpt(xw, data, FieldNumber.DebtorDocumentNumber);
					}
				}
				xw.WriteEndElement();
			}
			else
			{
				xw.WriteStartElement("Consumer");
				WriteData(xw, data, FieldNumber.DebtorFirstName, line);
				WriteDataOpt(xw, data, FieldNumber.DebtorSecondName);
				WriteData(xw, data, FieldNumber.DebtorSurname, line);
				WriteDataOpt(xw, data, FieldNumber.DebtorCitizenship);
				WriteAddress(xw, data, FieldNumber.DebtorAddress, line);
				WriteDataOpt(xw, data, FieldNumber.DebtorBirthday);
				WriteDataOpt(xw, data, FieldNumber.DebtorPesel);
				if ((data[(int) FieldNumber.DebtorDocumentType].Length != 0) && (data[(int) FieldNumber.DebtorDocumentNumber].Length != 0))
				{
					WriteDataOpt(xw, data, FieldNumber.DebtorDocumentType);
					WriteDataOpt(xw, data, FieldNumber.DebtorDocumentSeries);
					WriteDataOpt(xw, data, FieldNumber.DebtorDocumentNumber);
				}
				// A consumer may still carry company fields, all of them optional.
				WriteDataOpt(xw, data, FieldNumber.DebtorName);
				WriteDataOpt(xw, data, FieldNumber.DebtorNip);
				WriteDataOpt(xw, data, FieldNumber.DebtorRegon);
				WriteDataOpt(xw, data, FieldNumber.DebtorRegistrationNumber);
				WriteDataOpt(xw, data, FieldNumber.DebtorRegistryName);
				WriteDataOpt(xw, data, FieldNumber.DebtorSelvimex);
				if (data[(int) FieldNumber.DebtorSeatAddress].Length > 0)
				{
					WriteAddress(xw, data, FieldNumber.DebtorSeatAddress, line);
				}
				xw.WriteEndElement();
			}
			xw.WriteEndElement();
		}

		private void WriteNotify(string[] data, XmlWriter xw, NotifyType notify)
		{
			xw.WriteStartElement("NotifyDebtor");
			var line = Convert.ToInt32(data[FieldsPerLine]);
			// Works on a copy so that overwriting the address columns leaves the row unchanged for
			// WriteDebtor, which runs afterwards.
			var c = new string[data.Length];
			data.CopyTo(c,0);
			// For a legal person, the four seat-address columns, trimmed, replace the four address
			// columns, so the notification uses the seat address.
			if (data[(int) FieldNumber.DebtorNip].Length > 0)
			{
				for (var i = 0; i < 4; i++)
				{
					c[(int) FieldNumber.DebtorAddress + i] = data[(int) FieldNumber.DebtorSeatAddress + i].Trim();
				}
			}
			// Renames the shared FieldNames slot so WriteAddress opens RegistredAddress instead of
			// Address; the name is set back to Address right after the call.
			if (notify==NotifyType.RegistredAddress)
			{
				FieldNames[(int) FieldNumber.DebtorAddress] = "RegistredAddress";
			}
			WriteAddress(xw, c, FieldNumber.DebtorAddress, line);
			FieldNames[(int) FieldNumber.DebtorAddress] = "Address";
			xw.WriteEndElement();
		}

		/// <summary>
		/// Zapisuje dane bieżącej pozycji pliku protokołu Dormelia w tagu, jeśli są poprawne.
		/// </summary>
		/// <param name="xw">Zapisywany XML</param>
		/// <param name="data">Wartości z pliku CSV</param>
		/// <param name="fieldNumber">Numer kolumny w pliku CSV</param>
		private void WriteDataOpt(XmlWriter xw, string[] data, FieldNumber fieldNumber)
		{
			// Writes the element only for a non-null, non-empty value, without the pattern checks
			// of WriteData.
			if ((data[(int) fieldNumber] != null) && (data[(int) fieldNumber].Length > 0))
			{
				xw.WriteElementString(FieldNames[(int) fieldNumber], data[(int) fieldNumber]);
			}
		}

		/// <summary>
		/// Zapisuje dane bieżącej pozycji pliku protokołu Dormelia w tagu adresu
		/// </summary>
		/// <param name="xw">Zapisywany XML</param>
		/// <param name="data">Wartości z pliku CSV</param>
		/// <param name="fieldNumber">Numer kolumny w pliku CSV</param>
		/// <param name="line">Bieżący numer wiersza w pliku CSV</param>
		private void WriteAddress(XmlWriter xw, string[] data, FieldNumber fieldNumber, int line)
		{
			// Reads four consecutive columns from fieldNumber and writes each non-empty trimmed
			// one as a Line. The address passes only with at least two lines, one of them
			// containing a dd-ddd postal code anywhere; for example, "X" and "12-345 Y" pass, but
			// a lone "12-345 Y" fails.
			xw.WriteStartElement(FieldNames[(int) fieldNumber]);
			var counter = 0;
			var result = false;
			for (var i = 0; i < 4; i++)
			{
				var s = data[(int) fieldNumber + i].Trim();
				if (s.Length > 0)
				{
					xw.WriteElementString("Line", s);
					counter++;
					if (!result)
					{
						// Once a postal code has been found, later lines are not matched again.
						result = Regex.Match(s, @"(?<zip>\d\d-\d\d\d),? ?(?<post>.+)").Success;
					}
				}
			}
			if ((counter >= 2) & result)
			{
				xw.WriteEndElement();
			}
			else
			{
				throw new IncorrectValueException(line, StartColumn + (int) fieldNumber, data[(int) fieldNumber], fieldNumber.ToString());
			}
		}

		/// <summary>
		/// Zapisuje dane bieżącej pozycji pliku protokołu Dormelia w tagu zobowiązania
		/// </summary>
		/// <param name="xw">Zapisywany XML</param>
		/// <param name="data">Wartości z pliku CSV</param>
		private void WriteObligation(string[] data, XmlWriter xw)
		{
			var line = Convert.ToInt32(data[FieldsPerLine]);
			// Required fields go through WriteData and may throw; Debt is written only when
			// non-empty, while Arrears is always written.
			xw.WriteStartElement("CaseObligation");
			WriteData(xw, data, FieldNumber.ObligationId, line);
			WriteData(xw, data, FieldNumber.ObligationTitle, line);
			WriteData(xw, data, FieldNumber.ObligationPaymentDate, line);
			WriteDataOpt(xw, data, FieldNumber.ObligationProceedings);
			WriteDataOpt(xw, data, FieldNumber.ObligationObjections);
			WriteData(xw, data, FieldNumber.ObligationCallSent, line);
			if (data[(int) FieldNumber.ObligationDebt].Length > 0)
			{
				WriteMoney(xw, data, FieldNumber.ObligationDebt, FieldNumber.ObligationCurrency, line);
			}
			WriteMoney(xw, data, FieldNumber.ObligationArrears, FieldNumber.ObligationCurrency, line);
			xw.WriteEndElement();
		}

		private void WriteMoney(XmlWriter xw, string[] data, FieldNumber amountFieldNumber, FieldNumber currencyFieldNumber, int line)
		{
			try
			{
				// Parses with the current culture and formats with #.## in the invariant culture,
				// so 12.3456 becomes 12.35, 1234.50 becomes 1234.5 and 0 becomes an empty string.
				var f = decimal.Parse(data[(int) amountFieldNumber]);
				var currency = data[(int) currencyFieldNumber];
				xw.WriteStartElement(FieldNames[(int) amountFieldNumber]);
				xw.WriteElementString("Amount", f.ToString("#.##", System.Globalization.CultureInfo.InvariantCulture));
				if (!string.IsNullOrEmpty(currency))
				{
					xw.WriteElementString("Currency", currency);
				}
				else
				{
					throw new IncorrectValueException(line, StartColumn + (int) currencyFieldNumber, currency,
					                                  "Currency");
				}
				xw.WriteEndElement();
			}
			catch (Exception)
			{
				// Every failure, including the missing-currency exception thrown inside the try,
				// is rethrown as an error on the amount column.
				throw new IncorrectValueException(line, StartColumn + (int) amountFieldNumber,
				                                  data[(int) amountFieldNumber], amountFieldNumber.ToString());
			}
		}

		private static bool CheckNip(string nip)
		{
			// Unanchored, so any run of ten digits, or either dashed form, anywhere in the value
			// matches.
			var m = Regex.Match(nip, @"\d{10}|(\d{3}-\d{3}-\d{2}-\d{2})|(\d{3}-\d{2}-\d{2}-\d{3})");
			return m.Success;
		}

		private static bool CheckPesel(string pesel)
		{
			// Unanchored: any eleven consecutive digits anywhere in the value pass.
			var m = Regex.Match(pesel, @"\d{11}");
			return m.Success;
		}

		private static bool CheckRegon(string regon)
		{
			// Unanchored: any nine consecutive digits anywhere in the value pass, so longer digit
			// runs pass too.
			var m = Regex.Match(regon, @"\d{9}");
			return m.Success;
		}

		/// <summary>
		/// Dormelia 1.2 is only converted to Solnonix, not back.
		/// </summary>
		public void ConvertSolnonixToOutput(TextReader input, TextWriter output)
		{
			throw new NotSupportedException();
		}

		public string GetRepeatFile(TextReader input, TextReader output)
		{
			throw new NotSupportedException();
		}

		public ValidationResult ValidateInput(TextReader input)
		{
			// Returns an empty ValidationResult without reading the input.
			return new ValidationResult();
		}

		public ValidationResult ValidateOutput(TextReader output)
		{
			// Returns an empty ValidationResult without reading the output.
			return new ValidationResult();
		}

		public bool CanRead(TextReader inputStream)
		{
			try
			{
				// Consumes the whole reader and returns true only when it yields no text; any read
				// failure returns false.
				return string.IsNullOrEmpty(inputStream.ReadToEnd());
			}
			catch (Exception)
			{
				return false;
			}
		}
	}
}
