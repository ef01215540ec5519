/*
 * Carries one player's choice of character and skin as an event that protobuf can serialize, with
 * member numbers 1 to 4 fixing its wire layout.
 */
using System;
using RentaBex.PlayReal.ColtExpress.Domain.Message;
using RentaBex.PlayReal.Plugin.Domain.GameState;
using RentaBex.PlayReal.Plugin.Domain.Message;
using ProtoBuf;

namespace RentaBex.PlayReal.ColtExpress.Domain.GameState.Events
{
    [Serializable]
    [ProtoContract()]
    public class CharacterSelection : IEvent
    {
        // Player's asking for the CharacterSelection event
        [ProtoMember(1)] public int PlayerLocalID { get; set; }
        // Time when the event has been sent
        [ProtoMember(2)] public long Time { get; set; }
        // Character ID
        [ProtoMember(3)] public int Character { get; set; }
        // Skin ID
        [ProtoMember(4)] public int Skin { get; set; }


        /// <summary>
        /// Leaves every member at its default, so Time stays 0 unless a deserialized payload
        /// supplies it.
        /// </summary>
        public CharacterSelection()
        {
        }

        public CharacterSelection(int playerLocalID, int character, int skin)
        {
            this.PlayerLocalID = playerLocalID;
            this.Character = character;
            this.Skin = skin;
            // Stamped from the local clock, in 100-nanosecond ticks, when the event is built.
            Time = DateTime.Now.Ticks;
        }
    }


}
