using Xunit;

// The VM keeps its image in static state, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
