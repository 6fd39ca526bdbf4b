/*
 * Holds the field separator, pipe name and text encoding that both ends of the pipe must share.
 */
using System.Diagnostics.CodeAnalysis;
using System.Text;

namespace PasswordManagementCommon
{
    [ExcludeFromCodeCoverage]
    public static class Constants
    {
        public const string DELIMITER = "\t";
        public const string PIPE_NAME = "BrimerelPasswordManager";
        /// <summary>
        /// Unicode here is UTF-16, two bytes per character.
        /// </summary>
        public static readonly Encoding PIPE_ENCODING = Encoding.Unicode;
    }
}
