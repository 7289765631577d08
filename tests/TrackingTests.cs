/*
 * Tests the tracking path from signal to collector, and the Thrift event classes on their own. The
 * signal tests start the host against a closed port, dispatch tracking signals and read back the
 * JSON lines written to splunk-events.log in DataDir. The Thrift tests round-trip events through
 * TBinaryProtocol over in-memory streams. They also hand-write a binary stream to see how a reader
 * treats unknown, mistyped and missing fields, and check the object that TCoreJsonProtocol writes.
 * A last test checks that startup installs the Nanigans module with its Android tracker.
 */
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Text.Json;
using Core;
using Core.Nanigans;
using Core.Tracking;
using Elroria.Core.Tracking;
using Thrift.Protocol;
using Thrift.Transport;
using Xunit;

public class TrackingTests : HostRun
{
    /// <summary>The events that landed at the Splunk collector stand-in, the file in the data folder.</summary>
    private List<JsonElement> SplunkEvents()
    {
        string file = Path.Combine(DataDir, "splunk-events.log");
        // No file means nothing was sent, so an empty list lets the count assertions fail on the
        // numbers rather than on a file error.
        if (!File.Exists(file)) return new List<JsonElement>();
        // Each line is parsed as its own JSON document, so the file must hold exactly one event
        // per line.
        return File.ReadAllLines(file).Select(line => JsonDocument.Parse(line).RootElement).ToList();
    }

    private static string Field(JsonElement sent, string name)
    {
        // GetString throws on a JSON number, so ids such as eventId are compared as strings.
        return sent.GetProperty("event").GetProperty(name).GetString();
    }

    [Fact]
    public void TrackSignalsSendTheirEventsToTheSplunkCollector()
    {
        StartHost(ClosedPort());
        // Waiting for the failed connection puts the dispatch after the host's connection attempt
        // has ended.
        RunUntil("Connection failed");
        Get<TrackGamePlayEventSignal>().Dispatch(new GameEventVo(EGameEvent.PlayerCheated, "Level3"));

        List<JsonElement> events = SplunkEvents();
        // Two events are expected: one with id 3000 already sent before the dispatch, then the
        // 4000 event from the cheat signal, whose message joins the event type and the level name.
        Assert.Equal(2, events.Count);
        Assert.Equal("3000", Field(events[0], "eventId"));
        Assert.Equal("4000", Field(events[1], "eventId"));
        Assert.Equal("4001", Field(events[1], "eventType"));
        Assert.Equal("PlayerCheated in Level3", Field(events[1], "errorMessage"));
        // The timestamp is checked only as epoch seconds above 1.7e9, not as an exact value.
        Assert.True(events[1].GetProperty("time").GetDouble() > 1.7e9);
    }

    [Fact]
    public void AOneOffEventIsSentOncePerDevice()
    {
        StartHost(ClosedPort());
        Frames(2);
        Get<TrackStartupLoadingSignal>().Dispatch(1500L);
        // The second dispatch, with 900, must add nothing, so the single id 66 event carries the
        // first value, 1500.
        Get<TrackStartupLoadingSignal>().Dispatch(900L);

        JsonElement sent = Assert.Single(SplunkEvents(), e => Field(e, "eventId") == "66");
        Assert.Equal("1500", Field(sent, "deltaTime"));
    }

    private static byte[] WriteBinary(TBase trackingEvent)
    {
        var stream = new MemoryStream();
        // A transport with a null input stream is used only for writing; ReadBinary mirrors this
        // with a null output stream.
        trackingEvent.Write(new TBinaryProtocol(new TStreamTransport(null, stream)));
        return stream.ToArray();
    }

    /// <summary>
    /// The new() constraint gives an empty event that Read fills in.
    /// </summary>
    private static T ReadBinary<T>(byte[] bytes) where T : TBase, new()
    {
        var trackingEvent = new T();
        trackingEvent.Read(new TBinaryProtocol(new TStreamTransport(new MemoryStream(bytes), null)));
        return trackingEvent;
    }

