/// <summary>
/// Playtime thresholds, each value equal to its minutes; PLAYTIME_5_MINUTES is 5.
/// </summary>
public enum TrackingMeasurementTrigger : int
{
    PLAYTIME_1_MINUTES = 1,
    PLAYTIME_2_MINUTES = 2,
    PLAYTIME_5_MINUTES = 5,
    PLAYTIME_10_MINUTES = 10
}
