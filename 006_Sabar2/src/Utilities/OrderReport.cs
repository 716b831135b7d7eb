/*
 * Holds the outcome of an order run, either an error text or three counts, chosen by constructor.
 */
namespace Sabar2.Utilities
{
    public class OrderReport
    {
        public int OrderCount { get; private set; }
        public int SuccessCount { get; private set; }
        public int FailCount { get; private set; }
        public string Error { get; private set; }

        /// <summary>
        /// With this constructor all three counts stay zero.
        /// </summary>
        public OrderReport(string error)
        {
            Error = error;
        }

        /// <summary>
        /// With this constructor Error stays null.
        /// </summary>
        public OrderReport(int orderCount, int successCount, int failCount)
        {
            OrderCount = orderCount;
            SuccessCount = successCount;
            FailCount = failCount;
        }
    }
}
