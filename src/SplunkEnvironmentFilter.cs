/// <summary>
/// Environments with power-of-two values, so combined bitmasks stay unambiguous.
/// </summary>
public enum SplunkEnvironmentFilter
{
    Local = 1,
    QATest = 2,
    Stage = 4,
    Production = 16
}
