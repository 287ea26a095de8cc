/*
 * Contract for a flow that tracks its current and previous view keys, with constant key names for
 * storing them.
 */
namespace DRADETO.Domain.Model.Base;

/// <summary>
/// Base UIFlow
/// </summary>
public interface UIFlowBase
{
    public const string CURRENT_VIEW_KEY = "CurrentViewKey";
    public const string PREVIOUS_VIEW_KEY = "PreviousViewKey";

    string PreviousViewKey { get; set; }
    string CurrentViewKey { get; set; }
}
