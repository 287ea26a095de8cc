/*
 * Page of debts: an optional Total, a Size, and Results held as a public field.
 */
namespace DRADETO.Domain.Model.Debts;

public class DebtsResults
{
	public int? Total { get; set; }
	public int Size { get; set; }
	public IEnumerable<DebtInfo> Results;
}
