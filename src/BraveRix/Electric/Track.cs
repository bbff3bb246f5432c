using System;

namespace BraveRix.Electric
{
    /// <summary>
    /// One song of the game: its audio and MIDI assets and its tuning.
    /// </summary>
    [Serializable]
    public class Track
    {
        public int id;
        public int index;
        public string name;
        public int level;
        /// <summary>
        /// Player speed in units per 1/60 s.
        /// </summary>
        public float speed;
        public string audioZip;
        public string audioName;
        public string midiZip;
        public string midiName;
        public float smoothCam;
        public float[] zoomCam;
    }
}
