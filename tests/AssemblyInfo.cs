using Xunit;

// The program keeps its state in static fields (function table, constants, the Db connection),
// so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
