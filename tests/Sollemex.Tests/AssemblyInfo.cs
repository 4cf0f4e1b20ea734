using Xunit;

// WinForms controls and the libraries' static state are shared, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
