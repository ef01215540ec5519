// Stand-in for the host's plugin-domain assembly, which no registry serves: only the types that
// src/ uses, with no members, since src/ calls none.
using ProtoBuf;

namespace RentaBex.PlayReal.Plugin.Domain.GameState
{
    public interface IEvent
    {
    }

    [ProtoContract()]
    public class GameStateBase
    {
    }
}

namespace RentaBex.PlayReal.Plugin.Domain.Message
{
    public interface IMessage
    {
    }
}
