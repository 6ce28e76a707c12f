using Xunit;

// The store's folder and the shared dispatcher list are process-wide: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
