using System;

namespace BraveRix.Fishing3D
{
    /// <summary>
    /// One fish type's entry in FishsConfig, keyed by ClientID (the fish type). The card and effect
    /// names are empty when the fish has none; a small card name starts with "xyu1" or "xyu2".
    /// </summary>
    [Serializable]
    public class FishInfo
    {
        public ushort ClientID;
        public string DeadEffect0;
        public string DeadEffect1;
        public string BubbleText;
        public string BubbleSound;
        public string DeadBigCard;
        public string DeadBigCardEffect;
        public string DeadSmallCard;
    }
}
