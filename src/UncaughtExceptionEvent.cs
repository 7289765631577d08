/*
 * Uncaught exception tracking event that adds the stack trace and exception name to the serialized
 * map. CheckTrackingCondition lets each exception name pass once, storing a preference flag and
 * refusing that name while the flag exists.
 */
using System.Collections.Generic;
using com.elroria.puzzlerone.common.preferences;

public class UncaughtExceptionEvent : BaseSplunkEvent
{
    public const int EVENT_ID = 55;
    public string ExceptionName { get; set; }
    public string StackTrace { get; set; }

    public override Dictionary<string, string> Serialize()
    {
        Dictionary<string, string> map = base.Serialize();
        map["stackTrace"] = StackTrace;
        map["exceptionName"] = ExceptionName;
        return map;
    }

    public override bool CheckTrackingCondition()
    {
        // For example, NullReferenceException gives the key
        // splunkExcepTrack_NullReferenceException, and every later call for it returns false.
        string splunkKey = "splunkExcepTrack_" + ExceptionName;
        if(Preferences.HasKey(splunkKey)) {
			return false;
		}

        Preferences.SetInt(splunkKey, 1);
        Preferences.Save();
		
		return true;
    }
}
