using Xunit;

// The program's windows share one settings file and one display, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
