/*
 * Fits the fishing scene to the screen and to touch input. When the resolution does not already
 * fit, it scales the background and the bullet collision border by the resolution ratio. It also
 * adds or removes the UI camera in EasyTouch's list of GUI cameras.
 */
using System.Collections.Generic;
using UnityEngine;
using HedgehogTeam.EasyTouch;
using FishNetMsgProtocol;

/// <summary>
/// 场景
/// </summary>
namespace BraveRix.Fishing3D.View
{
    public class SceneView
    {
        public const string NAME = "Fishing3D.SceneView";

        /// <summary>
        /// 场景
        /// </summary>
        private GameObject sceneBackground;

        /// <summary>
        /// 碰撞边界对象
        /// </summary>
        private GameObject bulletCollisionBorder;

        /// <summary>
        /// 构造函数
        /// </summary>
        public SceneView()
        {

        }

        ~SceneView()
        {

        }

        /// <summary>
        /// 初始化
        /// </summary>
        public void Initialize()
        {
            sceneBackground = GameObject.Find("SceneBackground");
            bulletCollisionBorder = GameObject.Find("BulletCollisionBorder");
        }

        public void Fit()
        {
            if (!Singleton<SceneRuntime>.Instance.CheckResolutionFit())
            {
                // The objects are looked up again on every fit, so Fit works even if Initialize
                // was never called.
                this.Initialize();

                Vector2 ratio = Singleton<SceneRuntime>.Instance.GetResolutionRatio(2000f);

                // Only x and y take the ratio; z stays 1.
                Vector3 localscal = new Vector3(ratio.x, ratio.y, 1);

                sceneBackground.transform.localScale = localscal;
                bulletCollisionBorder.transform.localScale = localscal;
            }
        }

        public void BindUiCameraToEasytouch()
        {
            EasyTouch easyTouch = GameObject.Find("Easytouch").GetComponent<EasyTouch>();
            // Pairs with DisbindCameraToEasyTouch, which removes the same camera component from
            // the list.
            easyTouch.nGUICameras.Add(Singleton<SceneRuntime>.Instance.UICamera.GetComponent<Camera>());
        }

        public void DisbindCameraToEasyTouch()
        {
            EasyTouch easyTouch = GameObject.Find("Easytouch").GetComponent<EasyTouch>();
            easyTouch.nGUICameras.Remove(Singleton<SceneRuntime>.Instance.UICamera.GetComponent<Camera>());
        }

    }

}
