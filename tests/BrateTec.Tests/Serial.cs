// The program runs on one UI thread and its classes set up shared statics on first use, so the
// tests run one at a time as the program itself would.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
