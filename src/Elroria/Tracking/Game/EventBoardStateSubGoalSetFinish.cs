/*
 * Holds one gameplay tracking record as a Thrift struct: 25 fields, made up of numeric
 * identifiers, a string attempt id, a timestamp and per-sub-goal-set counters such as moves,
 * shuffles, four objective values, creature actions, hints and playtimes. Read fills the
 * properties from a TProtocol. It matches incoming fields by numeric ID, skips anything unknown or
 * wrongly typed, and throws if any of the 25 fields never arrived. Write always emits all 25
 * fields in ascending ID order and then a stop marker, which is what ends Read's loop on the other
 * side. ToString lists the same fields in the same order for logging or debugging.
 */
using System;
using Thrift.Protocol;

namespace Elroria.Tracking.Game
{

  /// <summary>
  /// Serializable only marks the type for .NET serialization; the Thrift wire format is produced
  /// solely by Read and Write below.
  /// </summary>
  [Serializable]
  public class EventBoardStateSubGoalSetFinish : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
  {

    /// <summary>
    /// The parameterless constructor gives two properties non-zero starting values. All other ints
    /// start at 0 and Attempt_id starts as null until assigned.
    /// </summary>
    public EventBoardStateSubGoalSetFinish() {
      // This 120 survives only on instances built with this constructor and never passed through
      // Read or the full constructor. Both of those overwrite EventId, and Read throws when field
      // 1 is absent.
      this.EventId = 120;
      // Like EventId, this 4 is a starting value that the full constructor and a successful Read
      // always replace.
      this.Attempt_state_id = 4;
    }

    /// <summary>
    /// Parameters follow the wire field IDs 1 to 6 and 8 to 26 in order. Because it chains to
    /// this() first, the defaults 120 and 4 are set and then immediately overwritten. For example,
    /// passing eventId 5 leaves EventId at 5. No argument is validated, so a null attempt_id is
    /// stored as given.
    /// </summary>
    public EventBoardStateSubGoalSetFinish(int eventId, int playerId, int instanceId, int networkId, int gameId, int zoneId, string attempt_id, int timestamp, int attempt_state_id, int sub_goal_set, int moves, int invalid_moves, int booster_moves, int blockers_destroyed, int shuffles, int objective_1, int objective_2, int objective_3, int objective_4, int creature_uses, int creature_clicks, int creature_charges, int hints, int active_playtime, int total_playtime) : this() {
      this.EventId = eventId;
      this.PlayerId = playerId;
      this.InstanceId = instanceId;
      this.NetworkId = networkId;
      this.GameId = gameId;
      this.ZoneId = zoneId;
      this.Attempt_id = attempt_id;
      this.Timestamp = timestamp;
      this.Attempt_state_id = attempt_state_id;
      this.Sub_goal_set = sub_goal_set;
      this.Moves = moves;
      this.Invalid_moves = invalid_moves;
      this.Booster_moves = booster_moves;
      this.Blockers_destroyed = blockers_destroyed;
      this.Shuffles = shuffles;
      this.Objective_1 = objective_1;
      this.Objective_2 = objective_2;
      this.Objective_3 = objective_3;
      this.Objective_4 = objective_4;
      this.Creature_uses = creature_uses;
      this.Creature_clicks = creature_clicks;
      this.Creature_charges = creature_charges;
      this.Hints = hints;
      this.Active_playtime = active_playtime;
      this.Total_playtime = total_playtime;
    }

    /// <summary>
    /// Wire field 1, type I32. Read requires it.
    /// </summary>
    public int EventId { get; set; }

    public int PlayerId { get; set; }

    public int InstanceId { get; set; }

    public int NetworkId { get; set; }

    public int GameId { get; set; }

    public int ZoneId { get; set; }

    /// <summary>
    /// Wire field 8 and the only string among the 25 fields; every other property is a 32-bit int.
    /// No property uses field ID 7.
    /// </summary>
    public string Attempt_id { get; set; }

    /// <summary>
    /// Wire field 9, written and read as a 32-bit int. The code applies no unit or range to it.
    /// </summary>
    public int Timestamp { get; set; }

    /// <summary>
    /// Wire field 10. The parameterless constructor starts it at 4.
    /// </summary>
    public int Attempt_state_id { get; set; }

    public int Sub_goal_set { get; set; }

    public int Moves { get; set; }

    public int Invalid_moves { get; set; }

    public int Booster_moves { get; set; }

    public int Blockers_destroyed { get; set; }

