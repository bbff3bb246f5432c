using System.Collections.Generic;
using FishNetMsgProtocol;
using UnityEngine;

namespace BraveRix.Fishing3D
{
    /// <summary>
    /// The fish in the scene, by id: launched from the server's fish messages along the path data,
    /// moved each frame, caught or hit by the server's collision results, and cleared.
    /// </summary>
    public class SceneFishManager
    {
        private Dictionary<ushort, Fish> m_FishDict = new Dictionary<ushort, Fish>();
        private List<ushort> m_EndList = new List<ushort>();
        private Transform m_FishRoot;

        public SceneFishManager()
        {
        }

        private Transform FishRoot
        {
            get
            {
                if (m_FishRoot == null)
                {
                    m_FishRoot = new GameObject("SceneFish").transform;
                }
                return m_FishRoot;
            }
        }

        public void Update(float delta)
        {
            foreach (var fish in m_FishDict.Values)
            {
                if (!fish.Update(delta))
                {
                    m_EndList.Add(fish.FishID);
                }
            }
            for (int i = 0; i < m_EndList.Count; i++)
            {
                RemoveFish(m_EndList[i]);
            }
            m_EndList.Clear();
        }

        /// <summary>
        /// A fish the server has just let out (SRspServerFish).
        /// </summary>
        public void LaunchFish(NetCmdPack cmdPack)
        {
            var msg = (SRspServerFish)cmdPack.msgPack;
            Launch(msg.fishid, msg.groupid, msg.fishtime, msg.pathindex, msg.fishgroup);
        }

        /// <summary>
        /// Every fish of the scene when joining it (SRspSyncFishs); each has already swum for its
        /// fishtime. The fish shown before are dropped.
        /// </summary>
        public void LaunchAllFishByAsycScene(NetCmdPack cmdPack)
        {
            var msg = (SRspSyncFishs)cmdPack.msgPack;
            ClearAllFish();
            for (int i = 0; i < msg.fishs.Count; i++)
            {
                var fish = msg.fishs[i];
                Launch(fish.fishid, fish.groupid, fish.fishtime, fish.pathindex, fish.fishgroup);
            }
        }

        /// <summary>
        /// fishTime is in milliseconds. A fish whose path is already over is not shown.
        /// </summary>
        private void Launch(int fishID, int groupID, long fishTime, int pathIndex, SyncFishGroup fishGroup)
        {
            ushort id = (ushort)fishID;
            var group = FishResManager.Instance.GetFishGroup((ushort)groupID);
            if (m_FishDict.ContainsKey(id) || group == null)
            {
                Debug.LogWarningFormat("[WARN] Fish {0} of group {1} not launched.", fishID, groupID);
                return;
            }
            int dataIndex = fishGroup == null ? 0 : fishGroup.groupdataindex;
            int posIndex = fishGroup == null ? 0 : fishGroup.poslistindex;
            var data = group.GroupDataArray[dataIndex];

            PathLinearInterpolator path;
            float aliveTime;
            float waitTime;
            if (group.PathGroup)
            {
                path = PathManager.Instance.GetPathGroup(pathIndex)[posIndex];
                aliveTime = FishResManager.Instance.GetPathGroupFishTime((ushort)groupID, (ushort)pathIndex);
                waitTime = 0;
            }
            else
            {
                path = PathManager.Instance.GetPath(pathIndex);
                FishResManager.Instance.GetFishGroupFishTime((ushort)groupID, (ushort)pathIndex, (ushort)dataIndex, (ushort)posIndex, out aliveTime, out waitTime);
            }

            float swum = fishTime * 0.001f - waitTime;
            if (swum >= aliveTime)
            {
                return;
            }
            float speed = path.Length / aliveTime;
            var fish = new Fish(id, data.FishType, FishResManager.Instance.GetFishObj(data.FishType), FishRoot, -swum);
            var opt = new FishOptPath(path, 0, 0, speed, Mathf.Max(swum, 0) * speed, data.PosList[posIndex], false);
            opt.SetDeadData(0, true, null);
            fish.AddOpt(opt);
            m_FishDict.Add(id, fish);
        }

        public Fish FindFishByID(ushort fishID)
        {
            Fish fish;
            m_FishDict.TryGetValue(fishID, out fish);
            return fish;
        }

        public Fish[] GetAllFish()
        {
            return new List<Fish>(m_FishDict.Values).ToArray();
        }

        /// <summary>
        /// A caught fish dissolves and stays findable until it is gone; a hit only flashes.
        /// </summary>
        public void CatchFish(ushort fishID, FishCatchEventType eventType)
        {
            var fish = FindFishByID(fishID);
            if (fish == null)
            {
                return;
            }
            if (eventType == FishCatchEventType.CATCH_EVENT_CATCHED)
            {
                fish.Catch();
            }
            else
            {
                fish.Attack();
            }
        }

        /// <summary>
        /// The most valuable fish (the highest fish type) that can be locked.
        /// </summary>
        public Fish SearchCanLockedFish()
        {
            Fish best = null;
            foreach (var fish in m_FishDict.Values)
            {
                if (CanLock(fish) && (best == null || fish.FishType > best.FishType))
                {
                    best = fish;
                }
            }
            return best;
        }

        /// <summary>
        /// The lockable fish nearest to a screen point (pixels).
        /// </summary>
        public Fish SearchCanLockedFish(Vector3 screenPos)
        {
            Fish best = null;
            float bestDistance = float.MaxValue;
            foreach (var fish in m_FishDict.Values)
            {
                if (!CanLock(fish))
                {
                    continue;
                }
                var fishPos = fish.ScreenPos;
                float distance = Vector2.Distance(new Vector2(fishPos.x, fishPos.y), new Vector2(screenPos.x, screenPos.y));
                if (distance < bestDistance)
                {
                    best = fish;
                    bestDistance = distance;
                }
            }
            return best;
        }

        public void ClearAllFish()
        {
            foreach (var fish in m_FishDict.Values)
            {
                fish.Destroy();
            }
            m_FishDict.Clear();
        }

        private bool CanLock(Fish fish)
        {
            return !fish.Catched && !fish.Delay && Utility.CheckPointInScreen(fish.ScreenPos);
        }

        private void RemoveFish(ushort fishID)
        {
            m_FishDict[fishID].Destroy();
            m_FishDict.Remove(fishID);
        }
    }
}
