// The tests share one database and one running site: they run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
