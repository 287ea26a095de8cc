/*
 * Contract for types that supply one line of text for display in lists.
 */
namespace DRADETO.Domain.Model.Base;

public interface ListableObject
{
    string GetListText();
}
