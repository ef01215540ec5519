/*
 * Pairs a game state with a MessageType tag so both are serialized together as one protobuf
 * message.
 */
using RentaBex.PlayReal.Plugin.Domain.GameState;
using RentaBex.PlayReal.Plugin.Domain.Message;
using ProtoBuf;

namespace RentaBex.PlayReal.ColtExpress.Domain.Message
{
    [ProtoContract()]
    public class Message : IMessage
    {
        [ProtoMember(1)]
        public GameStateBase GameState;
        [ProtoMember(2)]
        public MessageType MessageType;

        public Message()
        {
        }

        public Message(GameStateBase gameState, MessageType messageType)
        {
            GameState = gameState;
            MessageType = messageType;
        }
    }

    /// <summary>
    /// Members have no explicit values, so each is numbered by position, from 0 for SelectCharacter
    /// to 14 for NextPlayerTurn; inserting or reordering members changes the numbers of existing
    /// ones.
    /// </summary>
    public enum MessageType
    {
        SelectCharacter,
        GameStarted,
        RoundStarted,
        StepStarted,
        StepEnded,
        RoundEnded,
        SchemingPhaseStarted,
        PlayedCard,
        SchemingPhaseEnded,
        ActionPhaseStarted,
        PlayedAction,
        ActionPhaseEnded,
        SynchronizationState,
        GameEnded,
        NextPlayerTurn
    }
}
