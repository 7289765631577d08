/*
 * Converts one fixed record of 41 numbered fields to and from an Apache Thrift protocol stream:
 * one string field, one enum field and the rest 32-bit integers. Read walks the incoming fields by
 * numeric ID and assigns each to a property, skipping anything of an unexpected type or ID. After
 * the stop marker it demands that 36 of the fields were seen, or it throws. The other five fields
 * are optional. Their setters record presence in the nested Isset flags, and Write and ToString
 * emit them only when that flag is on, so presence survives a read-then-write round trip.
 */
using System;
using Thrift.Protocol;

namespace Elroria.Puzzler1.Tracking
{
	/// <summary>
	/// The Serializable attribute lets .NET binary serialization handle this object as well as the
	/// Thrift path below. The nested Isset struct carries the same attribute, so the public __isset
	/// field can be serialized along with it.
	/// </summary>
	[Serializable]
	public class BoardStateFinish : TAbstractBase, TBase
	{
		/// <summary>
		/// These five private backing fields belong to the optional fields, IDs 33 to 36 and 40.
		/// They exist so each matching property setter can also raise its Isset flag. The required
		/// fields are plain auto-properties and have no such tracking.
		/// </summary>
		private int _platformId;

		private int _objective_layers;

		private int _objective_tiles;

		private int _objective_blockers;

		private int _has_prelevel_booster;

		/// <summary>
		/// Holds the presence flags for the five optional fields. It is a public mutable struct
		/// field, so code outside the class can clear or set flags directly and change what Write
		/// and ToString emit. Nothing in this class ever turns a flag back off.
		/// </summary>
		public BoardStateFinish.Isset __isset;

		/// <summary>
		/// Required fields from here on are auto-properties with no presence record on the object.
		/// Whether they arrived is checked only inside Read, through local booleans, so an object
		/// built by hand is written with whatever values these properties hold, including default
		/// zeros.
		/// </summary>
		public int EventId { get; set; }

		public int PlayerId { get; set; }

		public int InstanceId { get; set; }

		public int NetworkId { get; set; }

		public int GameId { get; set; }

		public int ZoneId { get; set; }

		public string Attempt_id { get; set; }

		public int Timestamp { get; set; }

		public int Attempt_state_id { get; set; }

		public BoardStateFinish_FinishType Finish_type { get; set; }

		public int Final_score { get; set; }

		public int Stars { get; set; }

		public int Moves { get; set; }

		public int Invalid_moves { get; set; }

		public int Booster_moves { get; set; }

		public int Destroyed_blockers { get; set; }

		public int Shuffles { get; set; }

		public int Sub_goal_set { get; set; }

		public int Objective_1 { get; set; }

		public int Objective_2 { get; set; }

		public int Objective_3 { get; set; }

		public int Objective_4 { get; set; }

		public int Creature_uses { get; set; }

		public int Creature_clicks { get; set; }

		public int Creature_charges { get; set; }

		public int Hints { get; set; }

		public int Hint_moves { get; set; }

		public int Active_playtime { get; set; }

		public int Total_playtime { get; set; }

		public int Lives { get; set; }

		public int Time_to_live { get; set; }

		public int Is_online { get; set; }

		/// <summary>
		/// This is the optional field with Thrift ID 33. Reading it returns the backing value even
		/// when it was never set, in which case it is 0.
		/// </summary>
		public int PlatformId
		{
			get
			{
				return this._platformId;
			}
			set
			{
				// The flag is raised on any assignment, including an assignment of 0. So setting
				// this property to 0 still makes Write emit field 33 with value 0, while never
				// assigning it leaves the field out of the stream.
				this.__isset.platformId = true;
				this._platformId = value;
			}
		}

		public int Objective_layers
		{
			get
			{
				return this._objective_layers;
			}
			set
			{
				this.__isset.objective_layers = true;
				this._objective_layers = value;
			}
		}

		public int Objective_tiles
		{
			get
			{
				return this._objective_tiles;
			}
			set
			{
				this.__isset.objective_tiles = true;
				this._objective_tiles = value;
			}
		}

		public int Objective_blockers
		{
			get
			{
				return this._objective_blockers;
			}
			set
			{
				this.__isset.objective_blockers = true;
				this._objective_blockers = value;
			}
		}

		/// <summary>
		/// Game_level, Board_id and Board_version are required fields, IDs 37 to 39. They sit
		/// between the optional objective fields and the optional pre-level booster field in both
		/// the write order and the ToString order.
		/// </summary>
		public int Game_level { get; set; }

		public int Board_id { get; set; }

		public int Board_version { get; set; }

		/// <summary>
		/// This is the optional field with Thrift ID 40. It follows the same pattern as the other
		/// optional properties: the setter marks __isset.has_prelevel_booster, and that flag
		/// decides whether Write and ToString include it.
		/// </summary>
		public int Has_prelevel_booster
		{
			get
			{
				return this._has_prelevel_booster;
			}
			set
			{
				this.__isset.has_prelevel_booster = true;
				this._has_prelevel_booster = value;
			}
		}

		public int Creature_id { get; set; }

