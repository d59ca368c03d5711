using Xunit;

// The DAL works through one static database provider, so tests run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
