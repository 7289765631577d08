/*
 * Serializable per-event record that pairs a tracking event id with two persistence flags.
 */
using System;

namespace Core.Tracking
{
    [Serializable]
    public struct TrackingEventPersistenceVO
    {
        public int EventID;
        public bool Persist;
        public bool PersistImmediately;
    }
}
