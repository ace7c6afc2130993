using Xunit;

// CSession is static and WinForms wants one UI thread: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
