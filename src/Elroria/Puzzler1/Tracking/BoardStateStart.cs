/*
 * Holds one board-start tracking record and converts it to and from the Thrift wire format.
 * Callers fill the twenty values through the constructors or properties, then Write emits them as
 * a struct of numbered fields, and Read rebuilds them from a protocol stream until it meets the
 * stop marker. Seventeen fields are required: Write always emits them, and Read throws if any of
 * them is absent. The other three are optional, and the __isset flags, turned on by their property
 * setters, decide whether Write and ToString include them.
 */
using System;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace Elroria.Puzzler1.Tracking
{
  [Serializable]
  public class BoardStateStart : TAbstractBase, TBase
  {
    /// <summary>
    /// Backing fields for the properties below, with no validation on any of them. Of all twenty,
    /// only the three that have a matching flag in Isset may be left off the wire.
    /// </summary>
    private int _eventId;
    private int _playerId;
    private int _instanceId;
    private int _networkId;
    private int _gameId;
    private int _zoneId;
    private int _externalnetwork_id;
    private string _user_external_id;
    private string _attempt_id;
    private int _timestamp;
    private int _attempt_state_id;
    private int _game_level;
    private int _board_id;
    private int _board_version;
    private int _game_level_seed;
    private int _is_online;
    private int _platformId;
    private int _has_prelevel_booster;
    private int _lives;
    private int _time_to_live;

    /// <summary>
    /// Presence flags for the three optional fields. Each flag starts false and becomes true only
    /// through the matching property setter, which Read also goes through. Because this is a public
    /// field of a public struct, a caller can also set a flag back to false to drop that field from
    /// Write and ToString while keeping its value in memory.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool externalnetwork_id;
      public bool user_external_id;
      public bool has_prelevel_booster;
    }

    /// <summary>
    /// Seeds EventId with 120 and Attempt_state_id with 1, so a record built without arguments
    /// still carries those values when written. All other ints start at 0, and both strings start
    /// at null.
    /// </summary>
    public BoardStateStart() {
      this.EventId = 120;
      this.Attempt_state_id = 1;
    }

    /// <summary>
    /// Takes only the seventeen required values. It chains to the parameterless constructor first,
    /// so the passed eventId and attempt_state_id overwrite the seeded defaults. The three optional
    /// fields stay unset, so Write leaves them out until their properties are assigned.
    /// </summary>
    public BoardStateStart(int eventId, int playerId, int instanceId, int networkId, int gameId, int zoneId, string attempt_id, int timestamp, int attempt_state_id, int game_level, int board_id, int board_version, int game_level_seed, int is_online, int platformId, int lives, int time_to_live) : this() {
      this.EventId = eventId;
      this.PlayerId = playerId;
      this.InstanceId = instanceId;
      this.NetworkId = networkId;
      this.GameId = gameId;
      this.ZoneId = zoneId;
      this.Attempt_id = attempt_id;
      this.Timestamp = timestamp;
      this.Attempt_state_id = attempt_state_id;
      this.Game_level = game_level;
      this.Board_id = board_id;
      this.Board_version = board_version;
      this.Game_level_seed = game_level_seed;
      this.Is_online = is_online;
      this.PlatformId = platformId;
      this.Lives = lives;
      this.Time_to_live = time_to_live;
    }

    public int EventId {
      get {
        return _eventId;
      }
      set {
        _eventId = value;
      }
    }

    public int PlayerId {
      get {
        return _playerId;
      }
      set {
        _playerId = value;
      }
    }

    public int InstanceId {
      get {
        return _instanceId;
      }
      set {
        _instanceId = value;
      }
    }

    public int NetworkId {
      get {
        return _networkId;
      }
      set {
        _networkId = value;
      }
    }

    public int GameId {
      get {
        return _gameId;
      }
      set {
        _gameId = value;
      }
    }

    public int ZoneId {
      get {
        return _zoneId;
      }
      set {
        _zoneId = value;
      }
    }

    /// <summary>
    /// Any assignment marks the field as present, even a zero. For example, Externalnetwork_id = 0
    /// sets the flag, and Write then emits field 7 with the value 0.
    /// </summary>
    public int Externalnetwork_id {
      get {
        return _externalnetwork_id;
      }
      set {
        __isset.externalnetwork_id = true;
        this._externalnetwork_id = value;
      }
    }

    /// <summary>
    /// Assigning null still sets the flag, but Write and ToString also test for null, so a null
    /// value is still left out.
    /// </summary>
    public string User_external_id {
      get {
        return _user_external_id;
      }
      set {
        __isset.user_external_id = true;
        this._user_external_id = value;
      }
    }

    public string Attempt_id {
      get {
        return _attempt_id;
      }
      set {
        _attempt_id = value;
      }
    }

    public int Timestamp {
      get {
        return _timestamp;
      }
      set {
        _timestamp = value;
      }
    }

    public int Attempt_state_id {
      get {
        return _attempt_state_id;
      }
      set {
        _attempt_state_id = value;
      }
    }

    public int Game_level {
      get {
        return _game_level;
      }
      set {
        _game_level = value;
      }
    }

    public int Board_id {
      get {
        return _board_id;
      }
      set {
        _board_id = value;
      }
    }

    public int Board_version {
      get {
        return _board_version;
      }
      set {
        _board_version = value;
      }
    }

    public int Game_level_seed {
      get {
        return _game_level_seed;
      }
      set {
        _game_level_seed = value;
      }
    }

    public int Is_online {
      get {
        return _is_online;
      }
      set {
        _is_online = value;
      }
    }

    public int PlatformId {
      get {
        return _platformId;
      }
      set {
        _platformId = value;
      }
    }

    /// <summary>
    /// Like the other optional setters, this one flags the field as present on any assignment, so a
    /// 0 written here is emitted as field 18.
    /// </summary>
    public int Has_prelevel_booster {
      get {
        return _has_prelevel_booster;
      }
      set {
        __isset.has_prelevel_booster = true;
        this._has_prelevel_booster = value;
      }
    }

    public int Lives {
      get {
        return _lives;
      }
      set {
        _lives = value;
      }
    }

    public int Time_to_live {
      get {
        return _time_to_live;
      }
      set {
        _time_to_live = value;
      }
    }

    /// <summary>
    /// Rebuilds the record from a struct on iprot, matching fields by numeric ID rather than by
    /// order or name. Each value is assigned through its property, so optional fields get their
    /// __isset flag set as they are read. Read does not reset the existing state first, so on a
    /// reused instance, any value or flag that the stream does not supply keeps its earlier
    /// content. If a field ID appears twice, the later value overwrites the earlier one.
    /// </summary>
    public void Read (TProtocol iprot)
    {
      // Local presence flags, one for each of the seventeen required fields. They are checked
      // after the loop ends.
      bool isset_eventId = false;
      bool isset_playerId = false;
      bool isset_instanceId = false;
      bool isset_networkId = false;
      bool isset_gameId = false;
      bool isset_zoneId = false;
      bool isset_attempt_id = false;
      bool isset_timestamp = false;
      bool isset_attempt_state_id = false;
      bool isset_game_level = false;
      bool isset_board_id = false;
      bool isset_board_version = false;
      bool isset_game_level_seed = false;
      bool isset_is_online = false;
      bool isset_platformId = false;
      bool isset_lives = false;
      bool isset_time_to_live = false;

      TField field;
      iprot.ReadStructBegin();
      while (true)
      {
        // Each iteration consumes one field header and then its value, so the stream stays aligned
        // for the next ReadFieldBegin.
        field = iprot.ReadFieldBegin();
        // The stop marker, which Write emits with WriteFieldStop, is the only way out of the loop.
        if (field.Type == TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          case 1:
            // A field whose wire type does not match is skipped, not converted. For a required
            // field, this leaves its local flag false, and the check after the loop then throws.
            if (field.Type == TType.I32) {
              EventId = iprot.ReadI32();
              isset_eventId = true;
            } else { 
              // Skip consumes the value of the unexpected type so that the next header is read
              // from the correct position.
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.I32) {
              PlayerId = iprot.ReadI32();
              isset_playerId = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.I32) {
              InstanceId = iprot.ReadI32();
              isset_instanceId = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == TType.I32) {
              NetworkId = iprot.ReadI32();
              isset_networkId = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == TType.I32) {
              GameId = iprot.ReadI32();
              isset_gameId = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == TType.I32) {
              ZoneId = iprot.ReadI32();
              isset_zoneId = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 7:
            if (field.Type == TType.I32) {
              // Optional fields have no local flag; the property setter records their presence in
              // __isset instead.
              Externalnetwork_id = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 8:
            if (field.Type == TType.String) {
              User_external_id = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 9:
            if (field.Type == TType.String) {
              Attempt_id = iprot.ReadString();
              isset_attempt_id = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 10:
            if (field.Type == TType.I32) {
              Timestamp = iprot.ReadI32();
              isset_timestamp = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 11:
            if (field.Type == TType.I32) {
              Attempt_state_id = iprot.ReadI32();
              isset_attempt_state_id = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 12:
            if (field.Type == TType.I32) {
              Game_level = iprot.ReadI32();
              isset_game_level = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 13:
            if (field.Type == TType.I32) {
              Board_id = iprot.ReadI32();
              isset_board_id = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 14:
            if (field.Type == TType.I32) {
              Board_version = iprot.ReadI32();
              isset_board_version = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 15:
            if (field.Type == TType.I32) {
              Game_level_seed = iprot.ReadI32();
              isset_game_level_seed = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 16:
            if (field.Type == TType.I32) {
              Is_online = iprot.ReadI32();
              isset_is_online = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 17:
            if (field.Type == TType.I32) {
              PlatformId = iprot.ReadI32();
              isset_platformId = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 18:
            if (field.Type == TType.I32) {
              Has_prelevel_booster = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 19:
            if (field.Type == TType.I32) {
              Lives = iprot.ReadI32();
              isset_lives = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 20:
            if (field.Type == TType.I32) {
              Time_to_live = iprot.ReadI32();
              isset_time_to_live = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Unknown IDs are skipped, so a stream carrying extra fields still reads without error.
          default: 
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
      // These checks run only after the whole struct has been consumed. The first missing required
      // field throws INVALID_DATA, and by then the fields that were read have already been
      // assigned to this instance.
      if (!isset_eventId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_playerId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_instanceId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_networkId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_gameId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_zoneId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_attempt_id)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_timestamp)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_attempt_state_id)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_game_level)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_board_id)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_board_version)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_game_level_seed)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_is_online)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_platformId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_lives)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_time_to_live)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    /// <summary>
    /// Emits the struct with its fields in ascending ID order, from 1 to 20. The seventeen required
    /// fields are written unconditionally, and each optional field is written only when its flag
    /// allows it.
    /// </summary>
    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("BoardStateStart");
      oprot.WriteStructBegin(struc);
      // A single TField is reused for every field. Name, Type and ID are all reassigned before
      // each WriteFieldBegin, so nothing carries over from the previous field.
      TField field = new TField();
      field.Name = "eventId";
      field.Type = TType.I32;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(EventId);
      oprot.WriteFieldEnd();
      field.Name = "playerId";
      field.Type = TType.I32;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(PlayerId);
      oprot.WriteFieldEnd();
      field.Name = "instanceId";
      field.Type = TType.I32;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(InstanceId);
      oprot.WriteFieldEnd();
      field.Name = "networkId";
      field.Type = TType.I32;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(NetworkId);
      oprot.WriteFieldEnd();
      field.Name = "gameId";
      field.Type = TType.I32;
      field.ID = 5;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(GameId);
      oprot.WriteFieldEnd();
      field.Name = "zoneId";
      field.Type = TType.I32;
      field.ID = 6;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(ZoneId);
      oprot.WriteFieldEnd();
      // Field 7 is written only when its property has been assigned, either directly or by Read.
      if (__isset.externalnetwork_id) {
        field.Name = "externalnetwork_id";
        field.Type = TType.I32;
        field.ID = 7;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Externalnetwork_id);
        oprot.WriteFieldEnd();
      }
      // Field 8 needs both the flag and a non-null value, so a User_external_id that was set to
      // null is still omitted.
      if (User_external_id != null && __isset.user_external_id) {
        field.Name = "user_external_id";
        field.Type = TType.String;
        field.ID = 8;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(User_external_id);
        oprot.WriteFieldEnd();
      }
      field.Name = "attempt_id";
      field.Type = TType.String;
      field.ID = 9;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Attempt_id);
      oprot.WriteFieldEnd();
      field.Name = "timestamp";
      field.Type = TType.I32;
      field.ID = 10;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Timestamp);
      oprot.WriteFieldEnd();
      field.Name = "attempt_state_id";
      field.Type = TType.I32;
      field.ID = 11;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Attempt_state_id);
      oprot.WriteFieldEnd();
      field.Name = "game_level";
      field.Type = TType.I32;
      field.ID = 12;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Game_level);
      oprot.WriteFieldEnd();
      field.Name = "board_id";
      field.Type = TType.I32;
      field.ID = 13;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Board_id);
      oprot.WriteFieldEnd();
      field.Name = "board_version";
      field.Type = TType.I32;
      field.ID = 14;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Board_version);
      oprot.WriteFieldEnd();
      field.Name = "game_level_seed";
      field.Type = TType.I32;
      field.ID = 15;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Game_level_seed);
      oprot.WriteFieldEnd();
      field.Name = "is_online";
      field.Type = TType.I32;
      field.ID = 16;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Is_online);
      oprot.WriteFieldEnd();
      field.Name = "platformId";
      field.Type = TType.I32;
      field.ID = 17;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(PlatformId);
      oprot.WriteFieldEnd();
      // Field 18 is omitted unless its property was assigned, even though its default value of 0
      // is a valid int.
      if (__isset.has_prelevel_booster) {
        field.Name = "has_prelevel_booster";
        field.Type = TType.I32;
        field.ID = 18;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Has_prelevel_booster);
        oprot.WriteFieldEnd();
      }
      field.Name = "lives";
      field.Type = TType.I32;
      field.ID = 19;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Lives);
      oprot.WriteFieldEnd();
      field.Name = "time_to_live";
      field.Type = TType.I32;
      field.ID = 20;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Time_to_live);
      oprot.WriteFieldEnd();
      // The stop marker ends the field list; Read relies on it to leave its loop.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Builds a one-line debug string in the same field order as Write. It applies the same
    /// presence rules for the three optional fields, so the output shows the fields that Write
    /// would emit.
    /// </summary>
    public override string ToString() {
      StringBuilder __sb = new StringBuilder("BoardStateStart(");
      __sb.Append(", EventId: ");
      __sb.Append(EventId);
      __sb.Append(", PlayerId: ");
      __sb.Append(PlayerId);
      __sb.Append(", InstanceId: ");
      __sb.Append(InstanceId);
      __sb.Append(", NetworkId: ");
      __sb.Append(NetworkId);
      __sb.Append(", GameId: ");
      __sb.Append(GameId);
      __sb.Append(", ZoneId: ");
      __sb.Append(ZoneId);
      // Mirrors the conditions in Write, so ToString never shows an optional field that Write
      // would leave out.
      if (__isset.externalnetwork_id) {
        __sb.Append(", Externalnetwork_id: ");
        __sb.Append(Externalnetwork_id);
      }
      if (User_external_id != null && __isset.user_external_id) {
        __sb.Append(", User_external_id: ");
        __sb.Append(User_external_id);
      }
      __sb.Append(", Attempt_id: ");
      __sb.Append(Attempt_id);
      __sb.Append(", Timestamp: ");
      __sb.Append(Timestamp);
      __sb.Append(", Attempt_state_id: ");
      __sb.Append(Attempt_state_id);
      __sb.Append(", Game_level: ");
      __sb.Append(Game_level);
      __sb.Append(", Board_id: ");
      __sb.Append(Board_id);
      __sb.Append(", Board_version: ");
      __sb.Append(Board_version);
      __sb.Append(", Game_level_seed: ");
      __sb.Append(Game_level_seed);
      __sb.Append(", Is_online: ");
      __sb.Append(Is_online);
      __sb.Append(", PlatformId: ");
      __sb.Append(PlatformId);
      if (__isset.has_prelevel_booster) {
        __sb.Append(", Has_prelevel_booster: ");
        __sb.Append(Has_prelevel_booster);
      }
      __sb.Append(", Lives: ");
      __sb.Append(Lives);
      __sb.Append(", Time_to_live: ");
      __sb.Append(Time_to_live);
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
