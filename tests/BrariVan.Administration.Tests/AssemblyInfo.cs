using Xunit;

// The tests share one database file and the component's static state.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
