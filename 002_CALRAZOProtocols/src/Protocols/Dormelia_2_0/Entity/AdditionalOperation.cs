namespace CALRAZO.Protocols.Protocols.Dormelia_2_0.Entity
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// Klasa definiująca operacje wykonywane na sprawach.
    /// </summary>
    public class AdditionalOperation
    {
        /// <summary>
        /// Definicja operacji przeprowadzenia weryfikacji sprawy
        /// </summary>
        public const string Verification = "V";

        /// <summary>
        /// Definicja operacji dokonanie zawieszenia sprawy
        /// </summary>
        public const string Freeze = "F";

        /// <summary>
        /// Definicja operacji wycofanie zawieszenia sprawy
        /// </summary>
        public const string Unfreeze = "U";

        /// <summary>
        /// Definicja operacji ukrycie dostawcy
        /// </summary>
        public const string HideProvider = "H";

        /// <summary>
        /// Definicja operacji usunięcie zobowiązania
        /// </summary>
        public const string ForceRemove = "R";

        /// <summary>
        /// Definicja operacji wykonana uciążliwa częściowa
        /// </summary>
        public const string ExecutiveObligation = "E";

        /// <summary>
        /// Definicja operacji wykonana uciążliwa pełna
        /// </summary>
        public const string SendNotification = "S";

        /// <summary>
        /// Lista wszystkich operacji dodatkowych.
        /// </summary>
        private static IList<string> _operations;

        /// <summary>
        /// Inicjuje wartości poszczególnych operacji, które mają zostać wykonane.
        /// </summary>
        private static void InitializeOperation()
        {
            // The list is built on first use and never reset. Two threads calling Contain at once
            // may both build it, which gives the same contents.
            _operations = new[] { Verification, Freeze, Unfreeze, HideProvider, ForceRemove, ExecutiveObligation, SendNotification };
        }

        /// <summary>
        /// Sprawdza, czy przekazany w parametrze tekst znajduje się wśród możliwych do wykonania poleceń.
        /// </summary>
        /// <param name="operation">Tekst polecenia.</param>
        /// <returns>Wartość logiczna "true" gdy polecenie zostało znalezione w definicji, w przeciwnym razie wartość "false".</returns>
        public static bool Contain(string operation)
        {
            if (_operations == null)
            {
                InitializeOperation();
            }

            // Matching is on the whole code and ignores case, so "v" is accepted but "VF" is not.
            return _operations.Contains(operation, StringComparer.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Odczytuje, czy w podanym tekście znajduje się wartość oznaczająca wykonanie operacji Weryfi­kacja.
        /// </summary>
        /// <param name="input">Lista operacji wykonywanych dla sprawy.</param>
        /// <returns>True jeżeli została wykonana operacja, w przeciwnym razie false.</returns>
        public static bool GetVerificationFlag(string input)
        {
            return GetFlag(input, Verification);
        }

        /// <summary>
        /// Odczytuje, czy w podanym tekście znajduje się wartość określająca dokonanie zawieszenia sprawy.
        /// </summary>
        /// <param name="input">Lista operacji wykonywanych dla sprawy.</param>
        /// <returns>True jeżeli została wykonana operacja, w przeciwnym razie false.</returns>
        public static bool GetFreezeFlag(string input)
        {
            return GetFlag(input, Freeze);
        }

        /// <summary>
        /// Odczytuje, czy w podanym tekście znajduje się wartość określająca wycofanie zawieszenia sprawy.
        /// </summary>
        /// <param name="input">Lista operacji wykonywanych dla sprawy.</param>
        /// <returns>True jeżeli została wykonana operacja, w przeciwnym razie false.</returns>
        public static bool GetUnfreezFlag(string input)
        {
            return GetFlag(input, Unfreeze);
        }

        /// <summary>
        /// Odczytuje, czy w podanym tekście znajduje się wartość określająca ukrycie danych dostawcy.
        /// </summary>
        /// <param name="input">Lista operacji wykonywanych dla sprawy.</param>
        /// <returns>True jeżeli została wykonana operacja, w przeciwnym razie false.</returns>
        public static bool GetHideProviderFlag(string input)
        {
            return GetFlag(input, HideProvider);
        }

        /// <summary>
        /// Odczytuje, czy w podanym tekście znajduje się wartość określająca polecenie usunięcia sprawy wynikającej z polecenia force remove.
        /// </summary>
        /// <param name="input">Lista operacji wykonywanych dla sprawy.</param>
        /// <returns>True jeżeli została wykonana operacja, w przeciwnym razie false.</returns>
        public static bool GetForceRemoveFlag(string input)
        {
            return GetFlag(input, ForceRemove);
        }

        /// <summary>
        /// Odczytuje, czy w podanym tekście znajduje się wartość określająca polecenie realizacji zadań w zobowiązaniu podrzędnym (2.2).
        /// </summary>
        /// <param name="input">Lista operacji wykonywanych dla sprawy.</param>
        /// <returns>True jeżeli została wykonana operacja, w przeciwnym razie false.</returns>
        public static bool GetExecutiveObligationFlag(string input)
        {
            return GetFlag(input, ExecutiveObligation);
        }

        /// <summary>
        /// Odczytuje, czy w podanym tekście znajduje się wartość określająca polecenie realizacji zadań usuniętej uciążliwej wierzytelności (C2.5) – należy rozumieć jako wykonanie uciążliwej wierzytelności K2.6.
        /// </summary>
        /// <param name="input">Lista operacji wykonywanych dla sprawy.</param>
        /// <returns>True jeżeli została wykonana operacja, w przeciwnym razie false.</returns>
        public static bool GetSendNotificationFlag(string input)
        {
            return GetFlag(input, SendNotification);
        }

        /// <summary>
        /// Wyciągnięcie listy operacji dodatkowych z przekazanego parametru.
        /// </summary>
        /// <param name="operation">Lista operacji wykonywanych dla sprawy.</param>
        /// <returns>Lista operacji wykonywanych dla sprawy.</returns>
        public static string GetAdditionalOperation(string operation)
        {
            // Only the text between the first and second '^' is used as the operation list;
            // anything after a second '^' is ignored. For example, "X^VF^Z" gives "VF", and "X^"
            // gives an empty list. A null input throws.
            return operation.Contains('^') ? operation.Split('^')[1] : string.Empty;
        }

        /// <summary>Odczytuje, czy w podanym tekście znajduje się wartość odpowiadająca wskazanej flaga.</summary>
        /// <param name="input">Wartość z której ma zostać wyciągnięta flaga.</param>
        /// <param name="flag">Flaga, która ma zostać wyciągnięta z parametru wejściowego.</param>
        /// <returns>True jeżeli została wykonana operacja, w przeciwnym razie false.</returns>
        private static bool GetFlag(string input, string flag)
        {
            string operation = GetAdditionalOperation(input);
            // Each flag is a single letter searched anywhere in the list, ignoring case. So "fv"
            // sets both the Freeze and Verification flags, and the order of the letters does not
            // matter.
            return operation.IndexOf(flag, StringComparison.OrdinalIgnoreCase) >= 0;
        }
    }
}