		/// <summary>
		/// The parameterless constructor gives only two properties non-default values. Every other
		/// property starts at 0, the Attempt_id string starts null, and all Isset flags start
		/// false.
		/// </summary>
		public BoardStateFinish()
		{
			// Both assignments are overwritten by the full constructor, which chains here first
			// and then sets EventId and Attempt_state_id from its arguments. So 120 and 3 remain
			// only on objects built with this constructor or filled by Read without those IDs;
			// Read would then throw anyway.
			this.EventId = 120;
			this.Attempt_state_id = 3;
		}

		/// <summary>
		/// Takes a value for every required field, 36 in all, and none for the five optional ones.
		/// An object built here therefore has every Isset flag false, and Write omits IDs 33 to 36
		/// and 40 unless the matching properties are assigned afterwards.
		/// </summary>
		public BoardStateFinish(int eventId, int playerId, int instanceId, int networkId, int gameId, int zoneId, string attempt_id, int timestamp, int attempt_state_id, BoardStateFinish_FinishType finish_type, int final_score, int stars, int moves, int invalid_moves, int booster_moves, int destroyed_blockers, int shuffles, int sub_goal_set, int objective_1, int objective_2, int objective_3, int objective_4, int creature_uses, int creature_clicks, int creature_charges, int hints, int hint_moves, int active_playtime, int total_playtime, int lives, int time_to_live, int is_online, int game_level, int board_id, int board_version, int creature_id) : this()
		{
			this.EventId = eventId;
			this.PlayerId = playerId;
			this.InstanceId = instanceId;
			this.NetworkId = networkId;
			this.GameId = gameId;
			this.ZoneId = zoneId;
			this.Attempt_id = attempt_id;
			this.Timestamp = timestamp;
			this.Attempt_state_id = attempt_state_id;
			this.Finish_type = finish_type;
			this.Final_score = final_score;
			this.Stars = stars;
			this.Moves = moves;
			this.Invalid_moves = invalid_moves;
			this.Booster_moves = booster_moves;
			this.Destroyed_blockers = destroyed_blockers;
			this.Shuffles = shuffles;
			this.Sub_goal_set = sub_goal_set;
			this.Objective_1 = objective_1;
			this.Objective_2 = objective_2;
			this.Objective_3 = objective_3;
			this.Objective_4 = objective_4;
			this.Creature_uses = creature_uses;
			this.Creature_clicks = creature_clicks;
			this.Creature_charges = creature_charges;
			this.Hints = hints;
			this.Hint_moves = hint_moves;
			this.Active_playtime = active_playtime;
			this.Total_playtime = total_playtime;
			this.Lives = lives;
			this.Time_to_live = time_to_live;
			this.Is_online = is_online;
			this.Game_level = game_level;
			this.Board_id = board_id;
			this.Board_version = board_version;
			this.Creature_id = creature_id;
		}

