/*
 * Gathers a message that arrives in chunks: the caller fills Buffer, passes the byte count to
 * AddToStream, repeats, then reads Message.
 */
using System;
using System.IO;
using System.Text;

namespace PasswordManagementCommon
{
    public class MessageBuffer : IDisposable
    {
        private readonly Encoding _encoding;
        public byte[] Buffer { get; } = new byte[1024];
        private readonly MemoryStream _memoryStream = new MemoryStream();

        public MessageBuffer(Encoding encoding)
        {
            _encoding = encoding ?? throw new ArgumentNullException(nameof(encoding));
        }

        /// <summary>
        /// Decodes every appended byte at once, then drops trailing null characters.
        /// </summary>
        public string Message => _encoding.GetString(_memoryStream.ToArray()).TrimEnd('\0');

        public void Dispose()
        {
            _memoryStream?.Dispose();
        }

        /// <summary>
        /// Appends in call order, so reads of 1024 then 10 bytes give 1034 bytes; a count above
        /// 1024 makes Write throw.
        /// </summary>
        public void AddToStream(int numBytes)
        {
            _memoryStream.Write(Buffer, 0, numBytes);
        }
    }
}
