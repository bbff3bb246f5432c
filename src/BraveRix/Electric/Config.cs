namespace BraveRix.Electric
{
    /// <summary>
    /// The loaded configs and the current stage's choices.
    /// </summary>
    public static class Config
    {
        public static GameConfig gameConfig;
        public static TracksConfig tracksConfig;
        public static Track curTrack;
        /// <summary>
        /// "A" builds the map from counters, "B" from GameLevelHelper's points.
        /// </summary>
        public static string abTesting = "A";
    }
}
