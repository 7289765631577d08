using System;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace Elroria.Tracking.Game
{
#if !SILVERLIGHT && !WINDOWS_PHONE
  [Serializable]
#endif
  public class EventBoardStateCreatureSelect : TAbstractBase, TBase
  {
    public EventBoardStateCreatureSelect() {
      this.EventId = 120;
      this.Attempt_state_id = 2;
    }

    #region Properties
    public int EventId
    {
      get;
      set;
    }

    public int PlayerId
    {
      get;
      set;
    }

    public int InstanceId
    {
      get;
      set;
    }

    public int NetworkId
    {
      get;
      set;
    }

    public int GameId
    {
      get;
      set;
    }

    public int ZoneId
    {
      get;
      set;
    }

    public string Attempt_id
    {
      get;
      set;
    }

    public int Timestamp
    {
      get;
      set;
    }

    public int Attempt_state_id
    {
      get;
      set;
    }

    public int Creature_id
    {
      get;
      set;
    }

    public int Active_playtime
    {
      get;
      set;
    }

    public int Total_playtime
    {
      get;
      set;
    }

    #endregion

    #region Constructors
    public EventBoardStateCreatureSelect(int eventId, int playerId, int instanceId, int networkId, int gameId, int zoneId, string attempt_id, int timestamp, int attempt_state_id, int creature_id, int active_playtime, int total_playtime) : this() {
      this.EventId = eventId;
      this.PlayerId = playerId;
      this.InstanceId = instanceId;
      this.NetworkId = networkId;
      this.GameId = gameId;
      this.ZoneId = zoneId;
      this.Attempt_id = attempt_id;
      this.Timestamp = timestamp;
      this.Attempt_state_id = attempt_state_id;
      this.Creature_id = creature_id;
      this.Active_playtime = active_playtime;
      this.Total_playtime = total_playtime;
    }

    #endregion
    public void Read (TProtocol iprot) {
      bool isset_eventId = false;
      bool isset_playerId = false;
      bool isset_instanceId = false;
      bool isset_networkId = false;
      bool isset_gameId = false;
      bool isset_zoneId = false;
      bool isset_attempt_id = false;
      bool isset_timestamp = false;
      bool isset_attempt_state_id = false;
      bool isset_creature_id = false;
      bool isset_active_playtime = false;
      bool isset_total_playtime = false;
      TField field;
      iprot.ReadStructBegin();
      while (true) {
        field = iprot.ReadFieldBegin();
        if (field.Type == TType.Stop) { 
          break;
        }
        switch (field.ID) {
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
              Timestamp = iprot.ReadI32();
              isset_timestamp = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 9:
            if (field.Type == TType.I32) {
              Attempt_state_id = iprot.ReadI32();
              isset_attempt_state_id = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 10:
            if (field.Type == TType.I32) {
              Creature_id = iprot.ReadI32();
              isset_creature_id = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 11:
            if (field.Type == TType.I32) {
              Active_playtime = iprot.ReadI32();
              isset_active_playtime = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 12:
            if (field.Type == TType.I32) {
              Total_playtime = iprot.ReadI32();
              isset_total_playtime = true;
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
      if (!isset_timestamp)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_attempt_state_id)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_creature_id)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_active_playtime)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_total_playtime)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("EventBoardStateCreatureSelect");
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
      field.Name = "timestamp";
      field.Type = TType.I32;
      field.ID = 8;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Timestamp);
      oprot.WriteFieldEnd();
      field.Name = "attempt_state_id";
      field.Type = TType.I32;
      field.ID = 9;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Attempt_state_id);
      oprot.WriteFieldEnd();
      field.Name = "creature_id";
      field.Type = TType.I32;
      field.ID = 10;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Creature_id);
      oprot.WriteFieldEnd();
      field.Name = "active_playtime";
      field.Type = TType.I32;
      field.ID = 11;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Active_playtime);
      oprot.WriteFieldEnd();
      field.Name = "total_playtime";
      field.Type = TType.I32;
      field.ID = 12;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Total_playtime);
      oprot.WriteFieldEnd();
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("EventBoardStateCreatureSelect(");
      __sb.Append("EventId: ");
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
      __sb.Append(", Creature_id: ");
      __sb.Append(Creature_id);
      __sb.Append(", Active_playtime: ");
      __sb.Append(Active_playtime);
      __sb.Append(", Total_playtime: ");
      __sb.Append(Total_playtime);
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
