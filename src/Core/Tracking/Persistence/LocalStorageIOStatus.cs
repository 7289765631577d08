/*
 * Internal local-storage I/O status: UNKNOWN at zero, then OK and IO_ERROR.
 */
using SilentOrbit.ProtocolBuffers;
using UnityEngine;

namespace Core.Tracking.Persistence
{
    enum LocalStorageIOStatus: int
    {
        UNKNOWN = 0,
        OK = 1,
        IO_ERROR = 2
    }
}
