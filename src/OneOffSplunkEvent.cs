using com.elroria.puzzlerone.common.preferences;

/// <summary>
/// An event sent once per device: the first one of its id marks the id as sent in the preferences.
/// </summary>
public class OneOffSplunkEvent : BaseSplunkEvent
{
    public override bool CheckTrackingCondition()
    {
        string splunkKey = "splunkOneOff_" + EventId;
        if (Preferences.HasKey(splunkKey))
        {
            return false;
        }
        Preferences.SetInt(splunkKey, 1);
        Preferences.Save();
        return true;
    }
}
