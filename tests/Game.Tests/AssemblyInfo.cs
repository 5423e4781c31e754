using Xunit;

// Test classes share the game's static state (singletons, PlayerPrefs, the frame loop).
[assembly: CollectionBehavior(DisableTestParallelization = true)]
