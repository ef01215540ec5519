using System;
using RentaBex.PlayReal.Plugin.Domain.GameState;
using ProtoBuf;

namespace RentaBex.PlayReal.ColtExpress.Domain.GameState.Events
{
    [Serializable]
    [ProtoContract()]
    public class GameInitialized : IEvent
    {
        // Player's asking for the GameInitialized event
        [ProtoMember(1)]
        public int PlayerLocalID { get; set; }
        // Time when the event has been sent
        [ProtoMember(2)]
        public long Time { get; set; }
        // Game data
        [ProtoMember(3)]
        public byte[] GameData { get; set; }

        // Number of players expected to play
        [ProtoMember(4)]
        public int CountPlayers;

        /// <summary>
        /// Used when deserialising; Time stays 0 until read from the wire.
        /// </summary>
        public GameInitialized()
        {
        }

        public GameInitialized(int playerLocalID, byte[] gameData, int countPlayers)
        {
            this.PlayerLocalID = playerLocalID;
            this.GameData = gameData;
            this.CountPlayers = countPlayers;
            // Local clock in 100-ns ticks, so one second is 10,000,000; clients in different time
            // zones stamp the same instant differently.
            Time = DateTime.Now.Ticks;
        }
    }
}
