// Stands in for the SDK's Java class com.dravavex.bug.BugReporting: invoke() opens the bug-report screen.
namespace com.dravavex.bug
{
    public static class BugReporting
    {
        // Whether the report screen is open; the phone shows it while it is, and closes it (back).
        public static bool ReportScreenOpen { get; set; }

        public static void invoke()
        {
            ReportScreenOpen = true;
        }
    }
}
