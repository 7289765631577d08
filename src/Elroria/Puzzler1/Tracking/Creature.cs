/*
 * Holds a record of eleven required and three optional values and converts it to and from a Thrift
 * protocol stream. Write emits the fields in ID order 1 to 14 and then a stop marker, but includes
 * fields 7, 8 and 14 only when their flags in __isset are set. Read accepts fields in any order,
 * fills the matching properties, and throws INVALID_DATA after the struct end if any required
 * field never arrived. The optional properties share the __isset struct with Write and ToString:
 * their setters raise the flag, and both methods check it before outputting the value.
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
	/// Properties without a backing field are required on the wire, and Read enforces them; the
	/// three properties with backing fields are optional and carry presence flags in __isset.
	/// </summary>
	[Serializable]
	public class Creature : TAbstractBase, TBase
	{
		/// <summary>
		/// Presets EventId to 118 and leaves every __isset flag false, so a freshly built instance
		/// writes none of the optional fields.
		/// </summary>
		public Creature() {
			this.EventId = 118;

		}

		/// <summary>
		/// Chains to the default constructor first, so the preset EventId is replaced by the
		/// eventId argument. The three optional values are not parameters, so their flags stay
		/// false until the caller assigns them.
		/// </summary>
		public Creature(int eventId, int playerId, int instanceId, int networkId, int gameId, int zoneId, int game_level, int timestamp, int creature_id, string creature_event_name, string creature_event_value) : this() {
			this.EventId = eventId;
			this.PlayerId = playerId;
			this.InstanceId = instanceId;
			this.NetworkId = networkId;
			this.GameId = gameId;
			this.ZoneId = zoneId;
			this.Game_level = game_level;
			this.Timestamp = timestamp;
			this.Creature_id = creature_id;
			this.Creature_event_name = creature_event_name;
			this.Creature_event_value = creature_event_value;
		}

		public int EventId { get; set; }

		public int PlayerId { get; set; }

		public int InstanceId { get; set; }

		public int NetworkId { get; set; }

		public int GameId { get; set; }

		public int ZoneId { get; set; }

		/// <summary>
		/// Backing store for optional field 7; its value is only meaningful when
		/// __isset.externalnetwork_id is true.
		/// </summary>
		private int _externalnetwork_id;
		/// <summary>
		/// Assigning any value, including 0, raises the flag, which is how Write tells an explicit
		/// 0 apart from a value that was never assigned.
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

		private string _user_external_id;

		/// <summary>
		/// Assigning null still raises the flag, but Write and ToString also require a non-null
		/// value, so a null assignment is never output.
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

		public int Game_level { get; set; }

		public int Timestamp { get; set; }

		public int Creature_id { get; set; }

		public string Creature_event_name { get; set; }

		public string Creature_event_value { get; set; }

		/// <summary>
		/// Backing store for optional field 14, written only when __isset.platformId is true.
		/// </summary>
		private int _platformId;

		/// <summary>
		/// One flag per optional property. As a struct it starts with all flags false, and it is
		/// copied along with its containing object.
		/// </summary>
		[Serializable]
		public struct Isset {
			public bool externalnetwork_id;
			public bool user_external_id;
			public bool platformId;
		}

		/// <summary>
		/// Public and writable, so callers can clear a flag directly to drop an optional field from
		/// output without changing the stored value.
		/// </summary>
		public Isset __isset;

		/// <summary>
		/// Setting PlatformId = 3 raises __isset.platformId, so Write emits field 14 with value 3.
		/// If PlatformId is never set, field 14 is omitted, and a reader leaves its PlatformId at 0
		/// with the flag false.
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


		/// <summary>
		/// Properties are assigned as fields arrive, so when an exception is thrown the object is
		/// already partly overwritten. If an ID appears twice, the last occurrence wins.
		/// </summary>
		public void Read (TProtocol iprot)
		{
			// Local presence markers for the required fields. Optional fields need none here
			// because their setters already record presence in __isset.
			bool isset_eventId = false;
			bool isset_playerId = false;
			bool isset_instanceId = false;
			bool isset_networkId = false;
			bool isset_gameId = false;
			bool isset_zoneId = false;
			bool isset_game_level = false;
			bool isset_timestamp = false;
			bool isset_creature_id = false;
			bool isset_creature_event_name = false;
			bool isset_creature_event_value = false;
			TField field;
			iprot.ReadStructBegin();
			// Loops until the protocol reports a Stop field. Each pass consumes exactly one field,
			// keeping ReadFieldBegin and ReadFieldEnd paired.
			while (true)
			{
				field = iprot.ReadFieldBegin();
				if (field.Type == TType.Stop) { 
					break;
				}
				switch (field.ID)
				{
					case 1:
						// A field whose ID matches but whose wire type differs is skipped rather
						// than read. For a required field this leaves its marker false, so the
						// check after the loop throws.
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
						if (field.Type == TType.I32) {
							// Goes through the property setter, so __isset.externalnetwork_id
							// becomes true whenever field 7 is present with type I32.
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
						if (field.Type == TType.I32) {
							Game_level = iprot.ReadI32();
							isset_game_level = true;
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
							Creature_id = iprot.ReadI32();
							isset_creature_id = true;
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 12:
						if (field.Type == TType.String) {
							Creature_event_name = iprot.ReadString();
							isset_creature_event_name = true;
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 13:
						if (field.Type == TType.String) {
							Creature_event_value = iprot.ReadString();
							isset_creature_event_value = true;
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 14:
						if (field.Type == TType.I32) {
							PlatformId = iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					// Unknown IDs are skipped by type, so data containing extra fields still
					// reads.
					default: 
						TProtocolUtil.Skip(iprot, field.Type);
						break;
				}
				iprot.ReadFieldEnd();
			}
			iprot.ReadStructEnd();
			// Runs only after ReadStructEnd, so the whole struct is consumed before the first
			// missing required field raises INVALID_DATA.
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
			if (!isset_creature_id)
				throw new TProtocolException(TProtocolException.INVALID_DATA);
			if (!isset_creature_event_name)
				throw new TProtocolException(TProtocolException.INVALID_DATA);
			if (!isset_creature_event_value)
				throw new TProtocolException(TProtocolException.INVALID_DATA);
		}

		/// <summary>
		/// One TField instance is reused, with its name, type and ID overwritten before each
		/// WriteFieldBegin. The IDs here must match the cases in Read.
		/// </summary>
		public void Write(TProtocol oprot) {
			TStruct struc = new TStruct("Creature");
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
			// Fields 7, 8 and 14 are each guarded by their flag. A reader that gets no such field
			// keeps its own flag false.
			if (__isset.externalnetwork_id) {
				field.Name = "externalnetwork_id";
				field.Type = TType.I32;
				field.ID = 7;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(Externalnetwork_id);
				oprot.WriteFieldEnd();
			}
			// Both conditions are required: the flag alone does not guarantee a string is present,
			// because a null assignment also raises it.
			if (User_external_id != null && __isset.user_external_id) {
				field.Name = "user_external_id";
				field.Type = TType.String;
				field.ID = 8;
				oprot.WriteFieldBegin(field);
				oprot.WriteString(User_external_id);
				oprot.WriteFieldEnd();
			}
			field.Name = "game_level";
			field.Type = TType.I32;
			field.ID = 9;
			oprot.WriteFieldBegin(field);
			oprot.WriteI32(Game_level);
			oprot.WriteFieldEnd();
			field.Name = "timestamp";
			field.Type = TType.I32;
			field.ID = 10;
			oprot.WriteFieldBegin(field);
			oprot.WriteI32(Timestamp);
			oprot.WriteFieldEnd();
			field.Name = "creature_id";
			field.Type = TType.I32;
			field.ID = 11;
			oprot.WriteFieldBegin(field);
			oprot.WriteI32(Creature_id);
			oprot.WriteFieldEnd();
			field.Name = "creature_event_name";
			field.Type = TType.String;
			field.ID = 12;
			oprot.WriteFieldBegin(field);
			oprot.WriteString(Creature_event_name);
			oprot.WriteFieldEnd();
			field.Name = "creature_event_value";
			field.Type = TType.String;
			field.ID = 13;
			oprot.WriteFieldBegin(field);
			oprot.WriteString(Creature_event_value);
			oprot.WriteFieldEnd();
			if (__isset.platformId) {
				field.Name = "platformId";
				field.Type = TType.I32;
				field.ID = 14;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(PlatformId);
				oprot.WriteFieldEnd();
			}
			// The stop marker ends the loop in Read. Without it, a reader would try to read past
			// this struct.
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}

		/// <summary>
		/// Lists the required values in field order and includes each optional one under the same
		/// conditions Write uses. The text follows the opening parenthesis directly with a
		/// separator.
		/// </summary>
		public override string ToString() {
			StringBuilder __sb = new StringBuilder("Creature(");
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
			// Uses the same guards as Write, so the text shows exactly the optional fields that
			// would be serialized.
			if (__isset.externalnetwork_id) {
			__sb.Append(", Externalnetwork_id: ");
			__sb.Append(Externalnetwork_id);
			}
			if (User_external_id != null && __isset.user_external_id) {
			__sb.Append(", User_external_id: ");
			__sb.Append(User_external_id);
			}
			__sb.Append(", Game_level: ");
			__sb.Append(Game_level);
			__sb.Append(", Timestamp: ");
			__sb.Append(Timestamp);
			__sb.Append(", Creature_id: ");
			__sb.Append(Creature_id);
			__sb.Append(", Creature_event_name: ");
			__sb.Append(Creature_event_name);
			__sb.Append(", Creature_event_value: ");
			__sb.Append(Creature_event_value);
			if (__isset.platformId) {
			__sb.Append(", PlatformId: ");
			__sb.Append(PlatformId);
			}
			__sb.Append(")");
			return __sb.ToString();
		}

	}

}
