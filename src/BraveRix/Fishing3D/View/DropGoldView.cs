/*
 * Builds the drop-gold UI panel and spawns pooled coins and score texts for each caught fish.
 * OpenDropGoldView instantiates the panel, finds four template objects under it and wraps each one
 * in an ObjectPoolEx, giving separate pools for own and others' coins and texts. The other public
 * methods depend on those pools. For a catch, the shooter's seat is compared with the local seat
 * to choose pools and clips, the fish rate decides how many coins scatter and how far, and each
 * spawned object is reset, initialised and animated in turn.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;
using System;

namespace BraveRix.Fishing3D.View
{
    public class DropGoldView
    {
        /// <summary>
        /// DropGoldView注册名
        /// </summary>
        public const string NAME = "DropGoldView";

        /// <summary>
        /// These hold only the most recently spawned objects. Each spawn overwrites them, and the
        /// pools own the instances.
        /// </summary>
        DropGold dropGold;
        DropText dropText;
        DropText TurretDropText;

        GameObject SelfGoldPre;
        GameObject SelfTextPre;
        GameObject OtherGoldPre;
        GameObject OtherTextPre;

        ObjectPoolEx SelfGoldPool;
        ObjectPoolEx SelfTextPool;
        ObjectPoolEx OtherGoldPool;
        ObjectPoolEx OtherTextPool;

        /// <summary>
        /// Screen positions for the current catch, rebuilt on every LayoutDropGold call.
        /// </summary>
        List<Vector3> GoldPositionList;

        GameObject gameObject;

        ~DropGoldView()
        {

        }

        private ObjectPoolEx InstancePool(GameObject prefab, Func<IPoolObject> func)
        {

            // Spawned copies share the template's parent, so they sit in the same panel hierarchy.
            // func supplies the IPoolObject wrapper for each copy.
            return new ObjectPoolEx(prefab, prefab.transform.parent, 20, func);

        }


        public void OpenDropGoldView()
        {
            gameObject = Utility.CreateUIPanel("FDropGoldPanel");
            SelfGoldPre = gameObject.transform.Find("Parent/GoldParent/Gold_Self").gameObject;
            SelfTextPre = gameObject.transform.Find("Parent/TextParent/SelfDropLable").gameObject;
            OtherGoldPre = gameObject.transform.Find("Parent/GoldParent/Gold_Other").gameObject;
            OtherTextPre = gameObject.transform.Find("Parent/TextParent/OtherDropLable").gameObject;
            SelfGoldPool = this.InstancePool(SelfGoldPre, () => { return new DropGold(); });
            SelfTextPool = this.InstancePool(SelfTextPre, () => { return new DropText(); });
            OtherGoldPool = this.InstancePool(OtherGoldPre, () => { return new DropGold(); });
            OtherTextPool = this.InstancePool(OtherTextPre, () => { return new DropText(); });
        }

        /// <summary>
        /// 创建飘落的金币
        /// </summary>
        public void CreateDropGold(CatchedFishVO fishVo, int seatIndex)
        {
            // A matching seat means the local player's bullet caught the fish, which gets
            // own-style coins and a pickup sound. Any other seat gets other-player coins with no
            // sound.
            if (fishVo.bulletCollisionResult.seatindex == seatIndex)
            {
                this.LayoutDropGold(fishVo, SelfGoldPool, true);
                Utility.PlaySound("E_pickup");
            }
            else
            {
                this.LayoutDropGold(fishVo, OtherGoldPool, false);
            }
        }

        /// <summary>
        /// 创建金币数量
        /// </summary>
        public void CreateDropText(CatchedFishVO vo, int seatIndex)
        {
            if (vo.bulletCollisionResult.seatindex == seatIndex)
            {
                // Each catch spawns two texts: one rises over the fish, and the other flies from
                // the shooter's seat corner.
                dropText = SelfTextPool.Spawn<DropText>();
                TurretDropText = SelfTextPool.Spawn<DropText>();
            }
            else
            {
                dropText = OtherTextPool.Spawn<DropText>();
                TurretDropText = OtherTextPool.Spawn<DropText>();
            }
            dropText.Rest();
            dropText.InitDropText(vo.fish.ScreenPos, vo.bulletCollisionResult.thisWinScore);
            dropText.PlayAnimation();

            TurretDropText.Rest();
            TurretDropText.TurretWinScoreAni(vo.bulletCollisionResult.seatindex, vo.bulletCollisionResult.thisWinScore);
        }

        private void LayoutDropGold(CatchedFishVO fishVo, ObjectPoolEx pool, bool isSelf)
        {
            // The generator is reseeded from the clock on every call. The int cast keeps only the
            // low 32 bits of the tick count.
            UnityEngine.Random.InitState((int)DateTime.Now.Ticks);
            int FishRate = fishVo.bulletCollisionResult.fishrate;
            int Count = 0;
            int Radius = 0;
            // Range(int, int) excludes its upper bound. So a rate of 5 gives 1 or 2 coins within
            // 60 px, a rate of 40 gives 6 to 8 coins within 120 px, and any rate above 100 gives
            // 10 to 12 coins within 150 px.
            if (FishRate <= 5)
            {
                Count = UnityEngine.Random.Range(1, 3);
                Radius = 60;
            }
            else if (FishRate > 5 && FishRate <= 10)
            {
                Count = UnityEngine.Random.Range(2, 4);
                Radius = 80;
            }
            else if (FishRate > 10 && FishRate <= 20)
            {
                Count = UnityEngine.Random.Range(3, 5);
                Radius = 100;
            }
            else if (FishRate > 20 && FishRate <= 30)
            {
                Count = UnityEngine.Random.Range(3, 6);
                Radius = 100;
            }
            else if (FishRate > 30 && FishRate <= 50)
            {
                Count = UnityEngine.Random.Range(6, 9);
                Radius = 120;
            }
            else if (FishRate > 50 && FishRate <= 100)
            {
                Count = UnityEngine.Random.Range(6, 9);
                Radius = 120;
            }
            else
            {
                Count = UnityEngine.Random.Range(10, 13);
                Radius = 150;
            }
            GoldPositionList = new List<Vector3>();
            // A single coin sits exactly on the fish, while more coins are scattered by
            // RandomDiffrentPoint.
            if (Count == 1)
            {
                GoldPositionList.Add(fishVo.fish.ScreenPos);
            }
            else
            {
                this.RandomDiffrentPoint(Count, Radius, fishVo);
            }
            this.ProductGold(pool, GoldPositionList.Count, fishVo.bulletCollisionResult.seatindex, isSelf);
        }

        private void ProductGold(ObjectPoolEx pool, int count, int seatIndex, bool isSelf)
        {
            // Every coin gets the shooter's seat, so its flight ends at that seat's entry in
            // DropGold.PosArray.
            for (int i = 0; i < count; i++)
            {
                dropGold = pool.Spawn<DropGold>();
                dropGold.Reset();
                dropGold.InitDropGold(GoldPositionList[i], seatIndex, isSelf);
                dropGold.PlayAnimation();
            }
        }

        private void RandomDiffrentPoint(int count, float radius, CatchedFishVO fishVo)
        {
            // A random point in the circle around the fish is kept only if it lies at least 50 px
            // from every point already kept. The loop repeats until count points exist.
            while (GoldPositionList.Count < count)
            {
                bool isCreate = true;
                // Whole-degree angles from 0 to 359 with a uniformly drawn radius, so points fall
                // more densely near the fish than near the rim.
                float angle = UnityEngine.Random.Range(0, 360) * Mathf.Deg2Rad;
                float randomRadius = UnityEngine.Random.Range(0f, radius);
                Vector3 newVector = new Vector3(randomRadius * Mathf.Cos(angle) + fishVo.fish.ScreenPos.x, randomRadius * Mathf.Sin(angle) + fishVo.fish.ScreenPos.y, 0);
                if (GoldPositionList.Count > 0)
                {
                    for (int index = 0; index < GoldPositionList.Count; index++)
                    {
                        if (Vector3.Distance(GoldPositionList[index], newVector) < 50f)
                        {
                            isCreate = false;
                            break;
                        }
                    }
                    if (isCreate)
                    {
                        GoldPositionList.Add(newVector);
                    }
                }
                else
                {
                    GoldPositionList.Add(newVector);
                }
            }
        }


        public void Destroy()
        {
            // Destroying the panel also destroys the templates and every pooled copy parented
            // under it.
            GameObject.Destroy(gameObject);
        }
    }
}
