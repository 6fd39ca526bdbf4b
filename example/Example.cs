/*
 * Sends a command, a target and any extra arguments through a named pipe to the same process and
 * prints what arrives; a client task writes one delimited, encoded message, and the server end
 * collects the reads in a MessageBuffer before splitting the text back into fields.
 */
#:project ../src/PasswordManagementCommon.csproj
using System.IO.Pipes;
using Newtonsoft.Json;
using PasswordManagementCommon;

// The first two arguments must be Command and Target member names, which travel as JSON while the
// rest travel as plain text.
var fields = new[] { JsonConvert.SerializeObject(Enum.Parse<Command>(args[0])), JsonConvert.SerializeObject(Enum.Parse<Target>(args[1])) };
var bytes = Constants.PIPE_ENCODING.GetBytes(string.Join(Constants.DELIMITER, fields.Concat(args.Skip(2))));
using var server = new NamedPipeServerStream(Constants.PIPE_NAME);
var client = Task.Run(() =>
{
    using var pipe = new NamedPipeClientStream(Constants.PIPE_NAME);
    pipe.Connect();
    pipe.Write(bytes);
});
server.WaitForConnection();
using var buffer = new MessageBuffer(Constants.PIPE_ENCODING);
int count;
// Read returns zero once the client task disposes its end after writing, and that ends the loop.
while ((count = server.Read(buffer.Buffer, 0, buffer.Buffer.Length)) > 0)
{
    buffer.AddToStream(count);
}
await client;
var message = buffer.Message;
var received = message.Split(Constants.DELIMITER);
Console.WriteLine("Message: " + message);
Console.WriteLine("Command: " + JsonConvert.DeserializeObject<Command>(received[0]));
Console.WriteLine("Target: " + JsonConvert.DeserializeObject<Target>(received[1]));
foreach (var field in received.Skip(2))
{
    Console.WriteLine("Field: " + field);
}