    [Fact]
    public void AThriftEventIsReadBackWithItsOptionalFieldsAsTheyWereSet()
    {
        // ZoneId is set after construction, which raises its isset flag; deviceId is never set and
        // must stay unset after the round trip.
        var click = new GamePaymentshopClick(67, 22, 1, 5, 1234, 1700000000, "session", 2130706433, 3) { ZoneId = 9 };

        var read = ReadBinary<GamePaymentshopClick>(WriteBinary(click));

        Assert.Equal(click.ToString(), read.ToString());
        Assert.Equal("session", read.SessionId);
        Assert.True(read.__isset.zoneId);
        Assert.Equal(9, read.ZoneId);
        Assert.False(read.__isset.deviceId);
    }

    [Fact]
    public void AReaderSkipsFieldsItDoesNotKnowAndRefusesAMissingRequiredField()
    {
        var stream = new MemoryStream();
        var protocol = new TBinaryProtocol(new TStreamTransport(null, stream));
        // The stream is written by hand with no struct markers. Field 9 is a list that FirstLoader
        // lacks, and field 2 comes first as a string and then as an i32. The reader must skip
        // field 9 and the string-typed field 2 and keep 22.
        protocol.WriteFieldBegin(new TField("eventId", TType.I32, 1));
        protocol.WriteI32(62);
        protocol.WriteFieldBegin(new TField("later", TType.List, 9));
        protocol.WriteListBegin(new TList(TType.String, 2));
        protocol.WriteString("unknown");
        protocol.WriteString("field");
        protocol.WriteFieldBegin(new TField("gameId", TType.String, 2));
        protocol.WriteString("of another type");
        protocol.WriteFieldBegin(new TField("gameId", TType.I32, 2));
        protocol.WriteI32(22);
        protocol.WriteFieldBegin(new TField("version", TType.I32, 3));
        protocol.WriteI32(7);
        protocol.WriteFieldBegin(new TField("referrer", TType.String, 4));
        protocol.WriteString("store");
        // The stop marker ends the field loop; required fields are judged only after it.
        protocol.WriteFieldStop();

        var read = ReadBinary<FirstLoader>(stream.ToArray());
        Assert.Equal(new FirstLoader(62, 22, 7, "store").ToString(), read.ToString());

        // Field 4 is an i32 in the click and the string referrer in FirstLoader.
        byte[] click = WriteBinary(new GamePaymentshopClick(67, 22, 1, 5, 1234, 0, "s", 0, 3));
        // FirstLoader skips the click's i32 field 4, so its required referrer is never read and
        // the read fails with INVALID_DATA.
        var error = Assert.Throws<TProtocolException>(() => ReadBinary<FirstLoader>(click));
        Assert.Equal(TProtocolException.INVALID_DATA, error.Type);
    }

    [Fact]
    public void TheCoreJsonProtocolWritesAnEventAsOneFlatObject()
    {
        // The protocol has a null transport; the written JSON is held by the protocol and fetched
        // through json().
        var protocol = new TCoreJsonProtocol(null);
        new FirstLoader(62, 22, 7, "store").Write(protocol);

        var json = JsonDocument.Parse(protocol.json()).RootElement;
        // Exactly four properties, one per FirstLoader field and keyed by field name, with nothing
        // nested.
        Assert.Equal(4, json.EnumerateObject().Count());
        Assert.Equal(62, json.GetProperty("eventId").GetInt32());
        Assert.Equal(22, json.GetProperty("gameId").GetInt32());
        Assert.Equal(7, json.GetProperty("version").GetInt32());
        Assert.Equal("store", json.GetProperty("referrer").GetString());
    }

    [Fact]
    public void TheHostInstallsTheNanigansModuleWhichStartsItsTracker()
    {
        StartProgram(3);

        Assert.Contains("Initializing, using Core.Nanigans.AndroidNanigansService as tracker", Log);
        Assert.IsType<AndroidNanigansService>(Modularity.GetService<INanigansService>());
        Assert.Contains("NanigansTracker: started", Log);
    }
}
