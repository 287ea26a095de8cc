/*
 * View contract of the Telephone012 screen: only what IBaseUI declares.
 */
using Presentation.UI.Base;

namespace DRADETO.Presentation.UI.Features.Telephone012;

public interface Telephone012UI : IBaseUI
{
}
