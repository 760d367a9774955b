/*
 * Adds two doubles after logging an informational event through the shared event source.
 */
namespace EventSource.Shared
{
    public class Calculate
    {
        public double Add(double a, double b)
        {
            SharedEventSource.Log.LogImportantStuff("Adding two doubles");
            return a + b;
        }
    }
}
