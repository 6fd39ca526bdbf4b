/*
 * Checks that MessageBuffer rebuilds a message fed to it in fixed-size pieces, and that Command
 * and Target values keep their JSON forms through a round trip.
 */
using System;
using Newtonsoft.Json;
using Xunit;

namespace PasswordManagementCommon.Tests
{
    public class JobTests
    {
        [Fact]
        public void PipeMessageComesBackWholeFromOddSizedReads()
        {
            var text = string.Join(Constants.DELIMITER, "alice", new string('é', 700), "s3cret");
            var bytes = Constants.PIPE_ENCODING.GetBytes(text + "\0\0");
            using var buffer = new MessageBuffer(Constants.PIPE_ENCODING);
            // Feeding 333 bytes per read leaves a shorter last piece and, if the encoding uses
            // several bytes per 'é', can split a character between reads; the two trailing zero
            // characters are expected not to appear in Message.
            for (var offset = 0; offset < bytes.Length; offset += 333)
            {
                var count = Math.Min(333, bytes.Length - offset);
                Array.Copy(bytes, offset, buffer.Buffer, 0, count);
                buffer.AddToStream(count);
            }
            Assert.Equal(text, buffer.Message);
            Assert.Throws<ArgumentNullException>(() => new MessageBuffer(null));
        }

        [Fact]
        public void CommandAndTargetRoundTripThroughJson()
        {
            // Command serializes as its number, while Target serializes by name, including None.
            AssertRoundTrip(Command.CreateUser, "2");
            AssertRoundTrip(Target.MessageQueue, "\"MessageQueue\"");
            AssertRoundTrip(Target.None, "\"None\"");
        }

        private static void AssertRoundTrip<T>(T value, string json)
        {
            Assert.Equal(json, JsonConvert.SerializeObject(value));
            Assert.Equal(value, JsonConvert.DeserializeObject<T>(json));
        }
    }
}
