using Xunit;

// the tests share one database, and pb_sysparam.DeleteAllTable empties tables that others write
[assembly: CollectionBehavior(DisableTestParallelization = true)]
