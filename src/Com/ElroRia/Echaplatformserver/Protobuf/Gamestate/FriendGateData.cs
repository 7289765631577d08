using System.Collections.Generic;
using Com.Elroria.Echaplatformserver.Protobuf.Common;

namespace Com.Elroria.Echaplatformserver.Protobuf.Gamestate
{
    /// <summary>
    /// A friend gate's state: its id, whether it is unlocked, and the friends who sent a key.
    /// </summary>
    public class FriendGateData
    {
        public uint FriendGateId { get; set; }
        public bool Unlocked { get; set; }
        public List<ExternalPlatformCredential> FriendCredentials { get; set; } = new List<ExternalPlatformCredential>();
    }
}
