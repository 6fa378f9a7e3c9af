using Xunit;

// The windows under test share one WinForms message loop and the static radio link, so the
// test classes run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
