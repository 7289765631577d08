/*
 * Holds a record of fifteen values, all of them required, and converts it to and from a Thrift
 * protocol stream. Write emits every field unconditionally in ID order 1 to 15: ten I32 values,
 * then five strings, then a stop marker. Read accepts fields in any order, skips unknown IDs and
 * mismatched types, and throws INVALID_DATA after the struct end if any of the fifteen was absent.
 * There is no presence-flag struct, so no property is ever left out of Write or ToString.
 */
using System;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace Elroria.Puzzler1.Tracking
{
	/// <summary>
	/// Every property is a plain auto-property, because no field is optional. Each one must arrive
	/// in Read and is always written by Write.
	/// </summary>
	[Serializable]
	public class LoginBonus : TAbstractBase, TBase
	{
		/// <summary>
		/// Presets EventId to 981. All other values keep their defaults: 0 for the integers and
		/// null for the reward strings.
		/// </summary>
		public LoginBonus() {
			this.EventId = 981;

		}

		/// <summary>
		/// Chains to the default constructor first, so the eventId argument replaces the preset
		/// 981. Here PlatformId is an ordinary required parameter, unlike the flagged optional
		/// property in the Creature record.
		/// </summary>
		public LoginBonus(int eventId, int playerId, int instanceId, int networkId, int gameId, int zoneId, int game_level, int timestamp, int platformId, int number_of_wheels, string reward_1, string reward_2, string reward_3, string reward_4, string reward_5) : this() {
			this.EventId = eventId;
			this.PlayerId = playerId;
			this.InstanceId = instanceId;
			this.NetworkId = networkId;
			this.GameId = gameId;
			this.ZoneId = zoneId;
			this.Game_level = game_level;
			this.Timestamp = timestamp;
			this.PlatformId = platformId;
			this.Number_of_wheels = number_of_wheels;
			this.Reward_1 = reward_1;
			this.Reward_2 = reward_2;
			this.Reward_3 = reward_3;
			this.Reward_4 = reward_4;
			this.Reward_5 = reward_5;
		}

		public int EventId { get; set; }

		public int PlayerId { get; set; }

		public int InstanceId { get; set; }

		public int NetworkId { get; set; }

		public int GameId { get; set; }

		public int ZoneId { get; set; }

		public int Game_level { get; set; }

		public int Timestamp { get; set; }

		/// <summary>
		/// Required field 9 in this record, so a reader throws if it is missing, whereas Creature
		/// treats platformId as optional field 14.
		/// </summary>
		public int PlatformId { get; set; }

		public int Number_of_wheels { get; set; }

		public string Reward_1 { get; set; }

		public string Reward_2 { get; set; }

		public string Reward_3 { get; set; }

		public string Reward_4 { get; set; }

		public string Reward_5 { get; set; }


		/// <summary>
		/// Assigns properties as fields arrive, so a failed read leaves the object partly updated.
		/// If an ID is repeated, the later value overwrites the earlier one.
		/// </summary>
		public void Read (TProtocol iprot)
		{
			// One marker per field, because all fifteen fields are mandatory and must be checked
			// after the loop.
			bool isset_eventId = false;
			bool isset_playerId = false;
			bool isset_instanceId = false;
			bool isset_networkId = false;
			bool isset_gameId = false;
			bool isset_zoneId = false;
			bool isset_game_level = false;
			bool isset_timestamp = false;
			bool isset_platformId = false;
			bool isset_number_of_wheels = false;
			bool isset_reward_1 = false;
			bool isset_reward_2 = false;
			bool isset_reward_3 = false;
			bool isset_reward_4 = false;
			bool isset_reward_5 = false;
			TField field;
			iprot.ReadStructBegin();
			// Each pass consumes one field and its ReadFieldEnd, until a Stop field ends the
			// struct.
			while (true)
			{
				field = iprot.ReadFieldBegin();
				if (field.Type == TType.Stop) { 
					break;
				}
				switch (field.ID)
				{
					case 1:
						// A matching ID with the wrong wire type is skipped, leaving the marker
						// false. The check after the loop then throws, as it would if the field
						// were missing.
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
					// Field IDs here differ from the Creature record: game_level is 7 and
					// timestamp is 8, not 9 and 10. Data from one record type cannot be read as
					// the other.
					case 7:
						if (field.Type == TType.I32) {
							Game_level = iprot.ReadI32();
							isset_game_level = true;
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 8:
						if (field.Type == TType.I32) {
							Timestamp = iprot.ReadI32();
							isset_timestamp = true;
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 9:
						if (field.Type == TType.I32) {
							PlatformId = iprot.ReadI32();
							isset_platformId = true;
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 10:
						if (field.Type == TType.I32) {
							Number_of_wheels = iprot.ReadI32();
							isset_number_of_wheels = true;
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 11:
						// Reward fields 11 to 15 must arrive with string type to count as present.
						// The same ID sent as an I32 is skipped and then rejected.
						if (field.Type == TType.String) {
							Reward_1 = iprot.ReadString();
							isset_reward_1 = true;
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 12:
						if (field.Type == TType.String) {
							Reward_2 = iprot.ReadString();
							isset_reward_2 = true;
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 13:
						if (field.Type == TType.String) {
							Reward_3 = iprot.ReadString();
							isset_reward_3 = true;
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 14:
						if (field.Type == TType.String) {
							Reward_4 = iprot.ReadString();
							isset_reward_4 = true;
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 15:
						if (field.Type == TType.String) {
							Reward_5 = iprot.ReadString();
							isset_reward_5 = true;
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					// Unknown IDs are skipped by wire type, so extra fields in the stream do not
					// stop the read.
					default: 
						TProtocolUtil.Skip(iprot, field.Type);
						break;
				}
				iprot.ReadFieldEnd();
			}
			iprot.ReadStructEnd();
			// These checks run only after ReadStructEnd, in ID order, so the whole struct is
			// consumed before any missing field is reported.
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
			if (!isset_game_level)
				throw new TProtocolException(TProtocolException.INVALID_DATA);
			if (!isset_timestamp)
				throw new TProtocolException(TProtocolException.INVALID_DATA);
			if (!isset_platformId)
				throw new TProtocolException(TProtocolException.INVALID_DATA);
			if (!isset_number_of_wheels)
				throw new TProtocolException(TProtocolException.INVALID_DATA);
			if (!isset_reward_1)
				throw new TProtocolException(TProtocolException.INVALID_DATA);
			if (!isset_reward_2)
				throw new TProtocolException(TProtocolException.INVALID_DATA);
			if (!isset_reward_3)
				throw new TProtocolException(TProtocolException.INVALID_DATA);
			if (!isset_reward_4)
				throw new TProtocolException(TProtocolException.INVALID_DATA);
			if (!isset_reward_5)
				throw new TProtocolException(TProtocolException.INVALID_DATA);
		}

		/// <summary>
		/// Reuses one TField for every field, overwriting its name, type and ID each time. The IDs
		/// and types must stay in step with the cases in Read.
		/// </summary>
		public void Write(TProtocol oprot) {
			TStruct struc = new TStruct("LoginBonus");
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
			field.Name = "game_level";
			field.Type = TType.I32;
			field.ID = 7;
			oprot.WriteFieldBegin(field);
			oprot.WriteI32(Game_level);
			oprot.WriteFieldEnd();
			field.Name = "timestamp";
			field.Type = TType.I32;
			field.ID = 8;
			oprot.WriteFieldBegin(field);
			oprot.WriteI32(Timestamp);
			oprot.WriteFieldEnd();
			// Written unconditionally, in contrast to Creature, which writes its platformId only
			// when the flag is set.
			field.Name = "platformId";
			field.Type = TType.I32;
			field.ID = 9;
			oprot.WriteFieldBegin(field);
			oprot.WriteI32(PlatformId);
			oprot.WriteFieldEnd();
			field.Name = "number_of_wheels";
			field.Type = TType.I32;
			field.ID = 10;
			oprot.WriteFieldBegin(field);
			oprot.WriteI32(Number_of_wheels);
			oprot.WriteFieldEnd();
			// The five reward strings are passed to WriteString without any null check, unlike the
			// guarded optional string in Creature.
			field.Name = "reward_1";
			field.Type = TType.String;
			field.ID = 11;
			oprot.WriteFieldBegin(field);
			oprot.WriteString(Reward_1);
			oprot.WriteFieldEnd();
			field.Name = "reward_2";
			field.Type = TType.String;
			field.ID = 12;
			oprot.WriteFieldBegin(field);
			oprot.WriteString(Reward_2);
			oprot.WriteFieldEnd();
			field.Name = "reward_3";
			field.Type = TType.String;
			field.ID = 13;
			oprot.WriteFieldBegin(field);
			oprot.WriteString(Reward_3);
			oprot.WriteFieldEnd();
			field.Name = "reward_4";
			field.Type = TType.String;
			field.ID = 14;
			oprot.WriteFieldBegin(field);
			oprot.WriteString(Reward_4);
			oprot.WriteFieldEnd();
			field.Name = "reward_5";
			field.Type = TType.String;
			field.ID = 15;
			oprot.WriteFieldBegin(field);
			oprot.WriteString(Reward_5);
			oprot.WriteFieldEnd();
			// The stop marker lets Read's loop end. Without it, a reader would keep consuming data
			// past this struct.
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}

		/// <summary>
		/// Outputs every property in field order, with no conditions, because nothing here is
		/// optional. The first separator follows the opening parenthesis directly.
		/// </summary>
		public override string ToString() {
			StringBuilder __sb = new StringBuilder("LoginBonus(");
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
			__sb.Append(", Game_level: ");
			__sb.Append(Game_level);
			__sb.Append(", Timestamp: ");
			__sb.Append(Timestamp);
			__sb.Append(", PlatformId: ");
			__sb.Append(PlatformId);
			__sb.Append(", Number_of_wheels: ");
			__sb.Append(Number_of_wheels);
			__sb.Append(", Reward_1: ");
			__sb.Append(Reward_1);
			__sb.Append(", Reward_2: ");
			__sb.Append(Reward_2);
			__sb.Append(", Reward_3: ");
			__sb.Append(Reward_3);
			__sb.Append(", Reward_4: ");
			__sb.Append(Reward_4);
			__sb.Append(", Reward_5: ");
			__sb.Append(Reward_5);
			__sb.Append(")");
			return __sb.ToString();
		}

	}

}
