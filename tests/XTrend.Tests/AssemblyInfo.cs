// Mono's WinForms crashes when forms are shown from tests running in parallel.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
