using System.Collections.Generic;

namespace CALRAZO.Protocols.Neal_1_0.Entity
{
    /// <summary>
    /// Order operation codes as sent in the Code column.
    /// </summary>
    public class OrderCode
    {
        /// <summary>
        /// Створення справи
        /// </summary>
        public const string AddCase = "1";
        /// <summary>
        /// Оновлення справи
        /// </summary>
        public const string UpdateCase = "2";
        /// <summary>
        /// Видалення справи
        /// </summary>
        public const string RemoveCase = "3";
        /// <summary>
        /// Додавання позитивного зобов'язання
        /// </summary>
        public const string AddPositiveObligation = "4";
        /// <summary>
        /// Оновлення позитивного зобов'язання
        /// </summary>
        public const string UpdatePositiveObligation = "5";
        /// <summary>
        /// Видалення позитивного зобов'язання
        /// </summary>
        public const string RemovePositiveObligation = "6";
        /// <summary>
        /// Оновлення даних на боржника
        /// </summary>
        public const string UpdateDebtor = "7";

        /// <summary>
        /// List of accepted codes; membership is the validity check, so a new code must be added
        /// here as well.
        /// </summary>
        public static IList<string> Codes { get; set; } = new[]
        {
            AddCase,
            UpdateCase,
            RemoveCase,
            AddPositiveObligation,
            UpdatePositiveObligation,
            RemovePositiveObligation,
            UpdateDebtor
        };
    }
}
