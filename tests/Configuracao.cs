using Xunit;

// The app runs on one main thread with Xamarin.Forms' static state, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
