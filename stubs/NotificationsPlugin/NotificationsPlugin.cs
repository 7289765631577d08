// Stand-in for the Java side of the native notifications plugin on an Android device (neither is rebuilt). It answers
// as the device does, by sending the Native* messages back to the listener object through UnitySendMessage, with values
// from local settings:
// GAME_PUSH (host: --push VALUE): what a registration for remote notifications gives: the device's token (by default
//   one made from the device's id), or "fail:ERROR" for a registration that fails with that error.
// GAME_PUSH_ALLOWED (host: --push-allowed LIST): the notifications the user allows, a comma-separated list of local,
//   push, badge, alert and sound (by default all of them).
// A local notification is delivered once at its time (Unix time in milliseconds, as Java's clock counts), reported as
// received in the background or in the foreground, as the app is then.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using UnityEngine;

[JavaClass("com.elroria.core.pushnotifications.NotificationsPlugin")]
public class NotificationsPlugin
{
    private static readonly NotificationsPlugin instance = new NotificationsPlugin();
    private static readonly string[] kinds = { "local", "push", "badge", "alert", "sound" };
    private static readonly string[] settingNames = { "localEnabled", "pushEnabled", "badge", "alert", "sound" };
    private readonly Dictionary<int, Timer> scheduled = new Dictionary<int, Timer>();
    private string listener;
    private volatile bool inBackground;
    private int badge;

    public static NotificationsPlugin getInstance()
    {
        return instance;
    }

    public void setListener(string objectName)
    {
        listener = objectName;
    }

    public void registerForRemoteNotifications(string projectID)
    {
        string answer = Environment.GetEnvironmentVariable("GAME_PUSH");
        if (answer != null && answer.StartsWith("fail:"))
            Send("NativeRegisterFail", answer.Substring("fail:".Length));
        else
            Send("NativeRegisterSuccess", string.IsNullOrEmpty(answer) ? "push-" + SystemInfo.deviceUniqueIdentifier : answer);
    }

    public void requestUserNotificationSettings()
    {
        string[] allowed = (Environment.GetEnvironmentVariable("GAME_PUSH_ALLOWED") ?? string.Join(",", kinds)).Split(',');
        Send("NativeRegisterNotificationSettings",
            string.Join(" || ", settingNames.Select((name, i) => name + " = " + (allowed.Contains(kinds[i]) ? "true" : "false"))));
    }

    /// <summary>The user answers as the settings say: the answer is the settings.</summary>
    public void requestNotificationsPermission()
    {
        requestUserNotificationSettings();
    }

    public void setAppInBackground()
    {
        inBackground = true;
    }

    public void setAppInForeground()
    {
        inBackground = false;
    }

    public void scheduleLocalNotification(string message, long timestamp, string title, int recurrenceType, int notificationID)
    {
        cancelLocalNotification(notificationID);
        long due = Math.Max(0, timestamp - DateTimeOffset.UtcNow.ToUnixTimeMilliseconds());
        lock (scheduled)
        {
            scheduled[notificationID] = new Timer(_ => Deliver(notificationID), null, due, Timeout.Infinite);
        }
    }

    public void cancelLocalNotification(int notificationID)
    {
        lock (scheduled)
        {
            if (scheduled.Remove(notificationID, out Timer timer)) timer.Dispose();
        }
    }

    public int getAppIconBadgeNumber()
    {
        return badge;
    }

    public void setAppIconBadgeNumber(int number)
    {
        badge = number;
    }

    private void Deliver(int notificationID)
    {
        lock (scheduled)
        {
            if (!scheduled.Remove(notificationID, out Timer timer)) return;
            timer.Dispose();
        }
        Send(inBackground ? "NativeNotificationReceivedInBackground" : "NativeNotificationReceivedInForeground", notificationID.ToString());
    }

    private void Send(string method, string message)
    {
        AndroidJava.UnitySendMessage(listener, method, message);
    }
}