		/// <summary>
		/// Fills this instance from the protocol stream and validates it. It does not reset
		/// existing values or Isset flags first, so an optional flag already set on this object
		/// stays set even when the incoming stream lacks that field. If a later field has the wrong
		/// type or is missing, the fields read so far stay assigned on the object when the
		/// exception is thrown.
		/// </summary>
		public void Read(TProtocol iprot)
		{
			// One local flag for each required field, 36 in all, listed in ID order. A flag goes
			// true only when its ID arrives with the expected wire type. Optional fields get no
			// local flag, because their setters already record presence in __isset.
			bool hasEventId = false;
			bool hasPlayerId = false;
			bool hasInstanceId = false;
			bool hasNetworkId = false;
			bool hasGameId = false;
			bool hasZoneId = false;
			bool hasAttemptId = false;
			bool hasTimestamp = false;
			bool hasAttemptStateId = false;
			bool hasFinishType = false;
			bool hasFinalScore = false;
			bool hasStars = false;
			bool hasMoves = false;
			bool hasInvalidMoves = false;
			bool hasBoosterMoves = false;
			bool hasDestroyedBlockers = false;
			bool hasShuffles = false;
			bool hasSubGoalSet = false;
			bool hasObjective1 = false;
			bool hasObjective2 = false;
			bool hasObjective3 = false;
			bool hasObjective4 = false;
			bool hasCreatureUses = false;
			bool hasCreatureClicks = false;
			bool hasCreatureCharges = false;
			bool hasHints = false;
			bool hasHintMoves = false;
			bool hasActivePlaytime = false;
			bool hasTotalPlaytime = false;
			bool hasLives = false;
			bool hasTimeToLive = false;
			bool hasIsOnline = false;
			bool hasGameLevel = false;
			bool hasBoardId = false;
			bool hasBoardVersion = false;
			bool hasCreatureId = false;
			// ReadStructBegin pairs with ReadStructEnd after the loop, and each ReadFieldBegin
			// pairs with a ReadFieldEnd. Protocols that track nesting depend on that pairing.
			iprot.ReadStructBegin();
			// The loop runs until the stop marker, not for a fixed count. Fields may therefore
			// arrive in any order, and if an ID repeats, the later value overwrites the earlier
			// one.
			for (;;)
			{
				TField tField = iprot.ReadFieldBegin();
				// A stream without a stop marker never leaves this loop normally. It ends only
				// when the protocol itself fails on the underlying input.
				if (tField.Type == TType.Stop)
				{
					break;
				}
				// The switch dispatches on the numeric field ID alone. The field name that Write
				// sends is not consulted on the read side, so renaming a property or the written
				// name does not break compatibility, but changing an ID does.
				switch (tField.ID)
				{
				case 1:
					// The wire type must match before the value is consumed. If field 1 arrives as
					// a string, for example, it is skipped, hasEventId stays false, and the check
					// after the loop throws INVALID_DATA.
					if (tField.Type == TType.I32)
					{
						this.EventId = iprot.ReadI32();
						hasEventId = true;
					}
					else
					{
						// Skip consumes the whole value of the mismatched type, including nested
						// content. This keeps the stream aligned on the next field header, so the
						// loop can carry on.
						TProtocolUtil.Skip(iprot, tField.Type);
					}
					break;
				case 2:
					if (tField.Type == TType.I32)
					{
						this.PlayerId = iprot.ReadI32();
						hasPlayerId = true;
					}
					else
					{
						TProtocolUtil.Skip(iprot, tField.Type);
					}
					break;
				case 3:
					if (tField.Type == TType.I32)
					{
						this.InstanceId = iprot.ReadI32();
						hasInstanceId = true;
					}
					else
					{
						TProtocolUtil.Skip(iprot, tField.Type);
					}
					break;
				case 4:
					if (tField.Type == TType.I32)
					{
						this.NetworkId = iprot.ReadI32();
						hasNetworkId = true;
					}
					else
					{
						TProtocolUtil.Skip(iprot, tField.Type);
					}
					break;
				case 5:
					if (tField.Type == TType.I32)
					{
						this.GameId = iprot.ReadI32();
						hasGameId = true;
					}
					else
					{
						TProtocolUtil.Skip(iprot, tField.Type);
					}
					break;
				case 6:
					if (tField.Type == TType.I32)
					{
						this.ZoneId = iprot.ReadI32();
						hasZoneId = true;
					}
					else
					{
						TProtocolUtil.Skip(iprot, tField.Type);
					}
					break;
				case 7:
					// Field 7 is the only string field. It is the only case that expects
					// TType.String rather than TType.I32.
					if (tField.Type == TType.String)
					{
						this.Attempt_id = iprot.ReadString();
						hasAttemptId = true;
					}
					else
					{
						TProtocolUtil.Skip(iprot, tField.Type);
					}
					break;
				case 8:
					if (tField.Type == TType.I32)
					{
						this.Timestamp = iprot.ReadI32();
						hasTimestamp = true;
					}
					else
					{
						TProtocolUtil.Skip(iprot, tField.Type);
					}
					break;
				case 9:
					if (tField.Type == TType.I32)
					{
						this.Attempt_state_id = iprot.ReadI32();
						hasAttemptStateId = true;
					}
					else
					{
						TProtocolUtil.Skip(iprot, tField.Type);
					}
					break;
				case 10:
					if (tField.Type == TType.I32)
					{
						// The raw integer is cast straight to the enum without any range check. An
						// integer that matches no declared member is still stored in Finish_type,
						// and it is written back out unchanged as the same integer.
						this.Finish_type = (BoardStateFinish_FinishType)iprot.ReadI32();
						hasFinishType = true;
					}
					else
					{
						TProtocolUtil.Skip(iprot, tField.Type);
					}
					break;
				case 11:
					if (tField.Type == TType.I32)
					{
						this.Final_score = iprot.ReadI32();
						hasFinalScore = true;
					}
					else
					{
						TProtocolUtil.Skip(iprot, tField.Type);
					}
					break;
				case 12:
					if (tField.Type == TType.I32)
					{
						this.Stars = iprot.ReadI32();
						hasStars = true;
					}
					else
					{
						TProtocolUtil.Skip(iprot, tField.Type);
					}
					break;
				case 13:
					if (tField.Type == TType.I32)
					{
						this.Moves = iprot.ReadI32();
						hasMoves = true;
					}
					else
					{
						TProtocolUtil.Skip(iprot, tField.Type);
					}
					break;
				case 14:
					if (tField.Type == TType.I32)
					{
						this.Invalid_moves = iprot.ReadI32();
						hasInvalidMoves = true;
					}
					else
					{
						TProtocolUtil.Skip(iprot, tField.Type);
					}
					break;
				case 15:
					if (tField.Type == TType.I32)
					{
						this.Booster_moves = iprot.ReadI32();
						hasBoosterMoves = true;
					}
					else
					{
						TProtocolUtil.Skip(iprot, tField.Type);
					}
					break;
				case 16:
					if (tField.Type == TType.I32)
					{
						this.Destroyed_blockers = iprot.ReadI32();
						hasDestroyedBlockers = true;
					}
					else
					{
						TProtocolUtil.Skip(iprot, tField.Type);
					}
					break;
				case 17:
					if (tField.Type == TType.I32)
					{
						this.Shuffles = iprot.ReadI32();
						hasShuffles = true;
					}
					else
					{
						TProtocolUtil.Skip(iprot, tField.Type);
					}
					break;
				case 18:
					if (tField.Type == TType.I32)
					{
						this.Sub_goal_set = iprot.ReadI32();
						hasSubGoalSet = true;
					}
					else
					{
						TProtocolUtil.Skip(iprot, tField.Type);
					}
					break;
				case 19:
					if (tField.Type == TType.I32)
					{
						this.Objective_1 = iprot.ReadI32();
						hasObjective1 = true;
					}
					else
					{
						TProtocolUtil.Skip(iprot, tField.Type);
					}
					break;
				case 20:
					if (tField.Type == TType.I32)
					{
						this.Objective_2 = iprot.ReadI32();
						hasObjective2 = true;
					}
					else
					{
						TProtocolUtil.Skip(iprot, tField.Type);
					}
					break;
				case 21:
					if (tField.Type == TType.I32)
					{
						this.Objective_3 = iprot.ReadI32();
						hasObjective3 = true;
					}
					else
					{
						TProtocolUtil.Skip(iprot, tField.Type);
					}
					break;
				case 22:
					if (tField.Type == TType.I32)
					{
						this.Objective_4 = iprot.ReadI32();
						hasObjective4 = true;
					}
					else
					{
						TProtocolUtil.Skip(iprot, tField.Type);
					}
					break;
				case 23:
					if (tField.Type == TType.I32)
					{
						this.Creature_uses = iprot.ReadI32();
						hasCreatureUses = true;
					}
					else
					{
						TProtocolUtil.Skip(iprot, tField.Type);
					}
					break;
				case 24:
					if (tField.Type == TType.I32)
					{
						this.Creature_clicks = iprot.ReadI32();
						hasCreatureClicks = true;
					}
					else
					{
						TProtocolUtil.Skip(iprot, tField.Type);
					}
					break;
				case 25:
					if (tField.Type == TType.I32)
					{
						this.Creature_charges = iprot.ReadI32();
						hasCreatureCharges = true;
					}
					else
					{
						TProtocolUtil.Skip(iprot, tField.Type);
					}
					break;
				case 26:
					if (tField.Type == TType.I32)
					{
						this.Hints = iprot.ReadI32();
						hasHints = true;
					}
					else
					{
						TProtocolUtil.Skip(iprot, tField.Type);
					}
					break;
				case 27:
					if (tField.Type == TType.I32)
					{
						this.Hint_moves = iprot.ReadI32();
						hasHintMoves = true;
					}
					else
					{
						TProtocolUtil.Skip(iprot, tField.Type);
					}
					break;
				case 28:
					if (tField.Type == TType.I32)
					{
						this.Active_playtime = iprot.ReadI32();
						hasActivePlaytime = true;
					}
					else
					{
						TProtocolUtil.Skip(iprot, tField.Type);
					}
					break;
				case 29:
					if (tField.Type == TType.I32)
					{
						this.Total_playtime = iprot.ReadI32();
						hasTotalPlaytime = true;
					}
					else
					{
						TProtocolUtil.Skip(iprot, tField.Type);
					}
					break;
				case 30:
					if (tField.Type == TType.I32)
					{
						this.Lives = iprot.ReadI32();
						hasLives = true;
					}
					else
					{
						TProtocolUtil.Skip(iprot, tField.Type);
					}
					break;
				case 31:
					if (tField.Type == TType.I32)
					{
						this.Time_to_live = iprot.ReadI32();
						hasTimeToLive = true;
					}
					else
					{
						TProtocolUtil.Skip(iprot, tField.Type);
					}
					break;
				case 32:
					if (tField.Type == TType.I32)
					{
						this.Is_online = iprot.ReadI32();
						hasIsOnline = true;
					}
					else
					{
						TProtocolUtil.Skip(iprot, tField.Type);
					}
					break;
				case 33:
					if (tField.Type == TType.I32)
					{
						// The optional cases (IDs 33 to 36 and 40) assign through the property
						// setters, which raise the Isset flag. So an optional field that was
						// received is also written back out by Write, and a missing one is not,
						// and no local tracking flag is needed here.
						this.PlatformId = iprot.ReadI32();
					}
					else
					{
						TProtocolUtil.Skip(iprot, tField.Type);
					}
					break;
				case 34:
					if (tField.Type == TType.I32)
					{
						this.Objective_layers = iprot.ReadI32();
					}
					else
					{
						TProtocolUtil.Skip(iprot, tField.Type);
					}
					break;
				case 35:
					if (tField.Type == TType.I32)
					{
						this.Objective_tiles = iprot.ReadI32();
					}
					else
					{
						TProtocolUtil.Skip(iprot, tField.Type);
					}
					break;
				case 36:
					if (tField.Type == TType.I32)
					{
						this.Objective_blockers = iprot.ReadI32();
					}
					else
					{
						TProtocolUtil.Skip(iprot, tField.Type);
					}
					break;
				case 37:
					if (tField.Type == TType.I32)
					{
						this.Game_level = iprot.ReadI32();
						hasGameLevel = true;
					}
					else
					{
						TProtocolUtil.Skip(iprot, tField.Type);
					}
					break;
				case 38:
					if (tField.Type == TType.I32)
					{
						this.Board_id = iprot.ReadI32();
						hasBoardId = true;
					}
					else
					{
						TProtocolUtil.Skip(iprot, tField.Type);
					}
					break;
				case 39:
					if (tField.Type == TType.I32)
					{
						this.Board_version = iprot.ReadI32();
						hasBoardVersion = true;
					}
					else
					{
						TProtocolUtil.Skip(iprot, tField.Type);
					}
					break;
				case 40:
					if (tField.Type == TType.I32)
					{
						this.Has_prelevel_booster = iprot.ReadI32();
					}
					else
					{
						TProtocolUtil.Skip(iprot, tField.Type);
					}
					break;
				case 41:
					if (tField.Type == TType.I32)
					{
						this.Creature_id = iprot.ReadI32();
						hasCreatureId = true;
					}
					else
					{
						TProtocolUtil.Skip(iprot, tField.Type);
					}
					break;
				// IDs this switch does not know are skipped rather than rejected. A stream from a
				// sender with extra fields still reads, as long as all required IDs are also
				// present.
				default:
					TProtocolUtil.Skip(iprot, tField.Type);
					break;
				}
				// ReadFieldEnd runs after every field, whether it was assigned or skipped. It is
				// not reached for the stop marker, because the break above leaves the loop first.
				iprot.ReadFieldEnd();
			}
			// The struct is fully consumed before any required-field check runs. So even when
			// validation throws, the stream is positioned after this struct.
			iprot.ReadStructEnd();
			// The checks run in ID order and the first missing field throws. For example, a stream
			// holding every required ID except 41 assigns all other values, then passes 35 checks
			// and fails only at the hasCreatureId test. Each check throws the same INVALID_DATA
			// code, so the exception does not say which field was absent.
			if (!hasEventId)
			{
				throw new TProtocolException(TProtocolException.INVALID_DATA);
			}
			if (!hasPlayerId)
			{
				throw new TProtocolException(TProtocolException.INVALID_DATA);
			}
			if (!hasInstanceId)
			{
				throw new TProtocolException(TProtocolException.INVALID_DATA);
			}
			if (!hasNetworkId)
			{
				throw new TProtocolException(TProtocolException.INVALID_DATA);
			}
			if (!hasGameId)
			{
				throw new TProtocolException(TProtocolException.INVALID_DATA);
			}
			if (!hasZoneId)
			{
				throw new TProtocolException(TProtocolException.INVALID_DATA);
			}
			if (!hasAttemptId)
			{
				throw new TProtocolException(TProtocolException.INVALID_DATA);
			}
			if (!hasTimestamp)
			{
				throw new TProtocolException(TProtocolException.INVALID_DATA);
			}
			if (!hasAttemptStateId)
			{
				throw new TProtocolException(TProtocolException.INVALID_DATA);
			}
			if (!hasFinishType)
			{
				throw new TProtocolException(TProtocolException.INVALID_DATA);
			}
			if (!hasFinalScore)
			{
				throw new TProtocolException(TProtocolException.INVALID_DATA);
			}
			if (!hasStars)
			{
				throw new TProtocolException(TProtocolException.INVALID_DATA);
			}
			if (!hasMoves)
			{
				throw new TProtocolException(TProtocolException.INVALID_DATA);
			}
			if (!hasInvalidMoves)
			{
				throw new TProtocolException(TProtocolException.INVALID_DATA);
			}
			if (!hasBoosterMoves)
			{
				throw new TProtocolException(TProtocolException.INVALID_DATA);
			}
			if (!hasDestroyedBlockers)
			{
				throw new TProtocolException(TProtocolException.INVALID_DATA);
			}
			if (!hasShuffles)
			{
				throw new TProtocolException(TProtocolException.INVALID_DATA);
			}
			if (!hasSubGoalSet)
			{
				throw new TProtocolException(TProtocolException.INVALID_DATA);
			}
			if (!hasObjective1)
			{
				throw new TProtocolException(TProtocolException.INVALID_DATA);
			}
			if (!hasObjective2)
			{
				throw new TProtocolException(TProtocolException.INVALID_DATA);
			}
			if (!hasObjective3)
			{
				throw new TProtocolException(TProtocolException.INVALID_DATA);
			}
			if (!hasObjective4)
			{
				throw new TProtocolException(TProtocolException.INVALID_DATA);
			}
			if (!hasCreatureUses)
			{
				throw new TProtocolException(TProtocolException.INVALID_DATA);
			}
			if (!hasCreatureClicks)
			{
				throw new TProtocolException(TProtocolException.INVALID_DATA);
			}
			if (!hasCreatureCharges)
			{
				throw new TProtocolException(TProtocolException.INVALID_DATA);
			}
			if (!hasHints)
			{
				throw new TProtocolException(TProtocolException.INVALID_DATA);
			}
			if (!hasHintMoves)
			{
				throw new TProtocolException(TProtocolException.INVALID_DATA);
			}
			if (!hasActivePlaytime)
			{
				throw new TProtocolException(TProtocolException.INVALID_DATA);
			}
			if (!hasTotalPlaytime)
			{
				throw new TProtocolException(TProtocolException.INVALID_DATA);
			}
			if (!hasLives)
			{
				throw new TProtocolException(TProtocolException.INVALID_DATA);
			}
			if (!hasTimeToLive)
			{
				throw new TProtocolException(TProtocolException.INVALID_DATA);
			}
			if (!hasIsOnline)
			{
				throw new TProtocolException(TProtocolException.INVALID_DATA);
			}
			if (!hasGameLevel)
			{
				throw new TProtocolException(TProtocolException.INVALID_DATA);
			}
			if (!hasBoardId)
			{
				throw new TProtocolException(TProtocolException.INVALID_DATA);
			}
			if (!hasBoardVersion)
			{
				throw new TProtocolException(TProtocolException.INVALID_DATA);
			}
			// This is the last check. After it, Read returns normally only if all 36 required
			// fields arrived with their expected types.
			if (!hasCreatureId)
			{
				throw new TProtocolException(TProtocolException.INVALID_DATA);
			}
		}

