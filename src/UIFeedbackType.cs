/// <summary>
/// Kinds of haptic feedback that callers can request, such as Success.
/// </summary>
public enum UIFeedbackType
{
    Selection,
    ImpactLight,
    ImpactMedium,
    ImpactHeavy,
    Success,
    Warning,
    Error
}
