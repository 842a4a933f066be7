using Xunit;

// The console's hardware is global state, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
