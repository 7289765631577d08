/// <summary>
/// Environment values are powers of two; Production is 1 &lt;&lt; 4, that is 16, leaving 8 unused.
/// </summary>
public enum SplunkEnvironmentFilterEnum
{
    Local = 1 << 0,
    QaTest = 1 << 1,
    Stage = 1 << 2,
    Production = 1 << 4
}
