/*
 * Fixed trigger-name strings. AdHelper matches TriggerName against item names ignoring case, so an
 * ad entry named with any casing of one of these will match.
 */
namespace LORMETO.MessagePro
{
    public static class ADTriggerNames
    {
        public const string Registered = "registered";
        public const string Opened = "opened";
        public const string FormatSelected = "formatselected";
        public const string Converted = "converted";
        public const string Closed = "closed";
        public const string Feedback = "feedback";
        public const string Review = "review";
    }
}
