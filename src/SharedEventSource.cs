/*
 * Provides a single shared event source for tracing. Callers reach it through Log, and
 * LogImportantStuff writes event 9001 with a text message only when a listener has enabled the
 * source.
 */
using System;
using System.Diagnostics.Tracing;

namespace EventSource.Shared
{
    [System.Diagnostics.Tracing.EventSource(Name = "Shared-EventSource", Guid = "B107FBE6-3D66-4366-B03C-38457C72BFB6")]
    public class SharedEventSource : System.Diagnostics.Tracing.EventSource
    {
        /// <summary>
        /// Lazy builds the one shared instance on the first access to Log.
        /// </summary>
        private static readonly Lazy<SharedEventSource> Instance =
            new Lazy<SharedEventSource>(() => new SharedEventSource());

        private SharedEventSource() { }

        public static SharedEventSource Log
        {
            get { return Instance.Value; }
        }

        /// <summary>
        /// Events must call WriteEvent with non-zero EventIds.
        /// </summary>
        [Event(9001, Level = EventLevel.Informational, Keywords = Keywords.DataAccess, Task = Tasks.Job, Message = "Logging Something important: [{0}]")]
        public void LogImportantStuff(string message)
        {
            // IsEnabled skips the write when no listener is attached. The id passed here must
            // match the 9001 in the Event attribute.
            if (IsEnabled()) WriteEvent(9001, message);
        }


        public static class Keywords
        {
            public const EventKeywords DataAccess = (EventKeywords)1;
        }

        public static class Tasks
        {
            public const EventTask Job = (EventTask)1;
        }

    }

}