		/// <summary>
		/// Writes the struct in ascending field ID order, 1 through 41. Required fields are always
		/// emitted with their current values, even if never assigned. Optional fields are emitted
		/// only when their Isset flag is true. No validation happens on this side.
		/// </summary>
		public void Write(TProtocol oprot)
		{
			TStruct struc = new TStruct("BoardStateFinish");
			oprot.WriteStructBegin(struc);
			// A single TField value is reused for every field. Name, Type and ID are overwritten
			// before each WriteFieldBegin, so every block must set all three, or it would carry
			// over the previous field's values.
			TField tField = default(TField);
			tField.Name = "eventId";
			tField.Type = TType.I32;
			tField.ID = 1;
			oprot.WriteFieldBegin(tField);
			// Writes whatever EventId holds. For an object made with the parameterless constructor
			// that was never changed, this is 120.
			oprot.WriteI32(this.EventId);
			oprot.WriteFieldEnd();
			tField.Name = "playerId";
			tField.Type = TType.I32;
			tField.ID = 2;
			oprot.WriteFieldBegin(tField);
			oprot.WriteI32(this.PlayerId);
			oprot.WriteFieldEnd();
			tField.Name = "instanceId";
			tField.Type = TType.I32;
			tField.ID = 3;
			oprot.WriteFieldBegin(tField);
			oprot.WriteI32(this.InstanceId);
			oprot.WriteFieldEnd();
			tField.Name = "networkId";
			tField.Type = TType.I32;
			tField.ID = 4;
			oprot.WriteFieldBegin(tField);
			oprot.WriteI32(this.NetworkId);
			oprot.WriteFieldEnd();
			tField.Name = "gameId";
			tField.Type = TType.I32;
			tField.ID = 5;
			oprot.WriteFieldBegin(tField);
			oprot.WriteI32(this.GameId);
			oprot.WriteFieldEnd();
			tField.Name = "zoneId";
			tField.Type = TType.I32;
			tField.ID = 6;
			oprot.WriteFieldBegin(tField);
			oprot.WriteI32(this.ZoneId);
			oprot.WriteFieldEnd();
			tField.Name = "attempt_id";
			tField.Type = TType.String;
			tField.ID = 7;
			oprot.WriteFieldBegin(tField);
			// Attempt_id is passed to WriteString as it stands. For an object created with the
			// parameterless constructor and never assigned, that value is null.
			oprot.WriteString(this.Attempt_id);
			oprot.WriteFieldEnd();
			tField.Name = "timestamp";
			tField.Type = TType.I32;
			tField.ID = 8;
			oprot.WriteFieldBegin(tField);
			oprot.WriteI32(this.Timestamp);
			oprot.WriteFieldEnd();
			tField.Name = "attempt_state_id";
			tField.Type = TType.I32;
			tField.ID = 9;
			oprot.WriteFieldBegin(tField);
			oprot.WriteI32(this.Attempt_state_id);
			oprot.WriteFieldEnd();
			tField.Name = "finish_type";
			tField.Type = TType.I32;
			tField.ID = 10;
			oprot.WriteFieldBegin(tField);
			// The enum is written as its underlying integer. This mirrors the cast in Read, so the
			// integer code on the wire is what both sides must agree on.
			oprot.WriteI32((int)this.Finish_type);
			oprot.WriteFieldEnd();
			tField.Name = "final_score";
			tField.Type = TType.I32;
			tField.ID = 11;
			oprot.WriteFieldBegin(tField);
			oprot.WriteI32(this.Final_score);
			oprot.WriteFieldEnd();
			tField.Name = "stars";
			tField.Type = TType.I32;
			tField.ID = 12;
			oprot.WriteFieldBegin(tField);
			oprot.WriteI32(this.Stars);
			oprot.WriteFieldEnd();
			tField.Name = "moves";
			tField.Type = TType.I32;
			tField.ID = 13;
			oprot.WriteFieldBegin(tField);
			oprot.WriteI32(this.Moves);
			oprot.WriteFieldEnd();
			tField.Name = "invalid_moves";
			tField.Type = TType.I32;
			tField.ID = 14;
			oprot.WriteFieldBegin(tField);
			oprot.WriteI32(this.Invalid_moves);
			oprot.WriteFieldEnd();
			tField.Name = "booster_moves";
			tField.Type = TType.I32;
			tField.ID = 15;
			oprot.WriteFieldBegin(tField);
			oprot.WriteI32(this.Booster_moves);
			oprot.WriteFieldEnd();
			tField.Name = "destroyed_blockers";
			tField.Type = TType.I32;
			tField.ID = 16;
			oprot.WriteFieldBegin(tField);
			oprot.WriteI32(this.Destroyed_blockers);
			oprot.WriteFieldEnd();
			tField.Name = "shuffles";
			tField.Type = TType.I32;
			tField.ID = 17;
			oprot.WriteFieldBegin(tField);
			oprot.WriteI32(this.Shuffles);
			oprot.WriteFieldEnd();
			tField.Name = "sub_goal_set";
			tField.Type = TType.I32;
			tField.ID = 18;
			oprot.WriteFieldBegin(tField);
			oprot.WriteI32(this.Sub_goal_set);
			oprot.WriteFieldEnd();
			tField.Name = "objective_1";
			tField.Type = TType.I32;
			tField.ID = 19;
			oprot.WriteFieldBegin(tField);
			oprot.WriteI32(this.Objective_1);
			oprot.WriteFieldEnd();
			tField.Name = "objective_2";
			tField.Type = TType.I32;
			tField.ID = 20;
			oprot.WriteFieldBegin(tField);
			oprot.WriteI32(this.Objective_2);
			oprot.WriteFieldEnd();
			tField.Name = "objective_3";
			tField.Type = TType.I32;
			tField.ID = 21;
			oprot.WriteFieldBegin(tField);
			oprot.WriteI32(this.Objective_3);
			oprot.WriteFieldEnd();
			tField.Name = "objective_4";
			tField.Type = TType.I32;
			tField.ID = 22;
			oprot.WriteFieldBegin(tField);
			oprot.WriteI32(this.Objective_4);
			oprot.WriteFieldEnd();
			tField.Name = "creature_uses";
			tField.Type = TType.I32;
			tField.ID = 23;
			oprot.WriteFieldBegin(tField);
			oprot.WriteI32(this.Creature_uses);
			oprot.WriteFieldEnd();
			tField.Name = "creature_clicks";
			tField.Type = TType.I32;
			tField.ID = 24;
			oprot.WriteFieldBegin(tField);
			oprot.WriteI32(this.Creature_clicks);
			oprot.WriteFieldEnd();
			tField.Name = "creature_charges";
			tField.Type = TType.I32;
			tField.ID = 25;
			oprot.WriteFieldBegin(tField);
			oprot.WriteI32(this.Creature_charges);
			oprot.WriteFieldEnd();
			tField.Name = "hints";
			tField.Type = TType.I32;
			tField.ID = 26;
			oprot.WriteFieldBegin(tField);
			oprot.WriteI32(this.Hints);
			oprot.WriteFieldEnd();
			tField.Name = "hint_moves";
			tField.Type = TType.I32;
			tField.ID = 27;
			oprot.WriteFieldBegin(tField);
			oprot.WriteI32(this.Hint_moves);
			oprot.WriteFieldEnd();
			tField.Name = "active_playtime";
			tField.Type = TType.I32;
			tField.ID = 28;
			oprot.WriteFieldBegin(tField);
			oprot.WriteI32(this.Active_playtime);
			oprot.WriteFieldEnd();
			tField.Name = "total_playtime";
			tField.Type = TType.I32;
			tField.ID = 29;
			oprot.WriteFieldBegin(tField);
			oprot.WriteI32(this.Total_playtime);
			oprot.WriteFieldEnd();
			tField.Name = "lives";
			tField.Type = TType.I32;
			tField.ID = 30;
			oprot.WriteFieldBegin(tField);
			oprot.WriteI32(this.Lives);
			oprot.WriteFieldEnd();
			tField.Name = "time_to_live";
			tField.Type = TType.I32;
			tField.ID = 31;
			oprot.WriteFieldBegin(tField);
			oprot.WriteI32(this.Time_to_live);
			oprot.WriteFieldEnd();
			tField.Name = "is_online";
			tField.Type = TType.I32;
			tField.ID = 32;
			oprot.WriteFieldBegin(tField);
			oprot.WriteI32(this.Is_online);
			oprot.WriteFieldEnd();
			// Optional fields are inserted at their own ID positions between the required ones, so
			// the written order stays ascending. Read does not depend on order, but keeping IDs
			// ascending makes the output predictable.
			if (this.__isset.platformId)
			{
				tField.Name = "platformId";
				tField.Type = TType.I32;
				tField.ID = 33;
				oprot.WriteFieldBegin(tField);
				oprot.WriteI32(this.PlatformId);
				oprot.WriteFieldEnd();
			}
			if (this.__isset.objective_layers)
			{
				tField.Name = "objective_layers";
				tField.Type = TType.I32;
				tField.ID = 34;
				oprot.WriteFieldBegin(tField);
				oprot.WriteI32(this.Objective_layers);
				oprot.WriteFieldEnd();
			}
			if (this.__isset.objective_tiles)
			{
				tField.Name = "objective_tiles";
				tField.Type = TType.I32;
				tField.ID = 35;
				oprot.WriteFieldBegin(tField);
				oprot.WriteI32(this.Objective_tiles);
				oprot.WriteFieldEnd();
			}
			if (this.__isset.objective_blockers)
			{
				tField.Name = "objective_blockers";
				tField.Type = TType.I32;
				tField.ID = 36;
				oprot.WriteFieldBegin(tField);
				oprot.WriteI32(this.Objective_blockers);
				oprot.WriteFieldEnd();
			}
			// Required fields resume here with IDs 37 to 39, written without any presence check.
			tField.Name = "game_level";
			tField.Type = TType.I32;
			tField.ID = 37;
			oprot.WriteFieldBegin(tField);
			oprot.WriteI32(this.Game_level);
			oprot.WriteFieldEnd();
			tField.Name = "board_id";
			tField.Type = TType.I32;
			tField.ID = 38;
			oprot.WriteFieldBegin(tField);
			oprot.WriteI32(this.Board_id);
			oprot.WriteFieldEnd();
			tField.Name = "board_version";
			tField.Type = TType.I32;
			tField.ID = 39;
			oprot.WriteFieldBegin(tField);
			oprot.WriteI32(this.Board_version);
			oprot.WriteFieldEnd();
			// ID 40 is optional and falls between the required IDs 39 and 41. It is written only
			// if Has_prelevel_booster was assigned at some point, directly or by Read.
			if (this.__isset.has_prelevel_booster)
			{
				tField.Name = "has_prelevel_booster";
				tField.Type = TType.I32;
				tField.ID = 40;
				oprot.WriteFieldBegin(tField);
				oprot.WriteI32(this.Has_prelevel_booster);
				oprot.WriteFieldEnd();
			}
			// Field 41 is the last required field and the highest ID written.
			tField.Name = "creature_id";
			tField.Type = TType.I32;
			tField.ID = 41;
			oprot.WriteFieldBegin(tField);
			oprot.WriteI32(this.Creature_id);
			oprot.WriteFieldEnd();
			// The stop marker ends the field list. Read's loop breaks on it, so leaving it out
			// would make a reader run past the end of this struct.
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}

