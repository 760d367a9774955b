/*
 * Runs a console demo in which a listener enables the shared event source by its name, Main prints
 * the result of Calculate.Add on the first two arguments and logs the third, and each event
 * received is printed while the listener is alive.
 */
using System;
using System.Diagnostics.Tracing;

namespace EventSource.Shared
{
    // The caller's part: a listener that enables the source by its name.
    public class Program : EventListener
    {
        protected override void OnEventSourceCreated(System.Diagnostics.Tracing.EventSource source)
        {
            if (source.Name == "Shared-EventSource") EnableEvents(source, EventLevel.Informational);
        }

        protected override void OnEventWritten(EventWrittenEventArgs e)
        {
            // Only the first payload item is placed into the event's message template.
            Console.WriteLine("{0} {1}: {2}", e.EventSource.Name, e.EventId, string.Format(e.Message, e.Payload[0]));
        }

        public static void Main(string[] args)
        {
            using (new Program())
            {
                Console.WriteLine(new Calculate().Add(double.Parse(args[0]), double.Parse(args[1])));
                SharedEventSource.Log.LogImportantStuff(args[2]);
            }
        }
    }
}
