/*
 * Tests that Calculate.Add returns the sum and writes one event, and that LogImportantStuff writes
 * an event with its declared id, level, keyword, task and message; each test's own instance
 * listens and collects the events it receives.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.Tracing;
using Xunit;

namespace EventSource.Shared.Tests
{
    // Each test's instance is the listener; one class keeps the tests apart.
    public class SharedEventSourceTests : EventListener
    {
        private readonly List<EventWrittenEventArgs> events = new List<EventWrittenEventArgs>();

        protected override void OnEventSourceCreated(System.Diagnostics.Tracing.EventSource source)
        {
            // The source is matched by a fixed Guid, not by name, and Verbose lets events of any
            // level through.
            if (source.Guid == new Guid("B107FBE6-3D66-4366-B03C-38457C72BFB6")) EnableEvents(source, EventLevel.Verbose);
        }

        protected override void OnEventWritten(EventWrittenEventArgs e)
        {
            events.Add(e);
        }

        [Fact]
        public void AddReturnsSumAndWritesEvent()
        {
            Assert.Equal(5.5, new Calculate().Add(2, 3.5));
            // Assert.Single fails unless exactly one event was recorded, then the first payload
            // item must equal this text.
            Assert.Equal("Adding two doubles", Assert.Single(events).Payload[0]);
        }

        [Fact]
        public void LogImportantStuffWritesDeclaredEvent()
        {
            SharedEventSource.Log.LogImportantStuff("disk full");
            var e = Assert.Single(events);
            Assert.Equal(9001, e.EventId);
            Assert.Equal(EventLevel.Informational, e.Level);
            Assert.True(e.Keywords.HasFlag(SharedEventSource.Keywords.DataAccess));
            Assert.Equal(SharedEventSource.Tasks.Job, e.Task);
            Assert.Equal("Logging Something important: [disk full]", string.Format(e.Message, e.Payload[0]));
        }
    }
}
