/*
 * Spawns and ticks pooled particle effects. LoadEffectResAsync requests one prefab per
 * EffectInfoDict key and stores each in prefabDict as its load callback arrives. Display creates a
 * pool for an effect name on first use, once that prefab is available, then spawns an Effect,
 * places it, restarts it and tracks it in effectList. When an Effect's time runs out it despawns
 * itself, and the despawn action parks it off-screen and removes it from effectList.
 */
using LuaFramework;
using PureMVC.Patterns;
using System;
using System.Collections.Generic;
using UnityEngine;

namespace BraveRix.Fishing3D.View
{
    public class EffectView
    {
        public const string NAME = "EffectView";

        private Transform poolRoot;
        private DictionaryObjectPoolEx objectPoolDict = new DictionaryObjectPoolEx();
        private Dictionary<string, GameObject> prefabDict;
        private List<Effect> effectList = new List<Effect>();

        private Transform PoolRoot
        {
            get
            {
                // The root is created on first use under the UI camera, on layer 8, with zero
                // local position and unit scale.
                if (this.poolRoot == null)
                {
                    GameObject go = new GameObject("EffetPoolRoot");
                    go.layer = 8;
                    poolRoot = go.transform;
                    poolRoot.parent = Singleton<SceneRuntime>.Instance.UICamera;
                    poolRoot.localPosition = Vector3.zero;
                    poolRoot.localScale = Vector3.one;
                }
                return poolRoot;
            }
        }

        public void LoadEffectResAsync()
        {
            // Loading runs once; later calls return as soon as prefabDict exists, even if loads
            // are still pending.
            if (prefabDict != null)
            {
                return;
            }
            this.prefabDict = new Dictionary<string, GameObject>();
            //启动协程，加载特效资源资源
            ResourceManager resourceManager = LuaHelper.GetResourceManager("Fishing3D");
            List<string> loadAssetNameList = new List<string>(Singleton<SceneRuntime>.Instance.EffectInfoDict.Keys);
            for (int i = 0; i < loadAssetNameList.Count; ++i)
            {
                // Copying the key into a per-iteration local gives each load callback its own
                // asset name.
                string embeddedAssetName = loadAssetNameList[i];
                resourceManager.LoadAsset("Effects", embeddedAssetName, false, delegate (UnityEngine.Object prefab)
                {
                    prefabDict.Add(embeddedAssetName, prefab as GameObject);
                });
            }
        }

        /// <summary>
        /// 展示特效动画
        /// </summary>
        /// <param name="vo"></param>
        public void Display(DisplayEffectVO vo)
        {
            // When there is no pool for this name yet, one is created from the loaded prefab;
            // until that prefab arrives, the request is dropped with a warning.
            if (objectPoolDict[vo.name] == null)
            {
                GameObject effectPrefab;
                if ((this.prefabDict != null) && this.prefabDict.TryGetValue(vo.name, out effectPrefab))
                {
                    this.objectPoolDict.AddObjectPool(vo.name, effectPrefab, PoolRoot, CustomSpwanAction, CustomDespawnAction, () => { return new Effect(); });
                }
                else
                {
                    Debug.LogWarningFormat("[WARN] {0} Loading in the background !", vo.name);
                    return;
                }
            }
            Effect effect = objectPoolDict[vo.name].Spawn<Effect>();
            effect.PoolObject.transform.position = vo.position;
            // Scale is set back to one on every spawn, and the position comes from the VO.
            effect.PoolObject.transform.localScale = Vector3.one;
            // Reset zeroes the alive time and restarts the particles before the effect is tracked.
            effect.Reset();
            effectList.Add(effect);
        }

        private void CustomSpwanAction(IPoolObject poolObject)
        {
        }

        private void CustomDespawnAction(IPoolObject poolObject)
        {
            Effect effect = (Effect)poolObject;
            // Parks the despawned object at -3000 on each axis and stops ticking it.
            effect.PoolObject.transform.position = new Vector3(-3000, -3000, -3000);
            effectList.Remove(effect);
        }

        /// <summary>
        /// 调用特效更新
        /// </summary>
        /// <param name="delta"></param>
        public void Update(float delta)
        {
            for (int i = 0; i < this.effectList.Count; i++)
            {
                if (!this.effectList[i].Update(delta))
                {
                }
            }
        }
    }
}
