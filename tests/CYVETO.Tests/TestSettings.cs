using Xunit;

// The database tests share one CYVETODb.config.xml and one session cache: run the tests one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
