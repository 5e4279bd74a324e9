using Xunit;

// CurrentUnits is process-wide state; tests that switch the unit system must not overlap.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
