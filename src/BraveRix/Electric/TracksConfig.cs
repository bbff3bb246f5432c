using System;
using System.Collections.Generic;

namespace BraveRix.Electric
{
    /// <summary>
    /// The songs, read from the config bundle's JSON.
    /// </summary>
    [Serializable]
    public class TracksConfig
    {
        public List<Track> trackList;
    }
}