		/// <summary>
		/// Builds a one-line description of the object by string concatenation, following the same
		/// field order and optional-field rules as Write. Integers and the enum are rendered
		/// through their default string conversions, so Finish_type appears as its member name when
		/// the value matches a declared member, and as a number otherwise.
		/// </summary>
		public override string ToString()
		{
			string str = "BoardStateFinish(";
			str += ", EventId: ";
			str += this.EventId;
			str += ", PlayerId: ";
			str += this.PlayerId;
			str += ", InstanceId: ";
			str += this.InstanceId;
			str += ", NetworkId: ";
			str += this.NetworkId;
			str += ", GameId: ";
			str += this.GameId;
			str += ", ZoneId: ";
			str += this.ZoneId;
			str += ", Attempt_id: ";
			str += this.Attempt_id;
			str += ", Timestamp: ";
			str += this.Timestamp;
			str += ", Attempt_state_id: ";
			str += this.Attempt_state_id;
			str += ", Finish_type: ";
			// Appending the enum uses its ToString. A value cast in by Read that matches no member
			// shows as its raw integer.
			str += this.Finish_type;
			str += ", Final_score: ";
			str += this.Final_score;
			str += ", Stars: ";
			str += this.Stars;
			str += ", Moves: ";
			str += this.Moves;
			str += ", Invalid_moves: ";
			str += this.Invalid_moves;
			str += ", Booster_moves: ";
			str += this.Booster_moves;
			str += ", Destroyed_blockers: ";
			str += this.Destroyed_blockers;
			str += ", Shuffles: ";
			str += this.Shuffles;
			str += ", Sub_goal_set: ";
			str += this.Sub_goal_set;
			str += ", Objective_1: ";
			str += this.Objective_1;
			str += ", Objective_2: ";
			str += this.Objective_2;
			str += ", Objective_3: ";
			str += this.Objective_3;
			str += ", Objective_4: ";
			str += this.Objective_4;
			str += ", Creature_uses: ";
			str += this.Creature_uses;
			str += ", Creature_clicks: ";
			str += this.Creature_clicks;
			str += ", Creature_charges: ";
			str += this.Creature_charges;
			str += ", Hints: ";
			str += this.Hints;
			str += ", Hint_moves: ";
			str += this.Hint_moves;
			str += ", Active_playtime: ";
			str += this.Active_playtime;
			str += ", Total_playtime: ";
			str += this.Total_playtime;
			str += ", Lives: ";
			str += this.Lives;
			str += ", Time_to_live: ";
			str += this.Time_to_live;
			str += ", Is_online: ";
			str += this.Is_online;
			// Optional fields appear only when flagged. An object with none of them set produces
			// text that goes straight from Is_online to Game_level, and then from Board_version to
			// Creature_id.
			if (this.__isset.platformId)
			{
				str += ", PlatformId: ";
				str += this.PlatformId;
			}
			if (this.__isset.objective_layers)
			{
				str += ", Objective_layers: ";
				str += this.Objective_layers;
			}
			if (this.__isset.objective_tiles)
			{
				str += ", Objective_tiles: ";
				str += this.Objective_tiles;
			}
			if (this.__isset.objective_blockers)
			{
				str += ", Objective_blockers: ";
				str += this.Objective_blockers;
			}
			str += ", Game_level: ";
			str += this.Game_level;
			str += ", Board_id: ";
			str += this.Board_id;
			str += ", Board_version: ";
			str += this.Board_version;
			if (this.__isset.has_prelevel_booster)
			{
				str += ", Has_prelevel_booster: ";
				str += this.Has_prelevel_booster;
			}
			str += ", Creature_id: ";
			str += this.Creature_id;
			return str + ")";
		}

		/// <summary>
		/// Holds one boolean per optional field. It is a value type, so copying the __isset field
		/// copies the flags rather than sharing them, and a copy changed elsewhere does not affect
		/// this object.
		/// </summary>
		[Serializable]
		public struct Isset
		{
			/// <summary>
			/// Each flag is raised by its property setter or by writing to the field directly. It
			/// is read by Write and ToString to decide whether that optional field is included.
			/// </summary>
			public bool platformId;

			public bool objective_layers;

			public bool objective_tiles;

			public bool objective_blockers;

			public bool has_prelevel_booster;
		}
	}
}
