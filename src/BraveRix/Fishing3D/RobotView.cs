/*
 * Owns the robot turrets. Initialize caches the turret parent and config dictionaries from
 * SceneRuntime and creates the list. CreateRobot builds and registers one robot for a seated
 * player, Update ticks each robot, and Remove and RemoveAll destroy them. Initialize must run
 * before CreateRobot, Remove, RemoveAll and GetRobot, since those use the list and dictionaries
 * without a null check. Update and SetFishCache tolerate a null list.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using FishNetMsgProtocol;

namespace BraveRix.Fishing3D
{
    public class RobotView
    {
        /// <summary>
        /// Holds the most recently created robot; Update and Remove work through RobotList instead.
        /// </summary>
        private Robot RobotIns;
        private List<Robot> RobotList;
        private Transform RobotParent;
        private Dictionary<int, TurretViewInfo> TurretViewDic;
        private Dictionary<int, TurretData> TurretDataDic;
        private Dictionary<int, SkillInfo> SkillDataDic;

        public RobotView()
        {

        }

        /// <summary>
        /// 初始化Robot
        /// </summary>
        public void Initialize()
        {
            this.RobotParent = Singleton<SceneRuntime>.Instance.UICamera.Find("FTurretPanel(Clone)/Parent").transform;
            this.TurretViewDic = Singleton<SceneRuntime>.Instance.TurretViewDict;
            this.TurretDataDic = Singleton<SceneRuntime>.Instance.TurretDataDict;
            this.SkillDataDic = Singleton<SceneRuntime>.Instance.SkillInfoDict;
            this.RobotList = new List<Robot>();
        }

        /// <summary>
        /// 执行Robot更新
        /// </summary>
        /// <param name="delta">每秒时间</param>
        public void Update(float delta)
        {
            if (this.RobotList != null && this.RobotList.Count > 0)
            {
                for (int i = 0; i < this.RobotList.Count; i++)
                {
                    if (this.RobotList[i] != null)
                    {
                        this.RobotList[i].Update(delta);
                    }
                    else
                    {
                        this.RobotList.Remove(this.RobotList[i]);
                    }
                }
            }
        }

        /// <summary>
        /// 创建Robot实体
        /// </summary>
        /// <param name="player">玩家数据</param>
        public void CreateRobot(SeatPlayer player)
        {
            this.RobotIns = new Robot();
            TurretViewInfo viewInfo;
            // The seat index selects the turret's view layout, and TryGetValue leaves viewInfo
            // null for an unknown seat.
            this.TurretViewDic.TryGetValue(player.seatindex, out viewInfo);
            TurretData turretData;
            // Robot turrets always take the TurretData entry with key 1 rather than a per-player
            // choice.
            this.TurretDataDic.TryGetValue(1, out turretData);
            // A robot is never the local player, so its turret sends no notifications.
            this.RobotIns.Init(viewInfo, this.RobotParent, false, player, turretData, null, Utility.GetRoomType());
            // Attribute runs after Init and builds the bullet and net pools from the turret's
            // OtherBullet and OtherNet children.
            this.RobotIns.Attribute();
            this.RobotList.Add(this.RobotIns);
        }

        /// <summary>
        /// 删除Robot实体
        /// </summary>
        /// <param name="seatIndex"></param>
        public void Remove(int seatIndex)
        {
            for (int i = 0; i < RobotList.Count; i++)
            {
                // A robot with a matching SeatIndex has its objects destroyed before it is taken
                // out of the list.
                if (RobotList[i].SeatIndex == seatIndex)
                {
                    RobotList[i].DestroyObject();
                    RobotList.Remove(RobotList[i]);
                }
            }
        }

        /// <summary>
        /// 删除所有Robot
        /// </summary>
        public void RemoveAll()
        {
            // Walking backward means RemoveAt never shifts an entry that has not been visited yet.
            for (int i = RobotList.Count - 1; i >= 0; i--)
            {
                RobotList[i].DestroyObject();
                RobotList.RemoveAt(i);
            }
        }

        /// <summary>
        /// Returns the first robot in the given seat, or logs an error and returns null when none
        /// matches.
        /// </summary>
        private Robot GetRobot(int seatIndex)
        {
            for (int i = 0; i < this.RobotList.Count; i++)
            {
                if (RobotList[i].SeatIndex == seatIndex)
                {
                    return this.RobotList[i];
                }
            }
            UnityEngine.Debug.LogError("Get Robot From RobotList Is Null!");
            return null;
        }
        /// <summary>
        /// 设置Robot缓存鱼类
        /// </summary>
        /// <param name="fish"></param>
        public void SetFishCache(Fish fish)
        {
            if (this.RobotList != null && this.RobotList.Count > 0)
            {
                for (int i = 0; i < RobotList.Count; i++)
                {
                    // Overwrites each robot's lock target with the same fish.
                    RobotList[i].LockedFish = fish;
                }
            }
        }

        ~RobotView()
        {

        }
    }
}
