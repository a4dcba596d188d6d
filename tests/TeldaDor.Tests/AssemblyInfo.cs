// The stand-in devices listen on fixed ports and the SDK keeps its connection in statics: one test at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