    public int Shuffles { get; set; }

    /// <summary>
    /// Objective_1 to Objective_4 occupy consecutive wire IDs 17 to 20, and each is required by
    /// Read.
    /// </summary>
    public int Objective_1 { get; set; }

    public int Objective_2 { get; set; }

    public int Objective_3 { get; set; }

    public int Objective_4 { get; set; }

    public int Creature_uses { get; set; }

    public int Creature_clicks { get; set; }

    public int Creature_charges { get; set; }

    public int Hints { get; set; }

    public int Active_playtime { get; set; }

    public int Total_playtime { get; set; }

    /// <summary>
    /// The properties are assigned as their fields arrive, so if the struct turns out incomplete
    /// the exception is thrown after some properties have already changed. The caller should not
    /// reuse the instance after a failed Read.
    /// </summary>
    public void Read (Thrift.Protocol.TProtocol iprot)
    {
      // One local flag per field, 25 in all. A flag becomes true only when its field arrives with
      // the expected Thrift type. The checks after the loop turn any flag still false into an
      // INVALID_DATA exception.
      bool isset_eventId = false;
      bool isset_playerId = false;
      bool isset_instanceId = false;
      bool isset_networkId = false;
      bool isset_gameId = false;
      bool isset_zoneId = false;
      bool isset_attempt_id = false;
      bool isset_timestamp = false;
      bool isset_attempt_state_id = false;
      bool isset_sub_goal_set = false;
      bool isset_moves = false;
      bool isset_invalid_moves = false;
      bool isset_booster_moves = false;
      bool isset_blockers_destroyed = false;
      bool isset_shuffles = false;
      bool isset_objective_1 = false;
      bool isset_objective_2 = false;
      bool isset_objective_3 = false;
      bool isset_objective_4 = false;
      bool isset_creature_uses = false;
      bool isset_creature_clicks = false;
      bool isset_creature_charges = false;
      bool isset_hints = false;
      bool isset_active_playtime = false;
      bool isset_total_playtime = false;
      TField field;
      // ReadStructBegin and ReadStructEnd bracket the loop and must pair with WriteStructBegin and
      // WriteStructEnd on the sending side.
      iprot.ReadStructBegin();
      // Fields may arrive in any order. If the same ID appears twice, the later value overwrites
      // the earlier one and the flag simply stays true.
      while (true)
      {
        field = iprot.ReadFieldBegin();
        // The Stop field that Write emits last is the only exit from this loop, so a stream
        // without it keeps reading field headers.
        if (field.Type == TType.Stop) { 
          break;
        }
        // Dispatch uses only the numeric ID. The field names Write attaches are not consulted
        // here, so renaming a property does not affect decoding while its ID stays the same.
        switch (field.ID)
        {
          case 1:
            // A field with the right ID but a different type is skipped rather than converted. Its
            // flag then stays false, so, for example, an eventId sent as I64 ends in the
            // missing-field exception after the loop.
            if (field.Type == TType.I32) {
              EventId = iprot.ReadI32();
              isset_eventId = true;
            } else { 
              // Skip consumes the value according to its declared type so that the next
              // ReadFieldBegin starts at a field boundary.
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
          // No case handles ID 7, so a field 7 would go to the default branch and be skipped. The
          // attempt id is expected as TType.String.
          case 8:
            if (field.Type == TType.String) {
              // ReadString yields the string value; the code applies no length or content check
              // before storing it.
              Attempt_id = iprot.ReadString();
              isset_attempt_id = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 9:
            if (field.Type == TType.I32) {
              Timestamp = iprot.ReadI32();
              isset_timestamp = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 10:
            if (field.Type == TType.I32) {
              Attempt_state_id = iprot.ReadI32();
              isset_attempt_state_id = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 11:
            if (field.Type == TType.I32) {
              Sub_goal_set = iprot.ReadI32();
              isset_sub_goal_set = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 12:
            if (field.Type == TType.I32) {
              Moves = iprot.ReadI32();
              isset_moves = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 13:
            if (field.Type == TType.I32) {
              Invalid_moves = iprot.ReadI32();
              isset_invalid_moves = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 14:
            if (field.Type == TType.I32) {
              Booster_moves = iprot.ReadI32();
              isset_booster_moves = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 15:
            if (field.Type == TType.I32) {
              Blockers_destroyed = iprot.ReadI32();
              isset_blockers_destroyed = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 16:
            if (field.Type == TType.I32) {
              Shuffles = iprot.ReadI32();
              isset_shuffles = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 17:
            if (field.Type == TType.I32) {
              Objective_1 = iprot.ReadI32();
              isset_objective_1 = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 18:
            if (field.Type == TType.I32) {
              Objective_2 = iprot.ReadI32();
              isset_objective_2 = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 19:
            if (field.Type == TType.I32) {
              Objective_3 = iprot.ReadI32();
              isset_objective_3 = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 20:
            if (field.Type == TType.I32) {
              Objective_4 = iprot.ReadI32();
              isset_objective_4 = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 21:
            if (field.Type == TType.I32) {
              Creature_uses = iprot.ReadI32();
              isset_creature_uses = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 22:
            if (field.Type == TType.I32) {
              Creature_clicks = iprot.ReadI32();
              isset_creature_clicks = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 23:
            if (field.Type == TType.I32) {
              Creature_charges = iprot.ReadI32();
              isset_creature_charges = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 24:
            if (field.Type == TType.I32) {
              Hints = iprot.ReadI32();
              isset_hints = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Active_playtime and Total_playtime, IDs 25 and 26, are read independently. Nothing
          // here relates one to the other or checks that one is at most the other.
          case 25:
            if (field.Type == TType.I32) {
              Active_playtime = iprot.ReadI32();
              isset_active_playtime = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 26:
            if (field.Type == TType.I32) {
              Total_playtime = iprot.ReadI32();
              isset_total_playtime = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Unknown IDs are consumed and ignored, so a sender that adds new fields can still be
          // read by this code as long as the 25 known ones are present.
          default: 
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        // ReadFieldEnd closes each field header opened by ReadFieldBegin, including skipped ones,
        // keeping the protocol's field nesting balanced.
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
      // The checks run in ID order and the first missing field throws. For example, a stream
      // carrying IDs 1 to 6 and 8 to 25 but not 26 assigns 24 properties and then throws here at
      // the total_playtime check.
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
      if (!isset_sub_goal_set)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_moves)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_invalid_moves)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_booster_moves)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_blockers_destroyed)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_shuffles)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_objective_1)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_objective_2)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_objective_3)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_objective_4)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_creature_uses)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_creature_clicks)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_creature_charges)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_hints)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_active_playtime)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_total_playtime)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    /// <summary>
    /// Write checks nothing: it sends the current values of all 25 properties, including zeros and
    /// the constructor defaults, in the same ID order Read expects. Attempt_id is passed to
    /// WriteString as it stands, even if it was never assigned.
    /// </summary>
    public void Write(Thrift.Protocol.TProtocol oprot) {
      // The struct name is passed to the protocol with WriteStructBegin; Read does not compare it.
      TStruct struc = new TStruct("EventBoardStateSubGoalSetFinish");
      oprot.WriteStructBegin(struc);
      // A single TField is reused for every field. Name, Type and ID are all reset before each
      // WriteFieldBegin, so all three must be set together when a field is added.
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
      // Field 8 is the only one written with WriteString and TType.String, matching the String
      // check in Read's case 8.
      field.Name = "attempt_id";
      field.Type = TType.String;
      field.ID = 8;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Attempt_id);
      oprot.WriteFieldEnd();
      field.Name = "timestamp";
      field.Type = TType.I32;
      field.ID = 9;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Timestamp);
      oprot.WriteFieldEnd();
      field.Name = "attempt_state_id";
      field.Type = TType.I32;
      field.ID = 10;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Attempt_state_id);
      oprot.WriteFieldEnd();
      field.Name = "sub_goal_set";
      field.Type = TType.I32;
      field.ID = 11;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Sub_goal_set);
      oprot.WriteFieldEnd();
      field.Name = "moves";
      field.Type = TType.I32;
      field.ID = 12;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Moves);
      oprot.WriteFieldEnd();
      field.Name = "invalid_moves";
      field.Type = TType.I32;
      field.ID = 13;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Invalid_moves);
      oprot.WriteFieldEnd();
      field.Name = "booster_moves";
      field.Type = TType.I32;
      field.ID = 14;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Booster_moves);
      oprot.WriteFieldEnd();
      field.Name = "blockers_destroyed";
      field.Type = TType.I32;
      field.ID = 15;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Blockers_destroyed);
      oprot.WriteFieldEnd();
      field.Name = "shuffles";
      field.Type = TType.I32;
      field.ID = 16;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Shuffles);
      oprot.WriteFieldEnd();
      field.Name = "objective_1";
      field.Type = TType.I32;
      field.ID = 17;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Objective_1);
      oprot.WriteFieldEnd();
      field.Name = "objective_2";
      field.Type = TType.I32;
      field.ID = 18;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Objective_2);
      oprot.WriteFieldEnd();
      field.Name = "objective_3";
      field.Type = TType.I32;
      field.ID = 19;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Objective_3);
      oprot.WriteFieldEnd();
      field.Name = "objective_4";
      field.Type = TType.I32;
      field.ID = 20;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Objective_4);
      oprot.WriteFieldEnd();
      field.Name = "creature_uses";
      field.Type = TType.I32;
      field.ID = 21;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Creature_uses);
      oprot.WriteFieldEnd();
      field.Name = "creature_clicks";
      field.Type = TType.I32;
      field.ID = 22;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Creature_clicks);
      oprot.WriteFieldEnd();
      field.Name = "creature_charges";
      field.Type = TType.I32;
      field.ID = 23;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Creature_charges);
      oprot.WriteFieldEnd();
      field.Name = "hints";
      field.Type = TType.I32;
      field.ID = 24;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Hints);
      oprot.WriteFieldEnd();
      field.Name = "active_playtime";
      field.Type = TType.I32;
      field.ID = 25;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Active_playtime);
      oprot.WriteFieldEnd();
      field.Name = "total_playtime";
      field.Type = TType.I32;
      field.ID = 26;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Total_playtime);
      oprot.WriteFieldEnd();
      // WriteFieldStop emits the Stop marker that breaks Read's loop. Without it, a reader would
      // treat the following bytes as another field header.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// The output lists all 25 properties in wire-ID order. With the parameterless constructor and
    /// nothing else set, it begins with "EventBoardStateSubGoalSetFinish(, EventId: 120, PlayerId:
    /// 0".
    /// </summary>
    public override string ToString() {
      // The opening parenthesis is followed directly by the ", EventId: " separator, so the text
      // inside the parentheses starts with a comma.
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("EventBoardStateSubGoalSetFinish(");
      __sb.Append(", EventId: ");
      __sb.Append(this.EventId);
      __sb.Append(", PlayerId: ");
      __sb.Append(this.PlayerId);
      __sb.Append(", InstanceId: ");
      __sb.Append(this.InstanceId);
      __sb.Append(", NetworkId: ");
      __sb.Append(this.NetworkId);
      __sb.Append(", GameId: ");
      __sb.Append(this.GameId);
      __sb.Append(", ZoneId: ");
      __sb.Append(this.ZoneId);
      __sb.Append(", Attempt_id: ");
      // StringBuilder.Append with a null string appends nothing, so an unset Attempt_id shows as
      // an empty value after "Attempt_id: ".
      __sb.Append(this.Attempt_id);
      __sb.Append(", Timestamp: ");
      __sb.Append(this.Timestamp);
      __sb.Append(", Attempt_state_id: ");
      __sb.Append(this.Attempt_state_id);
      __sb.Append(", Sub_goal_set: ");
      __sb.Append(this.Sub_goal_set);
      __sb.Append(", Moves: ");
      __sb.Append(this.Moves);
      __sb.Append(", Invalid_moves: ");
      __sb.Append(this.Invalid_moves);
      __sb.Append(", Booster_moves: ");
      __sb.Append(this.Booster_moves);
      __sb.Append(", Blockers_destroyed: ");
      __sb.Append(this.Blockers_destroyed);
      __sb.Append(", Shuffles: ");
      __sb.Append(this.Shuffles);
      __sb.Append(", Objective_1: ");
      __sb.Append(this.Objective_1);
      __sb.Append(", Objective_2: ");
      __sb.Append(this.Objective_2);
      __sb.Append(", Objective_3: ");
      __sb.Append(this.Objective_3);
      __sb.Append(", Objective_4: ");
      __sb.Append(this.Objective_4);
      __sb.Append(", Creature_uses: ");
      __sb.Append(this.Creature_uses);
      __sb.Append(", Creature_clicks: ");
      __sb.Append(this.Creature_clicks);
      __sb.Append(", Creature_charges: ");
      __sb.Append(this.Creature_charges);
      __sb.Append(", Hints: ");
      __sb.Append(this.Hints);
      __sb.Append(", Active_playtime: ");
      __sb.Append(this.Active_playtime);
      __sb.Append(", Total_playtime: ");
      __sb.Append(this.Total_playtime);
      // The closing parenthesis is appended once after the last field, and the built string is
      // returned without storing it.
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
