/*
 * Holds one record of end-of-level board statistics and converts it to and from an Apache Thrift
 * protocol stream. The record has 31 required values (field IDs 1 to 31) and 4 optional ones (IDs
 * 32 to 35). Read takes fields in any order, skips unknown or mistyped ones, and throws
 * INVALID_DATA at the end if any required field never arrived. Write always emits the required
 * fields in ID order, but emits an optional field only when its flag in __isset is raised. Only
 * the optional properties' setters raise those flags, and ToString applies the same rule as Write,
 * so it shows what Write would send.
 */
namespace Elroria.Puzzler1.Tracking {
    [System.Serializable]
    public class BoardStateEndOfLevelSales : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase {
        /// <summary>
        /// Backing stores for the four optional values. Each one pairs with a flag in __isset, and
        /// only the property setters raise that flag. Assigning one of these fields directly stores
        /// the value without raising the flag, so Write and ToString would leave it out.
        /// </summary>
        private int _platformId;
        private int _objective_layers;
        private int _objective_tiles;
        private int _objective_blockers;
        /// <summary>
        /// Presence flags for the optional fields 32 to 35. As a struct field, all four start
        /// false. Nothing shown ever sets one back to false, so once an optional property has been
        /// assigned, even with 0, its field is written. The field is public, so a caller can clear
        /// a flag by hand to drop that optional field from Write and ToString output.
        /// </summary>
        public BoardStateEndOfLevelSales.Isset __isset;
        /// <summary>
        /// Presets EventId to 120 and Attempt_state_id to 9. Every other required value keeps its
        /// default: 0 for the ints and null for Attempt_id. Because all optional flags start false,
        /// a fresh instance written at once sends only fields 1 to 31.
        /// </summary>
        public BoardStateEndOfLevelSales() {
            EventId = 120;
            Attempt_state_id = 9;
        }
        /// <summary>
        /// Chains to this() first, so the presets 120 and 9 are applied and then overwritten by
        /// eventId and attempt_state_id. It assigns only the 31 required values. Optional values
        /// must be set afterwards through their properties so their flags are raised. For example,
        /// new BoardStateEndOfLevelSales(...) followed by PlatformId = 3 makes Write add field 32.
        /// </summary>
        public BoardStateEndOfLevelSales(int eventId, int playerId, int instanceId, int networkId, int gameId, int zoneId, string attempt_id, int timestamp, int attempt_state_id, int game_level, int final_score, int moves, int invalid_moves, int booster_moves, int destroyed_blockers, int shuffles, int sub_goal_set, int objective_1, int objective_2, int objective_3, int objective_4, int creature_uses, int creature_clicks, int creature_charges, int hints, int hint_moves, int active_playtime, int total_playtime, int lives, int time_to_live, int is_online) : this() {
            EventId = eventId;
            PlayerId = playerId;
            InstanceId = instanceId;
            NetworkId = networkId;
            GameId = gameId;
            ZoneId = zoneId;
            Attempt_id = attempt_id;
            Timestamp = timestamp;
            Attempt_state_id = attempt_state_id;
            Game_level = game_level;
            Final_score = final_score;
            Moves = moves;
            Invalid_moves = invalid_moves;
            Booster_moves = booster_moves;
            Destroyed_blockers = destroyed_blockers;
            Shuffles = shuffles;
            Sub_goal_set = sub_goal_set;
            Objective_1 = objective_1;
            Objective_2 = objective_2;
            Objective_3 = objective_3;
            Objective_4 = objective_4;
            Creature_uses = creature_uses;
            Creature_clicks = creature_clicks;
            Creature_charges = creature_charges;
            Hints = hints;
            Hint_moves = hint_moves;
            Active_playtime = active_playtime;
            Total_playtime = total_playtime;
            Lives = lives;
            Time_to_live = time_to_live;
            Is_online = is_online;
        }
        /// <summary>
        /// The required values are plain auto-properties with no presence flag. Read tracks their
        /// presence in local variables instead. Write sends them whether or not a caller ever
        /// assigned them, so an unassigned one goes out as 0.
        /// </summary>
        public int EventId {
            get;
            set;
        }
        public int PlayerId {
            get;
            set;
        }
        public int InstanceId {
            get;
            set;
        }
        public int NetworkId {
            get;
            set;
        }
        public int GameId {
            get;
            set;
        }
        public int ZoneId {
            get;
            set;
        }
        /// <summary>
        /// The only string among the fields, written with field ID 7 as TType.String. It stays null
        /// after the parameterless constructor until it is assigned, whether by the full
        /// constructor, by a caller, or by Read when field 7 arrives with String type.
        /// </summary>
        public string Attempt_id {
            get;
            set;
        }
        /// <summary>
        /// An int, sent as a 32-bit I32 like every other numeric field here. No range or unit is
        /// enforced by this class.
        /// </summary>
        public int Timestamp {
            get;
            set;
        }
        /// <summary>
        /// Its default of 9 comes from the parameterless constructor. A Read that lacks field 9
        /// throws rather than silently keeping that preset.
        /// </summary>
        public int Attempt_state_id {
            get;
            set;
        }
        public int Game_level {
            get;
            set;
        }
        public int Final_score {
            get;
            set;
        }
        public int Moves {
            get;
            set;
        }
        public int Invalid_moves {
            get;
            set;
        }
        public int Booster_moves {
            get;
            set;
        }
        public int Destroyed_blockers {
            get;
            set;
        }
        public int Shuffles {
            get;
            set;
        }
        public int Sub_goal_set {
            get;
            set;
        }
        /// <summary>
        /// Four required values with IDs 18 to 21. They are separate from the optional
        /// Objective_layers, Objective_tiles and Objective_blockers (IDs 33 to 35), which follow
        /// the flag rules instead.
        /// </summary>
        public int Objective_1 {
            get;
            set;
        }
        public int Objective_2 {
            get;
            set;
        }
        public int Objective_3 {
            get;
            set;
        }
        public int Objective_4 {
            get;
            set;
        }
        public int Creature_uses {
            get;
            set;
        }
        public int Creature_clicks {
            get;
            set;
        }
        public int Creature_charges {
            get;
            set;
        }
        public int Hints {
            get;
            set;
        }
        public int Hint_moves {
            get;
            set;
        }
        public int Active_playtime {
            get;
            set;
        }
        public int Total_playtime {
            get;
            set;
        }
        public int Lives {
            get;
            set;
        }
        public int Time_to_live {
            get;
            set;
        }
        /// <summary>
        /// Kept as an int rather than a bool and written as I32. Any int value is accepted in both
        /// directions; nothing here limits it to 0 or 1.
        /// </summary>
        public int Is_online {
            get;
            set;
        }
        /// <summary>
        /// The setter raises the flag before storing the value, so any assignment counts as
        /// present. For example, PlatformId = 0 still makes Write emit field 32 with value 0. The
        /// getter returns the stored value regardless of the flag, so reading it on a fresh
        /// instance gives 0 even though the field would not be written.
        /// </summary>
        public int PlatformId {
            get {
                return this._platformId;
            }
            set {
                this.__isset.platformId = true;
                this._platformId = value;
            }
        }
        /// <summary>
        /// Same pattern as PlatformId. Assigning sets __isset.objective_layers, and that flag
        /// decides whether field 33 is written.
        /// </summary>
        public int Objective_layers {
            get {
                return this._objective_layers;
            }
            set {
                this.__isset.objective_layers = true;
                this._objective_layers = value;
            }
        }
        /// <summary>
        /// Same pattern. Assigning sets __isset.objective_tiles, which gates field 34 in Write and
        /// in ToString.
        /// </summary>
        public int Objective_tiles {
            get {
                return this._objective_tiles;
            }
            set {
                this.__isset.objective_tiles = true;
                this._objective_tiles = value;
            }
        }
        /// <summary>
        /// Same pattern. Assigning sets __isset.objective_blockers, which gates field 35 in Write
        /// and in ToString.
        /// </summary>
        public int Objective_blockers {
            get {
                return this._objective_blockers;
            }
            set {
                this.__isset.objective_blockers = true;
                this._objective_blockers = value;
            }
        }
        /// <summary>
        /// Fills this instance from one struct on iprot. It overwrites only the properties whose
        /// fields arrive with the expected type and leaves the rest as they were. Optional fields
        /// that arrive go through their setters and raise flags. Optional fields that are absent
        /// leave the earlier values and flags in place, so reading into a reused instance can carry
        /// old optional values forward into the next Write.
        /// </summary>
        public void Read(Thrift.Protocol.TProtocol iprot) {
            // One local flag per required field, set only when that field is read with the correct
            // type. These flags are not stored on the instance, so after Read returns there is no
            // record of which required fields came from the stream.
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
            bool isset_final_score = false;
            bool isset_moves = false;
            bool isset_invalid_moves = false;
            bool isset_booster_moves = false;
            bool isset_destroyed_blockers = false;
            bool isset_shuffles = false;
            bool isset_sub_goal_set = false;
            bool isset_objective_1 = false;
            bool isset_objective_2 = false;
            bool isset_objective_3 = false;
            bool isset_objective_4 = false;
            bool isset_creature_uses = false;
            bool isset_creature_clicks = false;
            bool isset_creature_charges = false;
            bool isset_hints = false;
            bool isset_hint_moves = false;
            bool isset_active_playtime = false;
            bool isset_total_playtime = false;
            bool isset_lives = false;
            bool isset_time_to_live = false;
            bool isset_is_online = false;
            iprot.ReadStructBegin();
            // Reads field headers until the Stop marker. Fields may appear in any order, and a
            // repeated ID simply overwrites the earlier value.
            while (true) {
                Thrift.Protocol.TField field = iprot.ReadFieldBegin();
                // A Stop header ends the struct. Its ID is not examined, and it has no matching
                // ReadFieldEnd.
                if (field.Type == Thrift.Protocol.TType.Stop) {
                    break;
                }
                // Dispatches on the numeric field ID; the name is not used. A known ID is accepted
                // only when its wire type also matches. Otherwise the value is skipped, the
                // property is left unchanged and the local flag stays false. For a required field
                // this ends in an exception after the loop. For example, field 12 arriving as I64
                // is skipped, isset_moves stays false, and Read throws INVALID_DATA.
                switch (field.ID) {
                    case 1:
                        // Field 1 must be I32. Only then is EventId replaced, which overrides the
                        // constructor's preset of 120.
                        if (field.Type == Thrift.Protocol.TType.I32) {
                            EventId = iprot.ReadI32();
                            isset_eventId = true;
                        } else {
                            // Skip consumes the mismatched value so the next ReadFieldBegin starts
                            // at the following header instead of in the middle of this value.
                            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 2:
                        if (field.Type == Thrift.Protocol.TType.I32) {
                            PlayerId = iprot.ReadI32();
                            isset_playerId = true;
                        } else {
                            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 3:
                        if (field.Type == Thrift.Protocol.TType.I32) {
                            InstanceId = iprot.ReadI32();
                            isset_instanceId = true;
                        } else {
                            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 4:
                        if (field.Type == Thrift.Protocol.TType.I32) {
                            NetworkId = iprot.ReadI32();
                            isset_networkId = true;
                        } else {
                            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 5:
                        if (field.Type == Thrift.Protocol.TType.I32) {
                            GameId = iprot.ReadI32();
                            isset_gameId = true;
                        } else {
                            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 6:
                        if (field.Type == Thrift.Protocol.TType.I32) {
                            ZoneId = iprot.ReadI32();
                            isset_zoneId = true;
                        } else {
                            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 7:
                        // Field 7 is the one case that expects TType.String rather than I32, and
                        // it reads with ReadString.
                        if (field.Type == Thrift.Protocol.TType.String) {
                            Attempt_id = iprot.ReadString();
                            isset_attempt_id = true;
                        } else {
                            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 8:
                        if (field.Type == Thrift.Protocol.TType.I32) {
                            Timestamp = iprot.ReadI32();
                            isset_timestamp = true;
                        } else {
                            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 9:
                        if (field.Type == Thrift.Protocol.TType.I32) {
                            Attempt_state_id = iprot.ReadI32();
                            isset_attempt_state_id = true;
                        } else {
                            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 10:
                        if (field.Type == Thrift.Protocol.TType.I32) {
                            Game_level = iprot.ReadI32();
                            isset_game_level = true;
                        } else {
                            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 11:
                        if (field.Type == Thrift.Protocol.TType.I32) {
                            Final_score = iprot.ReadI32();
                            isset_final_score = true;
                        } else {
                            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 12:
                        if (field.Type == Thrift.Protocol.TType.I32) {
                            Moves = iprot.ReadI32();
                            isset_moves = true;
                        } else {
                            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 13:
                        if (field.Type == Thrift.Protocol.TType.I32) {
                            Invalid_moves = iprot.ReadI32();
                            isset_invalid_moves = true;
                        } else {
                            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 14:
                        if (field.Type == Thrift.Protocol.TType.I32) {
                            Booster_moves = iprot.ReadI32();
                            isset_booster_moves = true;
                        } else {
                            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 15:
                        if (field.Type == Thrift.Protocol.TType.I32) {
                            Destroyed_blockers = iprot.ReadI32();
                            isset_destroyed_blockers = true;
                        } else {
                            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 16:
                        if (field.Type == Thrift.Protocol.TType.I32) {
                            Shuffles = iprot.ReadI32();
                            isset_shuffles = true;
                        } else {
                            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 17:
                        if (field.Type == Thrift.Protocol.TType.I32) {
                            Sub_goal_set = iprot.ReadI32();
                            isset_sub_goal_set = true;
                        } else {
                            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 18:
                        if (field.Type == Thrift.Protocol.TType.I32) {
                            Objective_1 = iprot.ReadI32();
                            isset_objective_1 = true;
                        } else {
                            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 19:
                        if (field.Type == Thrift.Protocol.TType.I32) {
                            Objective_2 = iprot.ReadI32();
                            isset_objective_2 = true;
                        } else {
                            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 20:
                        if (field.Type == Thrift.Protocol.TType.I32) {
                            Objective_3 = iprot.ReadI32();
                            isset_objective_3 = true;
                        } else {
                            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 21:
                        if (field.Type == Thrift.Protocol.TType.I32) {
                            Objective_4 = iprot.ReadI32();
                            isset_objective_4 = true;
                        } else {
                            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 22:
                        if (field.Type == Thrift.Protocol.TType.I32) {
                            Creature_uses = iprot.ReadI32();
                            isset_creature_uses = true;
                        } else {
                            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 23:
                        if (field.Type == Thrift.Protocol.TType.I32) {
                            Creature_clicks = iprot.ReadI32();
                            isset_creature_clicks = true;
                        } else {
                            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 24:
                        if (field.Type == Thrift.Protocol.TType.I32) {
                            Creature_charges = iprot.ReadI32();
                            isset_creature_charges = true;
                        } else {
                            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 25:
                        if (field.Type == Thrift.Protocol.TType.I32) {
                            Hints = iprot.ReadI32();
                            isset_hints = true;
                        } else {
                            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 26:
                        if (field.Type == Thrift.Protocol.TType.I32) {
                            Hint_moves = iprot.ReadI32();
                            isset_hint_moves = true;
                        } else {
                            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 27:
                        if (field.Type == Thrift.Protocol.TType.I32) {
                            Active_playtime = iprot.ReadI32();
                            isset_active_playtime = true;
                        } else {
                            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 28:
                        if (field.Type == Thrift.Protocol.TType.I32) {
                            Total_playtime = iprot.ReadI32();
                            isset_total_playtime = true;
                        } else {
                            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 29:
                        if (field.Type == Thrift.Protocol.TType.I32) {
                            Lives = iprot.ReadI32();
                            isset_lives = true;
                        } else {
                            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 30:
                        if (field.Type == Thrift.Protocol.TType.I32) {
                            Time_to_live = iprot.ReadI32();
                            isset_time_to_live = true;
                        } else {
                            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 31:
                        if (field.Type == Thrift.Protocol.TType.I32) {
                            Is_online = iprot.ReadI32();
                            isset_is_online = true;
                        } else {
                            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    // The optional fields 32 to 35 have no local flag and no check after the loop.
                    // Their presence is recorded by the property setter in __isset instead, so a
                    // PlatformId that was read will also be written back out by Write.
                    case 32:
                        if (field.Type == Thrift.Protocol.TType.I32) {
                            PlatformId = iprot.ReadI32();
                        } else {
                            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 33:
                        if (field.Type == Thrift.Protocol.TType.I32) {
                            Objective_layers = iprot.ReadI32();
                        } else {
                            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 34:
                        if (field.Type == Thrift.Protocol.TType.I32) {
                            Objective_tiles = iprot.ReadI32();
                        } else {
                            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 35:
                        if (field.Type == Thrift.Protocol.TType.I32) {
                            Objective_blockers = iprot.ReadI32();
                        } else {
                            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    // Unknown IDs, such as 36 or above, are skipped rather than rejected. A stream
                    // carrying extra fields can still be read as long as all required fields are
                    // present.
                    default:
                        Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                        break;
                }
                // Runs after every handled or skipped field, which keeps the protocol's field
                // begin and end calls paired.
                iprot.ReadFieldEnd();
            }
            // The whole struct is consumed before any presence check runs. When an exception
            // follows, the stream is already positioned after this struct, and the properties read
            // so far remain assigned on the instance.
            iprot.ReadStructEnd();
            // The checks run in ID order, so the first missing required field decides the throw.
            // Every check throws the same INVALID_DATA code with no field name, so the exception
            // does not say which field was absent.
            if (!isset_eventId) {
                throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA);
            }
            if (!isset_playerId) {
                throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA);
            }
            if (!isset_instanceId) {
                throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA);
            }
            if (!isset_networkId) {
                throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA);
            }
            if (!isset_gameId) {
                throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA);
            }
            if (!isset_zoneId) {
                throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA);
            }
            if (!isset_attempt_id) {
                throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA);
            }
            if (!isset_timestamp) {
                throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA);
            }
            if (!isset_attempt_state_id) {
                throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA);
            }
            if (!isset_game_level) {
                throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA);
            }
            if (!isset_final_score) {
                throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA);
            }
            if (!isset_moves) {
                throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA);
            }
            if (!isset_invalid_moves) {
                throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA);
            }
            if (!isset_booster_moves) {
                throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA);
            }
            if (!isset_destroyed_blockers) {
                throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA);
            }
            if (!isset_shuffles) {
                throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA);
            }
            if (!isset_sub_goal_set) {
                throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA);
            }
            if (!isset_objective_1) {
                throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA);
            }
            if (!isset_objective_2) {
                throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA);
            }
            if (!isset_objective_3) {
                throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA);
            }
            if (!isset_objective_4) {
                throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA);
            }
            if (!isset_creature_uses) {
                throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA);
            }
            if (!isset_creature_clicks) {
                throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA);
            }
            if (!isset_creature_charges) {
                throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA);
            }
            if (!isset_hints) {
                throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA);
            }
            if (!isset_hint_moves) {
                throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA);
            }
            if (!isset_active_playtime) {
                throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA);
            }
            if (!isset_total_playtime) {
                throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA);
            }
            if (!isset_lives) {
                throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA);
            }
            if (!isset_time_to_live) {
                throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA);
            }
            if (!isset_is_online) {
                throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA);
            }
        }
        /// <summary>
        /// Writes one struct named BoardStateEndOfLevelSales. Required fields 1 to 31 are always
        /// written, in ID order, with their current values. Optional fields 32 to 35 follow only
        /// when their __isset flags are raised. The closing WriteFieldStop produces the Stop header
        /// that Read's loop waits for, so the output of Write can be fed back into Read.
        /// </summary>
        public void Write(Thrift.Protocol.TProtocol oprot) {
            Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("BoardStateEndOfLevelSales");
            oprot.WriteStructBegin(struc);
            // One TField is reused for every field. Each block sets Name, Type and ID before
            // WriteFieldBegin, so no value from the previous field is carried into the next
            // header.
            Thrift.Protocol.TField field = new Thrift.Protocol.TField();
            field.Name = "eventId";
            field.Type = Thrift.Protocol.TType.I32;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(EventId);
            oprot.WriteFieldEnd();
            field.Name = "playerId";
            field.Type = Thrift.Protocol.TType.I32;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(PlayerId);
            oprot.WriteFieldEnd();
            field.Name = "instanceId";
            field.Type = Thrift.Protocol.TType.I32;
            field.ID = 3;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(InstanceId);
            oprot.WriteFieldEnd();
            field.Name = "networkId";
            field.Type = Thrift.Protocol.TType.I32;
            field.ID = 4;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(NetworkId);
            oprot.WriteFieldEnd();
            field.Name = "gameId";
            field.Type = Thrift.Protocol.TType.I32;
            field.ID = 5;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(GameId);
            oprot.WriteFieldEnd();
            field.Name = "zoneId";
            field.Type = Thrift.Protocol.TType.I32;
            field.ID = 6;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(ZoneId);
            oprot.WriteFieldEnd();
            // The only field written as TType.String. Its Type must be switched to String here and
            // back to I32 for field 8, because the same TField object is shared.
            field.Name = "attempt_id";
            field.Type = Thrift.Protocol.TType.String;
            field.ID = 7;
            oprot.WriteFieldBegin(field);
            oprot.WriteString(Attempt_id);
            oprot.WriteFieldEnd();
            field.Name = "timestamp";
            field.Type = Thrift.Protocol.TType.I32;
            field.ID = 8;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(Timestamp);
            oprot.WriteFieldEnd();
            field.Name = "attempt_state_id";
            field.Type = Thrift.Protocol.TType.I32;
            field.ID = 9;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(Attempt_state_id);
            oprot.WriteFieldEnd();
            field.Name = "game_level";
            field.Type = Thrift.Protocol.TType.I32;
            field.ID = 10;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(Game_level);
            oprot.WriteFieldEnd();
            field.Name = "final_score";
            field.Type = Thrift.Protocol.TType.I32;
            field.ID = 11;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(Final_score);
            oprot.WriteFieldEnd();
            field.Name = "moves";
            field.Type = Thrift.Protocol.TType.I32;
            field.ID = 12;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(Moves);
            oprot.WriteFieldEnd();
            field.Name = "invalid_moves";
            field.Type = Thrift.Protocol.TType.I32;
            field.ID = 13;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(Invalid_moves);
            oprot.WriteFieldEnd();
            field.Name = "booster_moves";
            field.Type = Thrift.Protocol.TType.I32;
            field.ID = 14;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(Booster_moves);
            oprot.WriteFieldEnd();
            field.Name = "destroyed_blockers";
            field.Type = Thrift.Protocol.TType.I32;
            field.ID = 15;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(Destroyed_blockers);
            oprot.WriteFieldEnd();
            field.Name = "shuffles";
            field.Type = Thrift.Protocol.TType.I32;
            field.ID = 16;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(Shuffles);
            oprot.WriteFieldEnd();
            field.Name = "sub_goal_set";
            field.Type = Thrift.Protocol.TType.I32;
            field.ID = 17;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(Sub_goal_set);
            oprot.WriteFieldEnd();
            field.Name = "objective_1";
            field.Type = Thrift.Protocol.TType.I32;
            field.ID = 18;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(Objective_1);
            oprot.WriteFieldEnd();
            field.Name = "objective_2";
            field.Type = Thrift.Protocol.TType.I32;
            field.ID = 19;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(Objective_2);
            oprot.WriteFieldEnd();
            field.Name = "objective_3";
            field.Type = Thrift.Protocol.TType.I32;
            field.ID = 20;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(Objective_3);
            oprot.WriteFieldEnd();
            field.Name = "objective_4";
            field.Type = Thrift.Protocol.TType.I32;
            field.ID = 21;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(Objective_4);
            oprot.WriteFieldEnd();
            field.Name = "creature_uses";
            field.Type = Thrift.Protocol.TType.I32;
            field.ID = 22;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(Creature_uses);
            oprot.WriteFieldEnd();
            field.Name = "creature_clicks";
            field.Type = Thrift.Protocol.TType.I32;
            field.ID = 23;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(Creature_clicks);
            oprot.WriteFieldEnd();
            field.Name = "creature_charges";
            field.Type = Thrift.Protocol.TType.I32;
            field.ID = 24;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(Creature_charges);
            oprot.WriteFieldEnd();
            field.Name = "hints";
            field.Type = Thrift.Protocol.TType.I32;
            field.ID = 25;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(Hints);
            oprot.WriteFieldEnd();
            field.Name = "hint_moves";
            field.Type = Thrift.Protocol.TType.I32;
            field.ID = 26;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(Hint_moves);
            oprot.WriteFieldEnd();
            field.Name = "active_playtime";
            field.Type = Thrift.Protocol.TType.I32;
            field.ID = 27;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(Active_playtime);
            oprot.WriteFieldEnd();
            field.Name = "total_playtime";
            field.Type = Thrift.Protocol.TType.I32;
            field.ID = 28;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(Total_playtime);
            oprot.WriteFieldEnd();
            field.Name = "lives";
            field.Type = Thrift.Protocol.TType.I32;
            field.ID = 29;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(Lives);
            oprot.WriteFieldEnd();
            field.Name = "time_to_live";
            field.Type = Thrift.Protocol.TType.I32;
            field.ID = 30;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(Time_to_live);
            oprot.WriteFieldEnd();
            field.Name = "is_online";
            field.Type = Thrift.Protocol.TType.I32;
            field.ID = 31;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(Is_online);
            oprot.WriteFieldEnd();
            // The flag, not the value, decides whether field 32 is written. If _platformId held 7
            // but the flag were false, nothing would be written. If the flag is true, even 0 is
            // written.
            if (__isset.platformId) {
                field.Name = "platformId";
                field.Type = Thrift.Protocol.TType.I32;
                field.ID = 32;
                oprot.WriteFieldBegin(field);
                oprot.WriteI32(PlatformId);
                oprot.WriteFieldEnd();
            }
            // Gates field 33 on __isset.objective_layers, which is raised by the setter, including
            // when Read assigns the value.
            if (__isset.objective_layers) {
                field.Name = "objective_layers";
                field.Type = Thrift.Protocol.TType.I32;
                field.ID = 33;
                oprot.WriteFieldBegin(field);
                oprot.WriteI32(Objective_layers);
                oprot.WriteFieldEnd();
            }
            if (__isset.objective_tiles) {
                field.Name = "objective_tiles";
                field.Type = Thrift.Protocol.TType.I32;
                field.ID = 34;
                oprot.WriteFieldBegin(field);
                oprot.WriteI32(Objective_tiles);
                oprot.WriteFieldEnd();
            }
            if (__isset.objective_blockers) {
                field.Name = "objective_blockers";
                field.Type = Thrift.Protocol.TType.I32;
                field.ID = 35;
                oprot.WriteFieldBegin(field);
                oprot.WriteI32(Objective_blockers);
                oprot.WriteFieldEnd();
            }
            // Marks the end of the fields. Read relies on this Stop header to leave its loop.
            oprot.WriteFieldStop();
            oprot.WriteStructEnd();
        }
        /// <summary>
        /// Builds a one-line text form. It lists all 31 required values in field-ID order, then
        /// appends each optional value only when its __isset flag is raised, matching the fields
        /// Write would emit. Names in the text are the property names, not the wire names such as
        /// "eventId".
        /// </summary>
        public override string ToString() {
            System.Text.StringBuilder __sb = new System.Text.StringBuilder("BoardStateEndOfLevelSales(");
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
            __sb.Append(", Timestamp: ");
            __sb.Append(Timestamp);
            __sb.Append(", Attempt_state_id: ");
            __sb.Append(Attempt_state_id);
            __sb.Append(", Game_level: ");
            __sb.Append(Game_level);
            __sb.Append(", Final_score: ");
            __sb.Append(Final_score);
            __sb.Append(", Moves: ");
            __sb.Append(Moves);
            __sb.Append(", Invalid_moves: ");
            __sb.Append(Invalid_moves);
            __sb.Append(", Booster_moves: ");
            __sb.Append(Booster_moves);
            __sb.Append(", Destroyed_blockers: ");
            __sb.Append(Destroyed_blockers);
            __sb.Append(", Shuffles: ");
            __sb.Append(Shuffles);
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
            __sb.Append(", Creature_uses: ");
            __sb.Append(Creature_uses);
            __sb.Append(", Creature_clicks: ");
            __sb.Append(Creature_clicks);
            __sb.Append(", Creature_charges: ");
            __sb.Append(Creature_charges);
            __sb.Append(", Hints: ");
            __sb.Append(Hints);
            __sb.Append(", Hint_moves: ");
            __sb.Append(Hint_moves);
            __sb.Append(", Active_playtime: ");
            __sb.Append(Active_playtime);
            __sb.Append(", Total_playtime: ");
            __sb.Append(Total_playtime);
            __sb.Append(", Lives: ");
            __sb.Append(Lives);
            __sb.Append(", Time_to_live: ");
            __sb.Append(Time_to_live);
            __sb.Append(", Is_online: ");
            __sb.Append(Is_online);
            // Uses the same flag test as Write, so an optional value that was stored without its
            // flag raised does not appear here either.
            if (__isset.platformId) {
                __sb.Append(", PlatformId: ");
                __sb.Append(PlatformId);
            }
            if (__isset.objective_layers) {
                __sb.Append(", Objective_layers: ");
                __sb.Append(Objective_layers);
            }
            if (__isset.objective_tiles) {
                __sb.Append(", Objective_tiles: ");
                __sb.Append(Objective_tiles);
            }
            if (__isset.objective_blockers) {
                __sb.Append(", Objective_blockers: ");
                __sb.Append(Objective_blockers);
            }
            // Closes the parenthesis opened by the prefix given to the StringBuilder constructor.
            __sb.Append(")");
            return __sb.ToString();
        }
        [System.Serializable]
        public struct Isset {
            /// <summary>
            /// One flag per optional field, in the same order as IDs 32 to 35. The property setters
            /// raise them, and both Write and ToString read them to decide what to include.
            /// </summary>
            public bool platformId;
            public bool objective_layers;
            public bool objective_tiles;
            public bool objective_blockers;
        }
    }
}
