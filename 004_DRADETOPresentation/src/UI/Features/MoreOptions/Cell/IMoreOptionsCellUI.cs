/*
 * A single-method contract for a list cell that renders itself from one BaseCell option.
 */
using DRADETO.Domain.Model.Base;

namespace DRADETO.Presentation.UI.Features.MoreOptions.Cell;

public interface IMoreOptionsCellUI
{
    void SetUp(BaseCell option);
}
