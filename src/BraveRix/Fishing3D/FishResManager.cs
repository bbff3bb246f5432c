/*
 * Loads the fish prefabs Fish0 through Fish25 in a coroutine and keeps them by index. It also
 * holds group and group path-time tables that other code supplies through the setters, and lookups
 * index those tables directly by group, path, group-data and position IDs. Init must finish, as
 * signalled by its callback, before GetFishObj can return every prefab. Until then the list is
 * empty or only partly filled.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using LuaFramework;
using UnityEngine;

namespace BraveRix.Fishing3D
{
    public class FishResManager : Singleton<FishResManager>
    {
        private List<GroupDataList> m_FishGroupList = new List<GroupDataList>();
        private List<ImprovedGroupDataPathTime> m_FishGroupPathTimeList = new List<ImprovedGroupDataPathTime>();
        private List<UnityEngine.Object> m_FishObjList = new List<UnityEngine.Object>();

        public int FishGroupListCount
        {
            get { return m_FishGroupList.Count; }
        }

        public int FishObjCount
        {
            get { return m_FishObjList.Count; }
        }

        public void Init(Action<bool> callbackAction)
        {
            Utility.StartCoroutine(InitProcedure(callbackAction));
        }

        System.Collections.IEnumerator InitProcedure(Action<bool> callbackAction) 
        {
            m_FishObjList.Clear();

            ResourceManager rm = LuaHelper.GetResourceManager("Fishing3D");

            // Names are built from the loop index, so a prefab's list index equals the number in
            // its name.
            byte targetCount = 26;
            for (byte i = 0; i < targetCount; i++) {
                var fishPrefabName = String.Format("Fish{0}", i);
                var fishPrefab = rm.GetAssetObject(fishPrefabName);
                // A prefab that is not yet available is polled again once per frame until the
                // resource manager returns it. The callback therefore fires only after all 26 have
                // been found.
                while (fishPrefab == null) {
                    yield return null;
                    fishPrefab = rm.GetAssetObject(fishPrefabName);
                }
                m_FishObjList.Add(fishPrefab);
            }

            // The callback is only ever passed true.
            callbackAction.Invoke(true);
        }

        /// <summary>
        /// Keeps the caller's list object itself, not a copy, so later edits by the caller show up
        /// here; SetGroupPathTime does the same.
        /// </summary>
        public void SetGroupData(List<GroupDataList> gdl)
        {
            m_FishGroupList = gdl;
        }

        public void SetGroupPathTime(List<ImprovedGroupDataPathTime> gdpt)
        {
            m_FishGroupPathTimeList = gdpt;
        }

        /// <summary>
        /// Returns null both for a group ID past the end of the list and for a null slot.
        /// </summary>
        public GroupDataList GetFishGroup(ushort groupID)
        {
            if (m_FishGroupList.Count <= groupID || m_FishGroupList[groupID] == null)
            {
                return null;
            }
            return m_FishGroupList[groupID];
        }

        private ImprovedGroupDataPathTime GetFishGroupPathTime(ushort groupID)
        {
            if (m_FishGroupPathTimeList.Count <= groupID || m_FishGroupPathTimeList[groupID] == null)
            {
                return null;
            }
            return m_FishGroupPathTimeList[groupID];
        }

        public float GetPathGroupFishTime(ushort groupID, ushort pathID)
        {
            var gpt = GetFishGroupPathTime(groupID);
            return gpt.PathGroupFishTimeList[pathID];
        }

        /// <summary>
        /// Finds the first path-time entry whose PathIndex equals pathID, then reads the alive and
        /// wait times at [groupDataIndex][posListIndex]. If nothing matches, it logs an error and
        /// returns false with aliveTime set to float.MaxValue and waitTime set to 0.
        /// </summary>
        public bool GetFishGroupFishTime(ushort groupID, ushort pathID, ushort groupDataIndex, ushort posListIndex, out float aliveTime, out float waitTime)
        {
            var gpt = GetFishGroupPathTime(groupID);
            FishGroupFishesPathTime[] pathTimeList = null;
            for (int i = 0; i < gpt.FishGroupFishTimeList.Length; i++)
            {
                var fgpt = gpt.FishGroupFishTimeList[i];
                if (fgpt.PathIndex == pathID)
                {
                    pathTimeList = fgpt.PathTimeList;
                    break;
                }
            }

            if (pathTimeList == null)
            {
                UnityEngine.Debug.LogErrorFormat("[ERROR] 没有找到鱼的时长，GroupIndex: {0}, PathID: {1}, GroupDataIndex: {2}, PosListIndex: {3}.", groupID, pathID, groupDataIndex, posListIndex);
                aliveTime = float.MaxValue;
                waitTime = 0;
                return false;
            }

            aliveTime = pathTimeList[groupDataIndex].FishTimeList[posListIndex];
            waitTime = pathTimeList[groupDataIndex].FishWaitTimeList[posListIndex];

            return true;
        }

        /// <summary>
        /// An index past the end returns null instead of throwing.
        /// </summary>
        public UnityEngine.Object GetFishObj(byte idx)
        {
            if (m_FishObjList.Count <= idx)
            {
                return null;
            }
            return m_FishObjList[idx];
        }


        public void Dispose()
        {
            Singleton<FishResManager>.m_Instance = null;
        }
    }
}
