/*
 * Names the operations a request can carry and the kind of system each one acts on.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace PasswordManagementCommon
{
    public enum Command
    {
        ChangePassword,
        CreateResource,
        CreateUser,
        DeleteResource,
        DeleteUser,
        GetPasswordForUser,
        GetVersion,
        SetErlangHome
    }

    [JsonConverter(typeof(StringEnumConverter))]
    public enum Target
    {
        /// <summary>
        /// None at -1 leaves Database at 0 and MessageQueue at 1.
        /// </summary>
        None = -1,
        Database,
        MessageQueue
    }
}
