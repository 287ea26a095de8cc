/*
 * List entry named by CellName, marked as either a header or an ordinary cell.
 */
namespace DRADETO.Domain.Model.Base;

public enum BaseCellType
{
    Header, 
    Cell
}

public class BaseCell
{
    public BaseCellType CellType { get; set; }
    public string CellName { get; set; }
}
