/*
 * Tests the progress classes. ProgressReporter raises created, started, incremented and finished
 * events for keyed tasks and tracks which task is current as tasks begin and end. Tracker sums
 * known child sizes into its parent, caps its percentage, and gives each node a sort order that
 * TrackerSorter uses to put children after their parent.
 */
using System.Collections.Generic;
using System.Linq;
using Telvovel.velraLor.ProgressMonitor;
using Xunit;

namespace Telvovel.Tests.Base
{
    public class ProgressTests
    {
        [Fact]
        public void ReporterRaisesEventsWithTheCurrentTaskKey()
        {
            var reporter = new ProgressReporter();
            var events = new List<string>();
            // Each handler records its event as text, so a single comparison checks both the order
            // of events and their arguments.
            reporter.TaskCreated += (s, e) => events.Add($"created {e.Key} in {e.ParentKey ?? "-"}: {e.Description} known {e.HasKnownEndpoint} max {e.Max}");
            reporter.TaskStarted += (s, e) => events.Add($"started {e.Key}");
            reporter.TaskIncremented += (s, e) => events.Add($"incremented {e.Key} by {e.Increment}");
            reporter.TaskFinished += (s, e) => events.Add($"finished {e.Key}");

            reporter.CreateTask("all", null, "Calculate", 2);
            reporter.CreateIndeterminateTask("read", "all", "Read");
            reporter.BeginTask("all");
            reporter.BeginTask("read");
            // Beginning read inside all makes read current, and ending it makes all current again.
            Assert.Equal("read", reporter.CurrentTaskKey);
            reporter.Increment(3);
            reporter.EndTask();
            Assert.Equal("all", reporter.CurrentTaskKey);
            // Increment with no argument adds 1.
            reporter.Increment();
            reporter.EndTask();

            Assert.Equal(new[]
            {
                "created all in -: Calculate known True max 2",
                "created read in all: Read known False max 0",
                "started all", "started read", "incremented read by 3", "finished read",
                "incremented all by 1", "finished all",
            }, events);
        }

        [Fact]
        public void ParentSumsOnlyChildrenWithAKnownEnd()
        {
            var parent = new Tracker { ID = "p" };
            var sized = new Tracker { ID = "a", Max = 4 };
            var open = new Tracker { ID = "b" };
            parent.Add(sized);
            parent.Add(open);
            // Adding sized a second time still leaves two children.
            parent.Add(sized);
            Assert.Equal(2, parent.Children.Count);
            // Max sums only the children with a known end, here 4 from sized, since open has no
            // Max.
            Assert.Equal(4, parent.Max);

            sized.Increment(3);
            open.MarkAsActive();
            open.Increment(5);
            Assert.Equal(3, parent.Value);
            // The 5 from open is ignored, so the parent's Value is 3 and its Percent is 3 / 4 =
            // 75.
            Assert.Equal(75f, parent.Percent);

            sized.Increment(10);
            Assert.Equal(4, sized.Value);
            // Value stops at Max, 4, and Percent stays at 99 until the tracker is marked
            // completed; marking it active again drops it back to 99.
            Assert.Equal(99f, sized.Percent);
            sized.MarkAsCompleted();
            Assert.Equal(100f, sized.Percent);
            sized.MarkAsActive();
            Assert.Equal(99f, sized.Percent);
            sized.Reset();
            // Resetting the child brings the parent's Value back to 0.
            Assert.Equal(0, parent.Value);
        }

        [Fact]
        public void IndeterminateOnlyWhileActive()
        {
            var tracker = new Tracker();
            Assert.False(tracker.ShowAsIndeterminate);
            tracker.MarkAsActive();
            // A tracker with no Max shows as indeterminate only while active; once it has a Max,
            // it does not.
            Assert.True(tracker.ShowAsIndeterminate);
            Assert.Equal(0f, tracker.Percent);
            tracker.MarkAsCompleted();
            Assert.False(tracker.ShowAsIndeterminate);
            tracker.Max = 10;
            tracker.MarkAsActive();
            Assert.False(tracker.ShowAsIndeterminate);
        }

        [Fact]
        public void SortOrderGrowsPerLevelAndPutsChildrenAfterTheirParent()
        {
            var root = new Tracker { ID = "r" };
            var first = new Tracker { ID = "1" };
            var second = new Tracker { ID = "2" };
            var nested = new Tracker { ID = "1a" };
            root.Add(first);
            root.Add(second);
            first.Add(nested);
            // The root is "0", and each child appends a hyphen and its three-digit position among
            // its siblings, in the order they were added.
            Assert.Equal(new[] { "0", "0-000", "0-001", "0-000-000" }, new[] { root, first, second, nested }.Select(t => t.SortOrder));

            var sorted = new List<Tracker> { second, nested, root, first };
            // The sorter orders depth first: r, then 1 and its child 1a, then 2.
            sorted.Sort(new TrackerSorter().Compare);
            Assert.Equal(new[] { "r", "1", "1a", "2" }, sorted.Select(t => t.ID));
        }
    }
}
