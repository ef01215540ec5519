using System;
using System.Collections.Generic;
using RentaBex.PlayReal.Plugin.Domain.GameState;
using ProtoBuf;

namespace RentaBex.PlayReal.ColtExpress.Domain.GameState.Events
{
    [Serializable]
    [ProtoContract()]
    public class ActionParam
    {
        [ProtoMember(1)] public int ParamType;
        /// <summary>
        /// Initialised so that an empty list, which protobuf-net does not write, arrives as empty
        /// rather than null.
        /// </summary>
        [ProtoMember(2)] public List<int> ParamValues = new List<int>();
    }

    [Serializable]
    [ProtoContract()]
    public class PlayedAction : IEvent
    {
        // Player's asking for the PlayAction event
        [ProtoMember(1)] public int PlayerLocalID { get; set; }
        // Time when the event has been sent
        [ProtoMember(2)] public long Time { get; set; }
        // ID of the character in action
        [ProtoMember(3)] public int CharacterID { get; set; }

        // Action list, each entry a parameter type and its values
        [ProtoMember(4)] public List<ActionParam> PlayedActionList = new List<ActionParam>();

        public PlayedAction()
        {
        }

        public PlayedAction(int playerLocalID, int characterId, List<ActionParam> playedActionList)
        {
            this.PlayerLocalID = playerLocalID;
            this.CharacterID = characterId;
            // Copies the entries, so later changes to the caller's list do not reach the event,
            // though the ActionParam objects are shared; a null list throws.
            this.PlayedActionList.AddRange(playedActionList);
            Time = DateTime.Now.Ticks;
        }
    }
}
