/*
 * Sequential codes for report-related operations, from getting full report info through checking
 * whether a company has financial data.
 */
namespace CALRAZO.Entity
{
    public enum TamarangOperationType
    {
        GettingFullReportInfo = 0,
        RequestingFullReportUpdate = 1,
        CheckingStatusOfFullReportUpdateRequest = 2,
        GettingFullReport = 3,
        GettingFinancialReport = 4,
		GettingFullReportStatus = 5,
		CheckIfCompanyHasFinancialData = 6
    }
}
