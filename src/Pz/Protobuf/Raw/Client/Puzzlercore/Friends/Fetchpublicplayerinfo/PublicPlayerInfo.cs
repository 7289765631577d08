using System.Collections.Generic;
using Com.Elroria.Echaplatformserver.Protobuf.Common;
using Pz.Protobuf.Raw.Client.Puzzlercore.Levelstate;

namespace Pz.Protobuf.Raw.Client.Puzzlercore.Friends.Fetchpublicplayerinfo
{
    /// <summary>
    /// What the game shows of another player: the platform credentials and the levels played. Only the fields its
    /// callers use; nothing sends or reads it on the wire yet.
    /// </summary>
    public class PublicPlayerInfo
    {
        public ExternalPlatformCredential Credentials { get; set; }
        public List<LevelState> LevelData { get; set; }
    }
}
