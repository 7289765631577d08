using System;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace Elroria.Core.Tracking
{
  /// <summary>
  /// This event is sent right after someone clicked link to Paymentshop.
  /// </summary>
  #if !SILVERLIGHT
  [Serializable]
  #endif
  public class GamePaymentshopClick : TAbstractBase, TBase {

    public GamePaymentshopClick() {
      this.EventId = 67;
    }

    public GamePaymentshopClick(int eventId, int gameId, int networkId, int instanceId, int playerId, int date, string sessionId, int ipLong, int clickSourceId) : this() {
      this.EventId = eventId;
      this.GameId = gameId;
      this.NetworkId = networkId;
      this.InstanceId = instanceId;
      this.PlayerId = playerId;
      this.Date = date;
      this.SessionId = sessionId;
      this.IpLong = ipLong;
      this.ClickSourceId = clickSourceId;
    }

    public int EventId { get; set; }

    public int GameId { get; set; }

    public int NetworkId { get; set; }

    public int InstanceId { get; set; }

    private int _zoneId;
    public int ZoneId
    {
      get
      {
        return _zoneId;
      }
      set
      {
        __isset.zoneId = true;
        this._zoneId = value;
      }
    }

    public int PlayerId { get; set; }

    public int Date { get; set; }

    public string SessionId { get; set; }

    public int IpLong { get; set; }

    public int ClickSourceId { get; set; }

    private DeviceType _deviceId;
    /// <summary>
    /// 
    /// <seealso cref="DeviceType"/>
    /// </summary>
    public DeviceType DeviceId
    {
      get
      {
        return _deviceId;
      }
      set
      {
        __isset.deviceId = true;
        this._deviceId = value;
      }
    }

    private StoreType _storeId;
    /// <summary>
    /// 
    /// <seealso cref="StoreType"/>
    /// </summary>
    public StoreType StoreId
    {
      get
      {
        return _storeId;
      }
      set
      {
        __isset.storeId = true;
        this._storeId = value;
      }
    }

    private ConnectionType _connectionType;
    /// <summary>
    /// 
    /// <seealso cref="ConnectionType"/>
    /// </summary>
    public ConnectionType ConnectionType
    {
      get
      {
        return _connectionType;
      }
      set
      {
        __isset.connectionType = true;
        this._connectionType = value;
      }
    }


    public Isset __isset;
    #if !SILVERLIGHT
    [Serializable]
    #endif
    public struct Isset {
      public bool zoneId;
      public bool deviceId;
      public bool storeId;
      public bool connectionType;
    }

    public void Read (TProtocol iprot)
    {
      bool isset_eventId = false;
      bool isset_gameId = false;
      bool isset_networkId = false;
      bool isset_instanceId = false;
      bool isset_playerId = false;
      bool isset_date = false;
      bool isset_sessionId = false;
      bool isset_ipLong = false;
      bool isset_clickSourceId = false;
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
              GameId = iprot.ReadI32();
              isset_gameId = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.I32) {
              NetworkId = iprot.ReadI32();
              isset_networkId = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == TType.I32) {
              InstanceId = iprot.ReadI32();
              isset_instanceId = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == TType.I32) {
              ZoneId = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == TType.I32) {
              PlayerId = iprot.ReadI32();
              isset_playerId = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 7:
            if (field.Type == TType.I32) {
              Date = iprot.ReadI32();
              isset_date = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 8:
            if (field.Type == TType.String) {
              SessionId = iprot.ReadString();
              isset_sessionId = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 9:
            if (field.Type == TType.I32) {
              IpLong = iprot.ReadI32();
              isset_ipLong = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 10:
            if (field.Type == TType.I32) {
              ClickSourceId = iprot.ReadI32();
              isset_clickSourceId = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 11:
            if (field.Type == TType.I32) {
              DeviceId = (DeviceType)iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 12:
            if (field.Type == TType.I32) {
              StoreId = (StoreType)iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 13:
            if (field.Type == TType.I32) {
              this.ConnectionType = (ConnectionType)iprot.ReadI32();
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
      if (!isset_gameId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_networkId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_instanceId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_playerId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_date)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_sessionId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_ipLong)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_clickSourceId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("GamePaymentshopClick");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      field.Name = "eventId";
      field.Type = TType.I32;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(EventId);
      oprot.WriteFieldEnd();
      field.Name = "gameId";
      field.Type = TType.I32;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(GameId);
      oprot.WriteFieldEnd();
      field.Name = "networkId";
      field.Type = TType.I32;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(NetworkId);
      oprot.WriteFieldEnd();
      field.Name = "instanceId";
      field.Type = TType.I32;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(InstanceId);
      oprot.WriteFieldEnd();
      if (__isset.zoneId) {
        field.Name = "zoneId";
        field.Type = TType.I32;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(ZoneId);
        oprot.WriteFieldEnd();
      }
      field.Name = "playerId";
      field.Type = TType.I32;
      field.ID = 6;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(PlayerId);
      oprot.WriteFieldEnd();
      field.Name = "date";
      field.Type = TType.I32;
      field.ID = 7;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Date);
      oprot.WriteFieldEnd();
      field.Name = "sessionId";
      field.Type = TType.String;
      field.ID = 8;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(SessionId);
      oprot.WriteFieldEnd();
      field.Name = "ipLong";
      field.Type = TType.I32;
      field.ID = 9;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(IpLong);
      oprot.WriteFieldEnd();
      field.Name = "clickSourceId";
      field.Type = TType.I32;
      field.ID = 10;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(ClickSourceId);
      oprot.WriteFieldEnd();
      if (__isset.deviceId) {
        field.Name = "deviceId";
        field.Type = TType.I32;
        field.ID = 11;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32((int)DeviceId);
        oprot.WriteFieldEnd();
      }
      if (__isset.storeId) {
        field.Name = "storeId";
        field.Type = TType.I32;
        field.ID = 12;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32((int)StoreId);
        oprot.WriteFieldEnd();
      }
      if (__isset.connectionType) {
        field.Name = "connectionType";
        field.Type = TType.I32;
        field.ID = 13;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32((int)ConnectionType);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("GamePaymentshopClick(");
      __sb.Append(", EventId: ");
      __sb.Append(this.EventId);
      __sb.Append(", GameId: ");
      __sb.Append(this.GameId);
      __sb.Append(", NetworkId: ");
      __sb.Append(this.NetworkId);
      __sb.Append(", InstanceId: ");
      __sb.Append(this.InstanceId);
      if (__isset.zoneId) {
        __sb.Append(", ZoneId: ");
        __sb.Append(this.ZoneId);
      }
      __sb.Append(", PlayerId: ");
      __sb.Append(this.PlayerId);
      __sb.Append(", Date: ");
      __sb.Append(this.Date);
      __sb.Append(", SessionId: ");
      __sb.Append(this.SessionId);
      __sb.Append(", IpLong: ");
      __sb.Append(this.IpLong);
      __sb.Append(", ClickSourceId: ");
      __sb.Append(this.ClickSourceId);
      if (__isset.deviceId) {
        __sb.Append(", DeviceId: ");
        __sb.Append(this.DeviceId);
      }
      if (__isset.storeId) {
        __sb.Append(", StoreId: ");
        __sb.Append(this.StoreId);
      }
      if (__isset.connectionType) {
        __sb.Append(", ConnectionType: ");
        __sb.Append(this.ConnectionType);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
