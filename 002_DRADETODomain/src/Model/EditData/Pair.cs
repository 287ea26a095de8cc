/*
 * Key-value pair whose ToString returns Value, so text displays show Value.
 */
namespace DRADETO.Domain.Model.EditData;

public class Pair
{
	public string Key { get; set; }
	
	public string Value { get; set; }

	public override string ToString()
	{
		return Value;
	}
}
