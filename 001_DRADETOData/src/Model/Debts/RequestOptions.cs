/*
 * Paging and sorting options for a debts list request: the first row, the row count, the sort
 * field and the sort order.
 */
namespace DRADETO.Data.Model.Debts;

public class RequestOptions
{
    public int first { get; set; }
    public int rows { get; set; }
    public string sortField { get; set; }
    public int sortOrder { get; set; }
}
