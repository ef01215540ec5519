/*
 * Checks that game events and messages come back from a protobuf-net write and read with their
 * fields intact. Some tests also pin wire details that peers depend on.
 */
using System;
using System.Collections.Generic;
using System.IO;
using ProtoBuf;
using RentaBex.PlayReal.ColtExpress.Domain.GameState.Events;
using RentaBex.PlayReal.ColtExpress.Domain.Message;
using RentaBex.PlayReal.Plugin.Domain.GameState;
using Xunit;

public class EventTests
{
    static byte[] Write<T>(T value)
    {
        var stream = new MemoryStream();
        Serializer.Serialize(stream, value);
        return stream.ToArray();
    }

    /// <summary>
    /// The bytes are copied into a fresh stream, so it starts at position zero and needs no
    /// rewinding.
    /// </summary>
    static T RoundTrip<T>(T value) => Serializer.Deserialize<T>(new MemoryStream(Write(value)));

    [Fact]
    public void MessageKeepsTypeAndGameState()
    {
        var message = RoundTrip(new Message(new GameStateBase(), MessageType.PlayedCard));
        Assert.Equal(MessageType.PlayedCard, message.MessageType);
        Assert.NotNull(message.GameState);
        // These enum values are what goes on the wire, so renumbering a member would make peers
        // misread message types.
        Assert.Equal(0, (int)MessageType.SelectCharacter);
        Assert.Equal(7, (int)MessageType.PlayedCard);
        Assert.Equal(14, (int)MessageType.NextPlayerTurn);
    }

    [Fact]
    public void CharacterSelectionKeepsItsFieldsAndNumbers()
    {
        var sent = new CharacterSelection(2, 5, 1);
        var received = RoundTrip(sent);
        Assert.Equal((2, 5, 1, sent.Time), (received.PlayerLocalID, received.Character, received.Skin, received.Time));
        // This pins the exact bytes written when only Character and Skin are set, so changing
        // their field numbers or encoding fails here.
        Assert.Equal(new byte[] { 0x18, 5, 0x20, 1 }, Write(new CharacterSelection { Character = 5, Skin = 1 }));
    }

    [Fact]
    public void GameInitializedKeepsDataAndPlayers()
    {
        var received = RoundTrip(new GameInitialized(1, new byte[] { 9, 8 }, 4));
        Assert.Equal(new byte[] { 9, 8 }, received.GameData);
        Assert.Equal(4, received.CountPlayers);
    }

    [Fact]
    public void PlayedCardCopiesTheIds()
    {
        var ids = new List<int> { 3, 5, 8 };
        var sent = new PlayedCard(1, 2, ids);
        // Clearing the caller's list after construction while still receiving 3, 5, 8 shows the
        // constructor keeps its own copy.
        ids.Clear();
        Assert.Equal(new[] { 3, 5, 8 }, RoundTrip(sent).PlayedCardList);
        Assert.Empty(RoundTrip(new PlayedCard(1, 2, new List<int>())).PlayedCardList);
        Assert.Throws<ArgumentNullException>(() => new PlayedCard(1, 2, null));
    }

    [Fact]
    public void PlayedActionCopiesTheParams()
    {
        var actions = new List<ActionParam>
        {
            new ActionParam { ParamType = 1, ParamValues = { 2, 3 } },
            new ActionParam { ParamType = 4 }
        };
        var sent = new PlayedAction(1, 2, actions);
        actions.Clear();
        var received = RoundTrip(sent).PlayedActionList;
        Assert.Equal(2, received.Count);
        Assert.Equal(1, received[0].ParamType);
        Assert.Equal(new[] { 2, 3 }, received[0].ParamValues);
        Assert.Equal(4, received[1].ParamType);
        // An action with no values comes back with an empty list rather than null.
        Assert.Empty(received[1].ParamValues);
        Assert.Throws<ArgumentNullException>(() => new PlayedAction(1, 2, null));
    }

    [Fact]
    public void SynchronizationStateKeepsStateAndKey()
    {
        var received = RoundTrip(new SynchronizationState(1, 6, "turn"));
        Assert.Equal((6, "turn"), (received.State, received.Key));
        // A null key stays null after the round trip.
        Assert.Null(RoundTrip(new SynchronizationState(1, 6, null)).Key);
    }
}
