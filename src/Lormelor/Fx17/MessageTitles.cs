/*
 * Default titles of the message boxes in Info.
 */
namespace Lormelor.Fx17
{
    public static class MessageTitles
    {
        public const string Error = "Error";
        public const string Info = "Information";
        public const string Warning = "Warning";
    }
}
