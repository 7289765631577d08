using System;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace Elroria.Tracking.Game
{
#if !SILVERLIGHT
	[Serializable]
#endif
	public class EventMove : TBase
	{
		public EventMove() {
      EventId = 119;
    }

		public EventMove(int eventId, int playerId, int instanceId, int networkId, int gameId, int zoneId, string attempt_id, int moves, EventMove_MoveType move_type_id, string move_type_data, int timestamp, int final_coordinate_x, int final_coordinate_y, int start_piece_id, int end_piece_id, int destroyed_pieces, int created_power_pieces, int points_obtained, int text_floater_id, int cascading_text_floater_id, int cascading_time, int cascading_destroyed_pieces, int cascading_matches, int sub_goal_set, int objective_1, int objective_2, int objective_3, int objective_4, int destroyed_blockers, int is_shuffled, int is_hint_shown, int is_online, int creature_charge)
		: this() {
      this.EventId = eventId;
      this.PlayerId = playerId;
      this.InstanceId = instanceId;
      this.NetworkId = networkId;
      this.GameId = gameId;
      this.ZoneId = zoneId;
      this.Attempt_id = attempt_id;
      this.Moves = moves;
      this.Move_type_id = move_type_id;
      this.Move_type_data = move_type_data;
      this.Timestamp = timestamp;
      this.Final_coordinate_x = final_coordinate_x;
      this.Final_coordinate_y = final_coordinate_y;
      this.Start_piece_id = start_piece_id;
      this.End_piece_id = end_piece_id;
      this.Destroyed_pieces = destroyed_pieces;
      this.Created_power_pieces = created_power_pieces;
      this.Points_obtained = points_obtained;
      this.Text_floater_id = text_floater_id;
      this.Cascading_text_floater_id = cascading_text_floater_id;
      this.Cascading_time = cascading_time;
      this.Cascading_destroyed_pieces = cascading_destroyed_pieces;
      this.Cascading_matches = cascading_matches;
      this.Sub_goal_set = sub_goal_set;
      this.Objective_1 = objective_1;
      this.Objective_2 = objective_2;
      this.Objective_3 = objective_3;
      this.Objective_4 = objective_4;
      this.Destroyed_blockers = destroyed_blockers;
      this.Is_shuffled = is_shuffled;
      this.Is_hint_shown = is_hint_shown;
      this.Is_online = is_online;
      this.Creature_charge = creature_charge;
    }

    public int EventId { get; set; }

    public int PlayerId { get; set; }

    public int InstanceId { get; set; }

    public int NetworkId { get; set; }

    public int GameId { get; set; }

    public int ZoneId { get; set; }

    public string Attempt_id { get; set; }

    public int Moves { get; set; }

    /// <summary>
    /// 
    /// <seealso cref="EventMove_MoveType"/>
    /// </summary>
    public EventMove_MoveType Move_type_id { get; set; }

    public string Move_type_data { get; set; }

    public int Timestamp { get; set; }

    public int Final_coordinate_x { get; set; }

    public int Final_coordinate_y { get; set; }

    public int Start_piece_id { get; set; }

    public int End_piece_id { get; set; }

    public int Destroyed_pieces { get; set; }

    public int Created_power_pieces { get; set; }

    public int Points_obtained { get; set; }

    public int Text_floater_id { get; set; }

    public int Cascading_text_floater_id { get; set; }

    public int Cascading_time { get; set; }

    public int Cascading_destroyed_pieces { get; set; }

    public int Cascading_matches { get; set; }

    public int Sub_goal_set { get; set; }

    public int Objective_1 { get; set; }

    public int Objective_2 { get; set; }

    public int Objective_3 { get; set; }

    public int Objective_4 { get; set; }

    public int Destroyed_blockers { get; set; }

    public int Is_shuffled { get; set; }

    public int Is_hint_shown { get; set; }

    public int Is_online { get; set; }

    public int Creature_charge { get; set; }

    /// <summary>
    /// platform id
    /// </summary>
    public int PlatformId {
      get {
        return _platformId;
      }
      set {
        __isset.platformId = true;
        this._platformId = value;
      }
    }


    public void Read (TProtocol iprot)
		{
			bool isset_eventId = false;
			bool isset_playerId = false;
			bool isset_instanceId = false;
			bool isset_networkId = false;
			bool isset_gameId = false;
			bool isset_zoneId = false;
			bool isset_attempt_id = false;
			bool isset_moves = false;
			bool isset_move_type_id = false;
			bool isset_move_type_data = false;
			bool isset_timestamp = false;
			bool isset_final_coordinate_x = false;
			bool isset_final_coordinate_y = false;
			bool isset_start_piece_id = false;
			bool isset_end_piece_id = false;
			bool isset_destroyed_pieces = false;
			bool isset_created_power_pieces = false;
			bool isset_points_obtained = false;
			bool isset_text_floater_id = false;
			bool isset_cascading_text_floater_id = false;
			bool isset_cascading_time = false;
			bool isset_cascading_destroyed_pieces = false;
			bool isset_cascading_matches = false;
			bool isset_sub_goal_set = false;
			bool isset_objective_1 = false;
			bool isset_objective_2 = false;
			bool isset_objective_3 = false;
			bool isset_objective_4 = false;
			bool isset_destroyed_blockers = false;
			bool isset_is_shuffled = false;
			bool isset_is_hint_shown = false;
			bool isset_is_online = false;
			bool isset_creature_charge = false;
			TField field;
			iprot.ReadStructBegin();
			while (true)
			{
				field = iprot.ReadFieldBegin();
				if (field.Type == TType.Stop) { 
					break;
				}
				switch (field.ID)
				{
					case 1:
						if (field.Type == TType.I32) {
							EventId = iprot.ReadI32();
							isset_eventId = true;
						} else { 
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
						if (field.Type == TType.String) {
							Attempt_id = iprot.ReadString();
							isset_attempt_id = true;
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 8:
						if (field.Type == TType.I32) {
							Moves = iprot.ReadI32();
							isset_moves = true;
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 9:
						if (field.Type == TType.I32) {
							Move_type_id = (EventMove_MoveType)iprot.ReadI32();
							isset_move_type_id = true;
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 10:
						if (field.Type == TType.String) {
							Move_type_data = iprot.ReadString();
							isset_move_type_data = true;
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 11:
						if (field.Type == TType.I32) {
							Timestamp = iprot.ReadI32();
							isset_timestamp = true;
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 12:
						if (field.Type == TType.I32) {
							Final_coordinate_x = iprot.ReadI32();
							isset_final_coordinate_x = true;
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 13:
						if (field.Type == TType.I32) {
							Final_coordinate_y = iprot.ReadI32();
							isset_final_coordinate_y = true;
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 14:
						if (field.Type == TType.I32) {
							Start_piece_id = iprot.ReadI32();
							isset_start_piece_id = true;
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 15:
						if (field.Type == TType.I32) {
							End_piece_id = iprot.ReadI32();
							isset_end_piece_id = true;
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 16:
						if (field.Type == TType.I32) {
							Destroyed_pieces = iprot.ReadI32();
							isset_destroyed_pieces = true;
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 17:
						if (field.Type == TType.I32) {
							Created_power_pieces = iprot.ReadI32();
							isset_created_power_pieces = true;
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 18:
						if (field.Type == TType.I32) {
							Points_obtained = iprot.ReadI32();
							isset_points_obtained = true;
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 19:
						if (field.Type == TType.I32) {
							Text_floater_id = iprot.ReadI32();
							isset_text_floater_id = true;
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 20:
						if (field.Type == TType.I32) {
							Cascading_text_floater_id = iprot.ReadI32();
							isset_cascading_text_floater_id = true;
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 21:
						if (field.Type == TType.I32) {
							Cascading_time = iprot.ReadI32();
							isset_cascading_time = true;
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 22:
						if (field.Type == TType.I32) {
							Cascading_destroyed_pieces = iprot.ReadI32();
							isset_cascading_destroyed_pieces = true;
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 23:
						if (field.Type == TType.I32) {
							Cascading_matches = iprot.ReadI32();
							isset_cascading_matches = true;
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 24:
						if (field.Type == TType.I32) {
							Sub_goal_set = iprot.ReadI32();
							isset_sub_goal_set = true;
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 25:
						if (field.Type == TType.I32) {
							Objective_1 = iprot.ReadI32();
							isset_objective_1 = true;
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 26:
						if (field.Type == TType.I32) {
							Objective_2 = iprot.ReadI32();
							isset_objective_2 = true;
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 27:
						if (field.Type == TType.I32) {
							Objective_3 = iprot.ReadI32();
							isset_objective_3 = true;
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 28:
						if (field.Type == TType.I32) {
							Objective_4 = iprot.ReadI32();
							isset_objective_4 = true;
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 29:
						if (field.Type == TType.I32) {
							Destroyed_blockers = iprot.ReadI32();
							isset_destroyed_blockers = true;
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 30:
						if (field.Type == TType.I32) {
							Is_shuffled = iprot.ReadI32();
							isset_is_shuffled = true;
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 31:
						if (field.Type == TType.I32) {
							Is_hint_shown = iprot.ReadI32();
							isset_is_hint_shown = true;
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 32:
						if (field.Type == TType.I32) {
							Is_online = iprot.ReadI32();
							isset_is_online = true;
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 33:
						if (field.Type == TType.I32) {
							Creature_charge = iprot.ReadI32();
							isset_creature_charge = true;
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
          case 34:
            if (field.Type == TType.I32) {
              PlatformId = iprot.ReadI32();
            } else {
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
					default: 
						TProtocolUtil.Skip(iprot, field.Type);
						break;
				}
				iprot.ReadFieldEnd();
			}
			iprot.ReadStructEnd();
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
			if (!isset_moves)
				throw new TProtocolException(TProtocolException.INVALID_DATA);
			if (!isset_move_type_id)
				throw new TProtocolException(TProtocolException.INVALID_DATA);
			if (!isset_move_type_data)
				throw new TProtocolException(TProtocolException.INVALID_DATA);
			if (!isset_timestamp)
				throw new TProtocolException(TProtocolException.INVALID_DATA);
			if (!isset_final_coordinate_x)
				throw new TProtocolException(TProtocolException.INVALID_DATA);
			if (!isset_final_coordinate_y)
				throw new TProtocolException(TProtocolException.INVALID_DATA);
			if (!isset_start_piece_id)
				throw new TProtocolException(TProtocolException.INVALID_DATA);
			if (!isset_end_piece_id)
				throw new TProtocolException(TProtocolException.INVALID_DATA);
			if (!isset_destroyed_pieces)
				throw new TProtocolException(TProtocolException.INVALID_DATA);
			if (!isset_created_power_pieces)
				throw new TProtocolException(TProtocolException.INVALID_DATA);
			if (!isset_points_obtained)
				throw new TProtocolException(TProtocolException.INVALID_DATA);
			if (!isset_text_floater_id)
				throw new TProtocolException(TProtocolException.INVALID_DATA);
			if (!isset_cascading_text_floater_id)
				throw new TProtocolException(TProtocolException.INVALID_DATA);
			if (!isset_cascading_time)
				throw new TProtocolException(TProtocolException.INVALID_DATA);
			if (!isset_cascading_destroyed_pieces)
				throw new TProtocolException(TProtocolException.INVALID_DATA);
			if (!isset_cascading_matches)
				throw new TProtocolException(TProtocolException.INVALID_DATA);
			if (!isset_sub_goal_set)
				throw new TProtocolException(TProtocolException.INVALID_DATA);
			if (!isset_objective_1)
				throw new TProtocolException(TProtocolException.INVALID_DATA);
			if (!isset_objective_2)
				throw new TProtocolException(TProtocolException.INVALID_DATA);
			if (!isset_objective_3)
				throw new TProtocolException(TProtocolException.INVALID_DATA);
			if (!isset_objective_4)
				throw new TProtocolException(TProtocolException.INVALID_DATA);
			if (!isset_destroyed_blockers)
				throw new TProtocolException(TProtocolException.INVALID_DATA);
			if (!isset_is_shuffled)
				throw new TProtocolException(TProtocolException.INVALID_DATA);
			if (!isset_is_hint_shown)
				throw new TProtocolException(TProtocolException.INVALID_DATA);
			if (!isset_is_online)
				throw new TProtocolException(TProtocolException.INVALID_DATA);
			if (!isset_creature_charge)
				throw new TProtocolException(TProtocolException.INVALID_DATA);
		}

		public void Write(TProtocol oprot) {
			TStruct struc = new TStruct("EventMove");
			oprot.WriteStructBegin(struc);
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
			field.Name = "attempt_id";
			field.Type = TType.String;
			field.ID = 7;
			oprot.WriteFieldBegin(field);
			oprot.WriteString(Attempt_id);
			oprot.WriteFieldEnd();
			field.Name = "moves";
			field.Type = TType.I32;
			field.ID = 8;
			oprot.WriteFieldBegin(field);
			oprot.WriteI32(Moves);
			oprot.WriteFieldEnd();
			field.Name = "move_type_id";
			field.Type = TType.I32;
			field.ID = 9;
			oprot.WriteFieldBegin(field);
			oprot.WriteI32((int)Move_type_id);
			oprot.WriteFieldEnd();
			field.Name = "move_type_data";
			field.Type = TType.String;
			field.ID = 10;
			oprot.WriteFieldBegin(field);
			oprot.WriteString(Move_type_data);
			oprot.WriteFieldEnd();
			field.Name = "timestamp";
			field.Type = TType.I32;
			field.ID = 11;
			oprot.WriteFieldBegin(field);
			oprot.WriteI32(Timestamp);
			oprot.WriteFieldEnd();
			field.Name = "final_coordinate_x";
			field.Type = TType.I32;
			field.ID = 12;
			oprot.WriteFieldBegin(field);
			oprot.WriteI32(Final_coordinate_x);
			oprot.WriteFieldEnd();
			field.Name = "final_coordinate_y";
			field.Type = TType.I32;
			field.ID = 13;
			oprot.WriteFieldBegin(field);
			oprot.WriteI32(Final_coordinate_y);
			oprot.WriteFieldEnd();
			field.Name = "start_piece_id";
			field.Type = TType.I32;
			field.ID = 14;
			oprot.WriteFieldBegin(field);
			oprot.WriteI32(Start_piece_id);
			oprot.WriteFieldEnd();
			field.Name = "end_piece_id";
			field.Type = TType.I32;
			field.ID = 15;
			oprot.WriteFieldBegin(field);
			oprot.WriteI32(End_piece_id);
			oprot.WriteFieldEnd();
			field.Name = "destroyed_pieces";
			field.Type = TType.I32;
			field.ID = 16;
			oprot.WriteFieldBegin(field);
			oprot.WriteI32(Destroyed_pieces);
			oprot.WriteFieldEnd();
			field.Name = "created_power_pieces";
			field.Type = TType.I32;
			field.ID = 17;
			oprot.WriteFieldBegin(field);
			oprot.WriteI32(Created_power_pieces);
			oprot.WriteFieldEnd();
			field.Name = "points_obtained";
			field.Type = TType.I32;
			field.ID = 18;
			oprot.WriteFieldBegin(field);
			oprot.WriteI32(Points_obtained);
			oprot.WriteFieldEnd();
			field.Name = "text_floater_id";
			field.Type = TType.I32;
			field.ID = 19;
			oprot.WriteFieldBegin(field);
			oprot.WriteI32(Text_floater_id);
			oprot.WriteFieldEnd();
			field.Name = "cascading_text_floater_id";
			field.Type = TType.I32;
			field.ID = 20;
			oprot.WriteFieldBegin(field);
			oprot.WriteI32(Cascading_text_floater_id);
			oprot.WriteFieldEnd();
			field.Name = "cascading_time";
			field.Type = TType.I32;
			field.ID = 21;
			oprot.WriteFieldBegin(field);
			oprot.WriteI32(Cascading_time);
			oprot.WriteFieldEnd();
			field.Name = "cascading_destroyed_pieces";
			field.Type = TType.I32;
			field.ID = 22;
			oprot.WriteFieldBegin(field);
			oprot.WriteI32(Cascading_destroyed_pieces);
			oprot.WriteFieldEnd();
			field.Name = "cascading_matches";
			field.Type = TType.I32;
			field.ID = 23;
			oprot.WriteFieldBegin(field);
			oprot.WriteI32(Cascading_matches);
			oprot.WriteFieldEnd();
			field.Name = "sub_goal_set";
			field.Type = TType.I32;
			field.ID = 24;
			oprot.WriteFieldBegin(field);
			oprot.WriteI32(Sub_goal_set);
			oprot.WriteFieldEnd();
			field.Name = "objective_1";
			field.Type = TType.I32;
			field.ID = 25;
			oprot.WriteFieldBegin(field);
			oprot.WriteI32(Objective_1);
			oprot.WriteFieldEnd();
			field.Name = "objective_2";
			field.Type = TType.I32;
			field.ID = 26;
			oprot.WriteFieldBegin(field);
			oprot.WriteI32(Objective_2);
			oprot.WriteFieldEnd();
			field.Name = "objective_3";
			field.Type = TType.I32;
			field.ID = 27;
			oprot.WriteFieldBegin(field);
			oprot.WriteI32(Objective_3);
			oprot.WriteFieldEnd();
			field.Name = "objective_4";
			field.Type = TType.I32;
			field.ID = 28;
			oprot.WriteFieldBegin(field);
			oprot.WriteI32(Objective_4);
			oprot.WriteFieldEnd();
			field.Name = "destroyed_blockers";
			field.Type = TType.I32;
			field.ID = 29;
			oprot.WriteFieldBegin(field);
			oprot.WriteI32(Destroyed_blockers);
			oprot.WriteFieldEnd();
			field.Name = "is_shuffled";
			field.Type = TType.I32;
			field.ID = 30;
			oprot.WriteFieldBegin(field);
			oprot.WriteI32(Is_shuffled);
			oprot.WriteFieldEnd();
			field.Name = "is_hint_shown";
			field.Type = TType.I32;
			field.ID = 31;
			oprot.WriteFieldBegin(field);
			oprot.WriteI32(Is_hint_shown);
			oprot.WriteFieldEnd();
			field.Name = "is_online";
			field.Type = TType.I32;
			field.ID = 32;
			oprot.WriteFieldBegin(field);
			oprot.WriteI32(Is_online);
			oprot.WriteFieldEnd();
			field.Name = "creature_charge";
			field.Type = TType.I32;
			field.ID = 33;
			oprot.WriteFieldBegin(field);
			oprot.WriteI32(Creature_charge);
			oprot.WriteFieldEnd();
      if (__isset.platformId) {
        field.Name = "platformId";
        field.Type = TType.I32;
        field.ID = 34;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(PlatformId);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}

		public override string ToString() {
			StringBuilder __sb = new StringBuilder("EventMove(");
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
			__sb.Append(", Attempt_id: ");
			__sb.Append(Attempt_id);
			__sb.Append(", Moves: ");
			__sb.Append(Moves);
			__sb.Append(", Move_type_id: ");
			__sb.Append(Move_type_id);
			__sb.Append(", Move_type_data: ");
			__sb.Append(Move_type_data);
			__sb.Append(", Timestamp: ");
			__sb.Append(Timestamp);
			__sb.Append(", Final_coordinate_x: ");
			__sb.Append(Final_coordinate_x);
			__sb.Append(", Final_coordinate_y: ");
			__sb.Append(Final_coordinate_y);
			__sb.Append(", Start_piece_id: ");
			__sb.Append(Start_piece_id);
			__sb.Append(", End_piece_id: ");
			__sb.Append(End_piece_id);
			__sb.Append(", Destroyed_pieces: ");
			__sb.Append(Destroyed_pieces);
			__sb.Append(", Created_power_pieces: ");
			__sb.Append(Created_power_pieces);
			__sb.Append(", Points_obtained: ");
			__sb.Append(Points_obtained);
			__sb.Append(", Text_floater_id: ");
			__sb.Append(Text_floater_id);
			__sb.Append(", Cascading_text_floater_id: ");
			__sb.Append(Cascading_text_floater_id);
			__sb.Append(", Cascading_time: ");
			__sb.Append(Cascading_time);
			__sb.Append(", Cascading_destroyed_pieces: ");
			__sb.Append(Cascading_destroyed_pieces);
			__sb.Append(", Cascading_matches: ");
			__sb.Append(Cascading_matches);
			__sb.Append(", Sub_goal_set: ");
			__sb.Append(Sub_goal_set);
			__sb.Append(", Objective_1: ");
			__sb.Append(Objective_1);
			__sb.Append(", Objective_2: ");
			__sb.Append(Objective_2);
			__sb.Append(", Objective_3: ");
			__sb.Append(Objective_3);
			__sb.Append(", Objective_4: ");
			__sb.Append(Objective_4);
			__sb.Append(", Destroyed_blockers: ");
			__sb.Append(Destroyed_blockers);
			__sb.Append(", Is_shuffled: ");
			__sb.Append(Is_shuffled);
			__sb.Append(", Is_hint_shown: ");
			__sb.Append(Is_hint_shown);
			__sb.Append(", Is_online: ");
			__sb.Append(Is_online);
			__sb.Append(", Creature_charge: ");
			__sb.Append(Creature_charge);
      if (__isset.platformId) {
        __sb.Append(", PlatformId: ");
        __sb.Append(PlatformId);
      }
      __sb.Append(")");
			return __sb.ToString();
		}

    [Serializable]
    public struct Isset {
      public bool platformId;
    }
		public Isset __isset;
    private int _platformId;
	}

}
