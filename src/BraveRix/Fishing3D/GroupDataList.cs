using System;
using UnityEngine;

namespace BraveRix.Fishing3D
{
    /// <summary>
    /// One fish group of FishSpawnData, found by the group id the server sends. A server fish names
    /// its entry with fishgroup.groupdataindex and its place in that entry with poslistindex.
    /// </summary>
    [Serializable]
    public class GroupDataList
    {
        /// <summary>
        /// False: the whole group swims one path, each fish offset by its PosList entry. True: the
        /// server's path index names a path group, and poslistindex picks the fish's own path in it.
        /// </summary>
        public bool PathGroup;
        public GroupData[] GroupDataArray;

        [Serializable]
        public class GroupData
        {
            public byte FishType;
            public Vector3[] PosList;
        }
    }
}
