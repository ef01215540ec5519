/*
 * Round-trips a played card built from the command-line numbers and a played-card message through
 * protobuf-net, then prints what the receiving side would see.
 */
using System;
using System.IO;
using System.Linq;
using ProtoBuf;
using RentaBex.PlayReal.ColtExpress.Domain.GameState.Events;
using RentaBex.PlayReal.ColtExpress.Domain.Message;
using RentaBex.PlayReal.Plugin.Domain.GameState;

namespace Example
{
    public static class Program
    {
        // Writes the value as a peer would send it and reads it back as the receiver would.
        static T RoundTrip<T>(T value)
        {
            var stream = new MemoryStream();
            Serializer.Serialize(stream, value);
            // Rewinding is required because serializing leaves the position at the end, and
            // reading from there would find nothing to deserialize.
            stream.Position = 0;
            return Serializer.Deserialize<T>(stream);
        }

        public static void Main(string[] args)
        {
            // Every argument goes through int.Parse, so a non-numeric argument throws a
            // FormatException before anything is printed.
            var card = RoundTrip(new PlayedCard(1, 2, args.Select(int.Parse).ToList()));
            Console.WriteLine($"Player {card.PlayerLocalID}, character {card.CharacterID}, cards [{string.Join(" ", card.PlayedCardList)}], time {card.Time}");

            var message = RoundTrip(new Message(new GameStateBase(), MessageType.PlayedCard));
            Console.WriteLine($"Message {message.MessageType}, game state received: {message.GameState != null}");
        }
    }
}
