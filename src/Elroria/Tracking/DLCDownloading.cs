using System;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace Elroria.Tracking
{
  /// <summary>
  /// Tracking-DLCDownloading-v1
  /// 
  /// Optional-Fields:
  /// + zoneId
  /// </summary>
  #if !SILVERLIGHT
  [Serializable]
  #endif
  public class DLCDownloading : TAbstractBase, TBase 
  {
    public DLCDownloading() {
      this.EventId = 963;
    }
    
    public DLCDownloading(int eventId, int playerId, int instanceId, int networkId, int gameId, int timestamp, string download_dialog_id, int download_state, int is_online) : this() {
      this.EventId = eventId;
      this.PlayerId = playerId;
      this.InstanceId = instanceId;
      this.NetworkId = networkId;
      this.GameId = gameId;
      this.Timestamp = timestamp;
      this.Download_dialog_id = download_dialog_id;
      this.Download_state = download_state;
      this.Is_online = is_online;
    }
    
    public int EventId { get; set; }
    
    public int PlayerId { get; set; }
    
    public int InstanceId { get; set; }
    
    public int NetworkId { get; set; }
    
    public int GameId { get; set; }
    
    private int _zoneId;
    public int ZoneId {
      get {
        return _zoneId;
      }
      set {
        __isset.zoneId = true;
        this._zoneId = value;
      }
    }
    
    public int Timestamp { get; set; }
    
    public string Download_dialog_id { get; set; }
    
    public int Download_state { get; set; }
    
    public int Is_online { get; set; }
    

    public Isset __isset;
    #if !SILVERLIGHT
    [Serializable]
    #endif
    public struct Isset {
      public bool zoneId;
    }

    public void Read (TProtocol iprot)
    {
      bool isset_eventId = false;
      bool isset_playerId = false;
      bool isset_instanceId = false;
      bool isset_networkId = false;
      bool isset_gameId = false;
      bool isset_timestamp = false;
      bool isset_download_dialog_id = false;
      bool isset_download_state = false;
      bool isset_is_online = false;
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
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 7:
            if (field.Type == TType.I32) {
              Timestamp = iprot.ReadI32();
              isset_timestamp = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 8:
            if (field.Type == TType.String) {
              Download_dialog_id = iprot.ReadString();
              isset_download_dialog_id = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 9:
            if (field.Type == TType.I32) {
              Download_state = iprot.ReadI32();
              isset_download_state = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 10:
            if (field.Type == TType.I32) {
              Is_online = iprot.ReadI32();
              isset_is_online = true;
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
      if (!isset_timestamp)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_download_dialog_id)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_download_state)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_is_online)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("DLCDownloading");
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
      if (__isset.zoneId) {
        field.Name = "zoneId";
        field.Type = TType.I32;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(ZoneId);
        oprot.WriteFieldEnd();
      }
      field.Name = "timestamp";
      field.Type = TType.I32;
      field.ID = 7;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Timestamp);
      oprot.WriteFieldEnd();
      field.Name = "download_dialog_id";
      field.Type = TType.String;
      field.ID = 8;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Download_dialog_id);
      oprot.WriteFieldEnd();
      field.Name = "download_state";
      field.Type = TType.I32;
      field.ID = 9;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Download_state);
      oprot.WriteFieldEnd();
      field.Name = "is_online";
      field.Type = TType.I32;
      field.ID = 10;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Is_online);
      oprot.WriteFieldEnd();
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("DLCDownloading(");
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
      if (__isset.zoneId) {
        __sb.Append(", ZoneId: ");
        __sb.Append(ZoneId);
      }
      __sb.Append(", Timestamp: ");
      __sb.Append(Timestamp);
      __sb.Append(", Download_dialog_id: ");
      __sb.Append(Download_dialog_id);
      __sb.Append(", Download_state: ");
      __sb.Append(Download_state);
      __sb.Append(", Is_online: ");
      __sb.Append(Is_online);
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
