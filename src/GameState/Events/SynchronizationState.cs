/*
 * Records which synchronization state a player reports, with a string key and a creation time, as
 * an event that protobuf serializes under member numbers 1 to 4.
 */
using System;
using RentaBex.PlayReal.Plugin.Domain.GameState;
using RentaBex.PlayReal.Plugin.Domain.Message;
using ProtoBuf;

namespace RentaBex.PlayReal.ColtExpress.Domain.GameState.Events
{
    [Serializable]
    [ProtoContract()]
    public class SynchronizationState : IEvent
    {
        // Player's asking for the SynchronizationState event
        [ProtoMember(1)] public int PlayerLocalID { get; set; }
        // Time when the event has been sent
        [ProtoMember(2)] public long Time { get; set; }
        // State to synchronize
        [ProtoMember(3)] public int State { get; set; }
        [ProtoMember(4)] public string Key { get; set; }

        /// <summary>
        /// Sets nothing, so Time is 0 unless deserialized data provides it.
        /// </summary>
        public SynchronizationState()
        {
        }

        public SynchronizationState(int playerLocalID, int state, string key)
        {
            this.PlayerLocalID = playerLocalID;
            this.State = state;
            this.Key = key;
            // Time is the only member that comes from the clock rather than from the arguments.
            Time = DateTime.Now.Ticks;
        }
    }
}
