using Xunit;

// The client's forms and web service are singletons: the tests run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
