/*
 * Runs the notification service of a started player, with the device side set by environment
 * variables. GAME_PUSH gives the push token or a failure to report, and GAME_PUSH_ALLOWED gives
 * the notification settings the device allows. Each test waits on the native log lines the service
 * writes, then checks the running flags, the parsed settings and which scheduled notifications
 * arrived. Dispose clears both variables, so each test starts from the defaults.
 */
using System;
using Core;
using Core.PushNotifications;
using UnityEngine;
using Xunit;

public class PushNotificationsTests : HostRun
{
    private static INotificationService Service
    {
        get { return Modularity.GetService<INotificationService>(); }
    }

    /// <summary>
    /// A due time in Unix milliseconds: InMilliseconds(20) is 20 ms after now, and
    /// InMilliseconds(0) is now.
    /// </summary>
    private static long InMilliseconds(int milliseconds)
    {
        return DateTimeOffset.UtcNow.ToUnixTimeMilliseconds() + milliseconds;
    }

    [Fact]
    public void OnceConnectedTheDeviceRegistersAndTheServerAnswersItsStatus()
    {
        Environment.SetEnvironmentVariable("GAME_PUSH", "token-1");
        Server = new GameServer();
        StartHost(Server.Port);

        RunUntil("Game server: push notifications active for device token-1");
        // The server's answer to the registration arrives as command 23, which the socket handler
        // logs and ignores.
        RunUntil("SocketServiceResponseCommand got command: 23 - do nothing!");
        Assert.Contains("Initializing Module Core_PushNotifications", Log);
        Assert.True(Service.ArePushNotificationsRunning);
    }

    [Fact]
    public void AFailedRegistrationIsReportedAndPushDoesNotRun()
    {
        Environment.SetEnvironmentVariable("GAME_PUSH", "fail:SERVICE_NOT_AVAILABLE");
        Server = new GameServer();
        StartHost(Server.Port);
        string error = null;
        // The handler is attached when the modules report ready, not right after StartHost.
        Modularity.AddOnReadyCallback(() => Service.OnRegistrationFailureHandler += e => error = e);

        RunUntil("NativeRegisterFail");
        // A failed registration stops push only; local notifications keep running.
        Assert.Equal("SERVICE_NOT_AVAILABLE", error);
        Assert.False(Service.ArePushNotificationsRunning);
        Assert.True(Service.AreLocalNotificationsRunning);
    }

    [Fact]
    public void TheDevicesSettingsAreParsedAndANotificationDelayedTillLocalOnesRunIsDelivered()
    {
        Environment.SetEnvironmentVariable("GAME_PUSH_ALLOWED", "local,sound");
        Server = new GameServer();
        StartHost(Server.Port);
        // One frame runs before scheduling; notification 4, scheduled plainly, must never arrive,
        // while 5, delayed until local notifications run, is delivered in the foreground.
        Frames(1);
        Service.ScheduleLocalNotification("dropped", InMilliseconds(0), "title", 0, 4);
        Service.ScheduleDelayedLocalNotification("come back", InMilliseconds(0), "title", 0, 5);

        RunUntil("NativeNotificationReceivedInForeground 5");
        DeviceNotificationsSettings settings = Service.UserSettings;
        // The order is local, push, badges, alerts, sounds, so "local,sound" turns on only the
        // first and the last.
        Assert.Equal(new[] { true, false, false, false, true },
            new[] { settings.LocalNotifications, settings.PushNotifications, settings.Badges, settings.Alerts, settings.Sounds });
        Assert.False(Service.ArePushNotificationsRunning);
        Assert.DoesNotContain("NotificationReceivedInForeground 4", Log);
    }

    [Fact]
    public void NotificationsAreReportedInTheBackgroundOrForegroundOrCancelledAndSettingsAreReadAgainOnResume()
    {
        Server = new GameServer();
        StartHost(Server.Port);
        RunUntil("Game server: push notifications active for device");
        string background = null;
        Service.OnNotificationReceivedInBackground += id => background = id;

        // While paused, the notification arrives in the background and reaches the handler as the
        // string "7".
        PlayerLoop.Pause(true);
        Service.ScheduleLocalNotification("in the background", InMilliseconds(20), "title", 0, 7);
        RunUntil("NativeNotificationReceivedInBackground 7");
        Assert.Equal("7", background);

        // Changed while paused, so the resume reads the new settings, which the last log line
        // confirms.
        Environment.SetEnvironmentVariable("GAME_PUSH_ALLOWED", "local");
        PlayerLoop.Pause(false);
        // 9 is cancelled before its 20 ms pass; 8 is due at 60 ms, so by the time 8 arrives 9's
        // time is over, and its absence shows the cancel worked.
        Service.ScheduleLocalNotification("cancelled", InMilliseconds(20), "title", 0, 9);
        Service.CancelLocalNotification(9);
        Service.ScheduleLocalNotification("in the foreground", InMilliseconds(60), "title", 0, 8);
        RunUntil("NativeNotificationReceivedInForeground 8");
        Assert.DoesNotContain("NotificationReceivedInForeground 9", Log);
        RunUntil("NativeRegisterNotificationSettings localEnabled = true || pushEnabled = false");
        Assert.False(Service.ArePushNotificationsRunning);
    }

    public override void Dispose()
    {
        Environment.SetEnvironmentVariable("GAME_PUSH", null);
        Environment.SetEnvironmentVariable("GAME_PUSH_ALLOWED", null);
        base.Dispose();
    }
}
