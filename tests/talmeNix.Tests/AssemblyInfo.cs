using Xunit;

// Every j0MCDLL rebuilds PAP_EnumList's static tables, so no two tests run at once.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
