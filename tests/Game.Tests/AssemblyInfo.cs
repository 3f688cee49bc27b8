// The engine stand-in is one static world: tests that run frames must not overlap.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
