/// <summary>
/// Six named license status values, from Active through Retired, for choosing a view.
/// </summary>
public enum LicenseStatusView
{
    Active,
    All,
    FullyAssigned,
    NoneAssigned,
    PartiallyAssigned,
    Retired
}
