using System;
using System.Collections.Generic;
using RentaBex.PlayReal.Plugin.Domain.GameState;
using ProtoBuf;

namespace RentaBex.PlayReal.ColtExpress.Domain.GameState.Events
{
    /// <summary>
    /// PlayedCardList starts empty, so an event received with no cards holds an empty list, not
    /// null.
    /// </summary>
    [Serializable]
    [ProtoContract()]
    public class PlayedCard : IEvent
    {
        // Player's asking for the PlayCard event
        [ProtoMember(1)] public int PlayerLocalID { get; set; }
        // Time when the event has been sent
        [ProtoMember(2)] public long Time { get; set; }
        // ID of the played character
        [ProtoMember(3)] public int CharacterID { get; set; }
        
        // List of the played cards
        [ProtoMember(4)] public List<int> PlayedCardList = new List<int>();

        public PlayedCard()
        {
        }

        public PlayedCard(int playerLocalID, int characterID, List<int> playedCardList)
        {
            this.PlayerLocalID = playerLocalID;
            this.CharacterID = characterID;
            // Copies the ids, so the caller may reuse or clear its list; a null list throws
            // ArgumentNullException.
            this.PlayedCardList.AddRange(playedCardList);
            Time = DateTime.Now.Ticks;
        }
    }
}
