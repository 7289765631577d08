/// <summary>
/// Bit flags for friend collections; combine with OR, e.g. Ingame|Invitables is 6.
/// </summary>
[System.Flags]
public enum FriendCollectionType : byte
    {
        None = 0,           // 00000000 
        All = 1,            // 00000001
        Ingame = 2,         // 00000010
        Invitables = 4      // 00000100
    }
