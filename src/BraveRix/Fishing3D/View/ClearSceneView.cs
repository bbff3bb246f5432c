/*
 * Plays the screen-clearing wave and hands the live fish over to it. ShowWave ends any wave in
 * progress and turns the shared wave path to run left-to-right or right-to-left. It instantiates
 * the matching wave prefab on first use and reuses it afterward, restarts it, and gives each live
 * fish a FishOptTimer tied to that wave and path. Update ticks the current wave each frame and
 * forgets it once the wave reports it has finished. One wave object is kept per direction, and
 * lastWave points to whichever is showing.
 */
using LuaFramework;
using BraveRix.Fishing3D.Model;
using System;
using UnityEngine;

namespace BraveRix.Fishing3D.View
{
    public class ClearSceneView
    {
        public const string NAME = "Fishing3D.ClearSceneView";

        private ClearSceneWave lastWave;
        private ClearSceneWave leftWave;
        private ClearSceneWave rightWave;
        
        ~ClearSceneView()
        {

        }
        
        /// <summary>
        /// 显示波浪
        /// </summary>
        public void ShowWave(bool leftToRight, Fish[] fishList)
        {
            if (this.lastWave != null)
            {
                // The previous wave is hidden first so only one wave shows at a time; when the
                // same direction repeats, Reset below shows the object again.
                this.lastWave.ForceEnd();
            }
            if (leftToRight)
            {
                // A 0° turn about Y keeps the path as authored. The other branch turns it 180°, so
                // the same path runs the opposite way.
                Singleton<PathManager>.Instance.WavePath.SetWorldMatrix(Matrix4x4.TRS(Vector3.zero, Quaternion.AngleAxis(0f, Vector3.up), Vector3.one));
                if (this.leftWave == null) {
                    this.leftWave = this.GetClearSceneWave("ClearScene_Wave_0");
                }
                this.lastWave = this.leftWave;
            }
            else
            {
                Singleton<PathManager>.Instance.WavePath.SetWorldMatrix(Matrix4x4.TRS(Vector3.zero, Quaternion.AngleAxis(180f, Vector3.up), Vector3.one));
                if (this.rightWave == null) {
                    this.rightWave = this.GetClearSceneWave("ClearScene_Wave_1");
                }
                this.lastWave = this.rightWave;
            }
            // GetClearSceneWave returns null while the prefab is still loading. In that case
            // nothing is shown and the cached field stays null, so the next call tries again.
            if (lastWave == null) {
                return;
            }
            this.lastWave.Reset();
            if (fishList != null)
            {
                for (int i = 0; i < fishList.Length; i++)
                {
                    Fish fish = fishList[i];
                    // Fish that are still delayed or already caught keep their current behaviour.
                    if (fish.Delay || fish.Catched) {
                        continue;
                    }
                    FishOptTimer timerOpt = new FishOptTimer(lastWave, Singleton<PathManager>.Instance.WavePath, leftToRight);
                    // Clearing first makes the wave timer the fish's only operation.
                    fish.ClearOpt();
                    fish.AddOpt(timerOpt);
                }
            }
        }

        /// <summary>
        /// 隐藏波浪
        /// </summary>
        public void HideWave()
        {
            if (this.lastWave != null)
            {
                this.lastWave.ForceEnd();
            }
        }

        /// <summary>
        /// 更新
        /// </summary>
        /// <param name="delta"></param>
        public bool Update(float delta)
        {
            if (this.lastWave != null)
            {
                if (!this.lastWave.Update(delta))
                {
                    // Update returns false only once the wave finished on an earlier frame, so the
                    // reference is dropped one frame after the wave hides.
                    this.lastWave = null;
                    return false;
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// 加载Prefab
        /// </summary>
        /// <param name="name"></param>
        private ClearSceneWave GetClearSceneWave(string name)
        {
            UnityEngine.Object tmpObject = LuaHelper.GetResourceManager("Fishing3D").GetAssetObject(name);

            if (tmpObject != null)
            {
                GameObject waveGameObject = (GameObject)GameObject.Instantiate(tmpObject);
                waveGameObject.SetActive(false);
                // Each wave lasts 4, with no delay, in the same delta units that Update sums.
                return new ClearSceneWave(waveGameObject, 4.0f, 0);
            }
            else
            {
                Debug.LogWarningFormat("[WARN] ClearScene_Wave_0 Loading in the background ! See Effect Module");
                return null;
            }
        }
    }
}
