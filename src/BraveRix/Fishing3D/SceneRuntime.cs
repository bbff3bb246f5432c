/*
 * Holds small data records for catches, bullets and fish materials, plus a SceneRuntime singleton
 * that caches scene objects, shaders and JSON config tables on first access. SceneRuntime also
 * maps between a 16:9 design layout and the real screen. UI positions and directions are scaled
 * per axis, and camera clip-plane sizes are compared at a given depth. Both mappings fold a
 * portrait screen or camera into landscape form the first time a correction method runs, and they
 * read fields taken from Screen and Camera.main when the singleton is constructed.
 */
using System;
using System.Collections.Generic;
using LuaFramework;
using UnityEngine;

namespace BraveRix.Fishing3D
{
    public class ReductionDataByte
    {
        public byte Speed;
        public byte Duration1;
        public byte Duration2;
        public byte Duration3;
    }
    
    public class CatchedData
    {
        public byte ClientSeat;
        public byte CatchType;
        public byte SubType;
        public int GoldNum;
        public byte RateIndex;
        public List<CatchFishData> FishList;
        public byte DeadNum;
        public byte GoldFinished;
    }

    public class FishNormalMaterial
    {
        public Shader shaer;
        public Texture2D baseTex;
    }

    public class FishSkillMaterial
    {
        public Shader shader;
        public Texture2D baseTex;
        public Texture2D extraTex;
    }

    public struct CatchFishData
    {
        public byte FishType;
        public Fish FishObj;

        /// <summary>
        /// A FishType of 0xff marks an entry with no fish type.
        /// </summary>
        public bool IsValidFishType()
        {
            return (FishType != 0xff);
        }
    }

    public struct CatchBulletData
    {
        public byte LauncherType;
        public byte RateIndex;
        public Bullet BulletObj;

        /// <summary>
        /// Valid when a bullet object is attached or the launcher type is not 0xff; invalid only
        /// when both are missing.
        /// </summary>
        public bool IsValid()
        {
            return (BulletObj != null || LauncherType != 0xff);
        }
    }

    public class SceneRuntime : Singleton<SceneRuntime>
    {
        private Transform m_UIRoot;
        /// <summary>
        /// Found once by name and then cached. Unity's equality treats a destroyed object as null,
        /// so the lookup reruns if the UI root is destroyed. An object named "UI Root" must exist,
        /// or reading .transform throws.
        /// </summary>
        public Transform UIRoot {
            get {
                if (null == m_UIRoot) {
                    m_UIRoot = GameObject.Find("UI Root").transform;
                }
                return m_UIRoot;
            }
        }

        private Transform m_UICamera;
        public Transform UICamera {
            get {
                if (m_UICamera == null) {
                    // A child named Camera under UIRoot, cached the same way.
                    m_UICamera = UIRoot.Find("Camera");
                }
                return m_UICamera;
            }
        }

        private float _uiDevRootScale;


        /// <summary>
        /// The design aspect is 16:9; uiFitAspect is the real screen's width over height, read once
        /// when the singleton is built.
        /// </summary>
        private float uiDevAspect = 1.777778f;
        private float uiFitAspect = (float)Screen.width / (float)Screen.height;

        private float uiDevRootScale {
            get {
                // Zero stands for "not yet computed", so the scale is worked out on first read.
                if (_uiDevRootScale == 0) {
                    _uiDevRootScale = GetDevUIRootScale();
                }
                return _uiDevRootScale;
            }
            set { _uiDevRootScale = value; }
        }

        /// <summary>
        /// Per-axis ratio of the real screen size to the design size; CorrectUIFitParams replaces
        /// it for portrait screens.
        /// </summary>
        private Vector2 uiResolutionRatio = new Vector2(Screen.width / Constants.DevScreenWidth, Screen.height / Constants.DevScreenHeight);
        /// <summary>
        /// Two divided by the screen height in pixels, so a 1080-pixel-high screen gives about
        /// 0.00185.
        /// </summary>
        private float uiFitRootScale = 2.0f / Screen.height;

        /// <summary>
        /// On a portrait screen the longer side is treated as the width. For example, 1080x1920
        /// gives aspect 0.5625, which is inverted to 1.7778, with fitWidth 1920 and fitHeight 1080.
        /// After this the aspect is at least 1, so later calls change nothing.
        /// </summary>
        void CorrectUIFitParams()
        {
            if (uiFitAspect < 1)
            {
                uiFitAspect = 1.0f / uiFitAspect;

                float fitWidth = Screen.width;
                float fitHeight = Screen.height;
                if (fitWidth < fitHeight)
                {
                    float tmp = fitWidth;
                    fitWidth = fitHeight;
                    fitHeight = tmp;
                }
                uiResolutionRatio = new Vector2(fitWidth / Constants.DevScreenWidth, fitHeight / Constants.DevScreenHeight);
                uiFitRootScale = 2.0f / fitHeight;

                // The aspect is inverted above before this call, so the CorrectUIFitParams call
                // inside GetDevUIRootScale sees it at least 1 and returns at once instead of
                // recursing.
                uiDevRootScale = GetDevUIRootScale();
            }
        }

        /// <summary>
        /// Screens narrower than 16:9 use a taller reference height, DevScreenWidth divided by the
        /// aspect and rounded, so the design width still fits; a 4:3 screen gives 0.75 times
        /// DevScreenWidth. Wider screens use DevScreenHeight. The result is 2 divided by that
        /// height.
        /// </summary>
        float GetDevUIRootScale()
        {
            CorrectUIFitParams();

            float refHeight = uiDevAspect > uiFitAspect ? Mathf.RoundToInt(Constants.DevScreenWidth / uiFitAspect) : Constants.DevScreenHeight;
            return 2.0f / refHeight;
        }
        

        public bool CheckUIResolutionFit()
        {
            CorrectUIFitParams();

            // Mathf.Approximately absorbs float rounding, so a 1920x1080 screen counts as 16:9.
            return Mathf.Approximately(uiDevAspect, uiFitAspect);
        }

        /// <summary>
        /// Scales x and y by the resolution ratio, then scales the whole vector, z included, by
        /// uiFitRootScale over uiDevRootScale. GetUIDevPosition undoes these two steps in reverse
        /// order.
        /// </summary>
        public Vector3 GetUIFitPosition(Vector3 devPosition)
        {
            CorrectUIFitParams();

            var fitPosition = new Vector3(devPosition.x * uiResolutionRatio.x,
                                         devPosition.y * uiResolutionRatio.y,
                                         devPosition.z);

            var scale = fitPosition * uiFitRootScale / uiDevRootScale;

            return scale;
        }

        public Vector3 GetUIDevPosition(Vector3 fitPosition)
        {
            CorrectUIFitParams();

            var devScale = fitPosition * uiDevRootScale / uiFitRootScale;

            var devPosition = new Vector3(devScale.x / uiResolutionRatio.x,
                                          devScale.y / uiResolutionRatio.y,
                                          devScale.z);

            return devPosition;
        }

        /// <summary>
        /// Maps the points at one and ten times the direction, then normalises their difference, so
        /// the result follows the per-axis scaling. A zero input yields a zero vector.
        /// </summary>
        public Vector3 GetUIFitDirection(Vector3 devDirection)
        {
            Vector3 devPosition = devDirection;
            Vector3 fitPosition = GetUIFitPosition(devPosition);

            Vector3 devPosition2 = devDirection * 10;
            Vector3 fitPosition2 = GetUIFitPosition(devPosition2);

            Vector3 fitDirection = (fitPosition2 - fitPosition).normalized;

            return fitDirection;
        }

        /// <summary>
        /// The inverse of GetUIFitDirection, built the same way from GetUIDevPosition.
        /// </summary>
        public Vector3 GetUIDevDirection(Vector3 fitDirection)
        {
            Vector3 fitPosition = fitDirection;
            Vector3 devPosition = GetUIDevPosition(fitPosition);

            Vector3 fitPosition2 = fitDirection * 10;
            Vector3 devPosition2 = GetUIDevPosition(fitPosition2);

            Vector3 devDirection = (devPosition2 - devPosition).normalized;

            return devDirection;
        }

        /// <summary>
        /// These fields read Camera.main when the singleton is constructed, so a main camera must
        /// exist by then. fieldOfView is Unity's vertical angle, so fitTwiceTanHalfFOV is the
        /// frustum height at depth 1.
        /// </summary>
        private float fitAspect = Camera.main.aspect;
        private float fitTwiceTanHalfFOV = Mathf.Tan(Camera.main.fieldOfView * 0.5f * Mathf.Deg2Rad) * 2;
        private float devAspect = 1.777778f;
        /// <summary>
        /// The design-side counterpart of fitTwiceTanHalfFOV, paired with the 16:9 devAspect.
        /// </summary>
        private float devTwiceTanHalfFOV = 0.352654f;

        /// <summary>
        /// For a portrait camera, multiplying by the aspect first turns the vertical span into the
        /// horizontal span, which becomes the short side, and then the aspect is inverted. An
        /// aspect of 0.5625 with span 0.8 gives span 0.45 and aspect 1.7778. Once the aspect is at
        /// least 1, later calls change nothing.
        /// </summary>
        void CorrectFitAspect()
        {
            if (fitAspect < 1)
            {
                fitTwiceTanHalfFOV = fitTwiceTanHalfFOV * fitAspect;
                fitAspect = 1.0f / fitAspect;
            }
        }

        /// <summary>
        /// The frustum cross-section at zDepth: height is depth times span, and width is height
        /// times aspect. Depth 10 with span 0.45 gives 4.5 by 8.
        /// </summary>
        public Vector2 GetFitClipPlaneResolution(float zDepth)
        {
            CorrectFitAspect();

            float height = zDepth * fitTwiceTanHalfFOV;
            float width = height * fitAspect;
            return new Vector2(width, height);
        }

        /// <summary>
        /// Uses only the design constants, with no orientation correction.
        /// </summary>
        public Vector2 GetDevClipPlaneResolution(float zDepth)
        {
            float height = zDepth * devTwiceTanHalfFOV;
            float width = height * devAspect;
            return new Vector2(width, height);
        }

        /// <summary>
        /// zDepth cancels out of each component, so any non-zero depth gives the same ratio.
        /// </summary>
        public Vector2 GetResolutionRatio(float zDepth)
        {
            return GetFitClipPlaneResolution(zDepth) / GetDevClipPlaneResolution(zDepth);
        }

        public bool CheckResolutionFit()
        {
            CorrectFitAspect();

            return Mathf.Approximately(fitAspect, devAspect);
        }

        /// <summary>
        /// Each border is found by path under BulletCollisionBorder on first read and then cached.
        /// The object must exist at that moment, because a null result from GameObject.Find makes
        /// reading .transform throw.
        /// </summary>
        private Transform m_BulletCollisionTopBorder;
        public Transform BulletCollisionTopBorder {
            get {
                if (m_BulletCollisionTopBorder == null) {
                    m_BulletCollisionTopBorder = GameObject.Find("BulletCollisionBorder/Top").transform;
                }
                return m_BulletCollisionTopBorder;
            }
        }


        private Transform m_BulletCollisionBottomBorder;
        public Transform BulletCollisionBottomBorder {
            get {
                if (m_BulletCollisionBottomBorder == null) {
                    m_BulletCollisionBottomBorder = GameObject.Find("BulletCollisionBorder/Bottom").transform;
                }
                return m_BulletCollisionBottomBorder;
            }
        }

        private Transform m_BulletCollisionLefBorder;
        public Transform BulletCollisionLefBorder {
            get {
                if (m_BulletCollisionLefBorder == null) {
                    m_BulletCollisionLefBorder = GameObject.Find("BulletCollisionBorder/Left").transform;
                }
                return m_BulletCollisionLefBorder;
            }
        }

        private Transform m_BulletCollisionRightBorder;
        public Transform BulletCollisionRightBorder {
            get {
                if (m_BulletCollisionRightBorder == null) {
                    m_BulletCollisionRightBorder = GameObject.Find("BulletCollisionBorder/Right").transform;
                }
                return m_BulletCollisionRightBorder;
            }
        }
        
        private Shader m_FishBlendTexShader;
        /// <summary>
        /// Each shader is loaded by asset name from the Fishing3D resource manager on first read
        /// and cached. While the load returns null, the next read tries again.
        /// </summary>
        public Shader FishBlendTexShader {
            get {
                if (m_FishBlendTexShader == null) {
                    m_FishBlendTexShader = (Shader)LuaHelper.GetResourceManager("Fishing3D").GetAssetObject("FishBlendTex.shader");
                }
                return m_FishBlendTexShader;
            }
        }

        private Shader m_FishBlendColorShader;
        public Shader FishBlendColorShader {
            get {
                if (m_FishBlendColorShader == null) {
                    m_FishBlendColorShader = (Shader)LuaHelper.GetResourceManager("Fishing3D").GetAssetObject("FishBlendColor.shader");
                }
                return m_FishBlendColorShader;
            }
        }

        private Shader m_FishSimpleShader;
        public Shader FishSimpleShader {
            get {
                if (m_FishSimpleShader == null) {
                    m_FishSimpleShader = (Shader)LuaHelper.GetResourceManager("Fishing3D").GetAssetObject("FishSimple.shader");
                }
                return m_FishSimpleShader;
            }
        }

        private Shader m_FishAddTexShader;
        public Shader FishAddTexShader {
            get {
                if (m_FishAddTexShader == null) {
                    m_FishAddTexShader = (Shader)LuaHelper.GetResourceManager("Fishing3D").GetAssetObject("FishAddTex.shader");
                }
                return m_FishAddTexShader;
            }
        }

        private Shader m_FishDissolveShader;
        public Shader FishDissolveShader {
            get {
                if (m_FishDissolveShader == null) {
                    m_FishDissolveShader = (Shader)LuaHelper.GetResourceManager("Fishing3D").GetAssetObject("FishDissolve.shader");
                }
                return m_FishDissolveShader;
            }
        }

        private Dictionary<ushort, FishInfo> m_FishInfoDict;
        /// <summary>
        /// On first read, parses the FishsConfig text asset as a JSON array and keys it by
        /// ClientID. Dictionary.Add throws on a repeated key, so each ClientID must be unique; the
        /// config tables below follow the same pattern.
        /// </summary>
        public Dictionary<ushort, FishInfo> FishInfoDict {
            get {
                if (m_FishInfoDict == null) {
                    var fishJsonContent = (TextAsset)LuaHelper.GetResourceManager("Fishing3D").GetAssetObject("FishsConfig");
                    FishInfo[] fishArray = JsonHelper.FromJson<FishInfo>(fishJsonContent.text);
                    m_FishInfoDict = new Dictionary<ushort, FishInfo>();
                    for (int i = 0; i < fishArray.Length; i++) {
                        m_FishInfoDict.Add(fishArray[i].ClientID, fishArray[i]);
                    }
                }
                return m_FishInfoDict;
            }
        }
        
        private Dictionary<int, SkillInfo> m_SkillInfoDict;
        /// <summary>
        /// Keyed by ID, so IDs must not repeat.
        /// </summary>
        public Dictionary<int, SkillInfo> SkillInfoDict {
            get {
                if (m_SkillInfoDict == null) {
                    var jsonContent = (TextAsset)LuaHelper.GetResourceManager("Fishing3D").GetAssetObject("SkillsConfig");
                    SkillInfo[] jsonArray = JsonHelper.FromJson<SkillInfo>(jsonContent.text);
                    m_SkillInfoDict = new Dictionary<int, SkillInfo>();
                    for (int i = 0; i < jsonArray.Length; i++) {
                        m_SkillInfoDict.Add(jsonArray[i].ID, jsonArray[i]);
                    }
                }
                return m_SkillInfoDict;
            }
        }

        private Dictionary<string, EffectInfo> m_EffectInfoDict;
        /// <summary>
        /// Keyed by Name, so names must not repeat.
        /// </summary>
        public Dictionary<string, EffectInfo> EffectInfoDict
        {
            get
            {
                if (m_EffectInfoDict == null)
                {
                    var jsonContent = (TextAsset)LuaHelper.GetResourceManager("Fishing3D").GetAssetObject("EffectsConfig");
                    EffectInfo[] jsonArray = JsonHelper.FromJson<EffectInfo>(jsonContent.text);
                    m_EffectInfoDict = new Dictionary<string, EffectInfo>();
                    for (int i = 0; i < jsonArray.Length; i++)
                    {
                        m_EffectInfoDict.Add(jsonArray[i].Name, jsonArray[i]);
                    }
                }
                return m_EffectInfoDict;
            }
        }

        private Dictionary<int, TurretViewInfo> m_TurretViewDict;
        /// <summary>
        /// Keyed by SeatIndex, so at most one view entry per seat.
        /// </summary>
        public Dictionary<int, TurretViewInfo> TurretViewDict {
            get {
                if (m_TurretViewDict == null) {
                    var configContent = (TextAsset)LuaHelper.GetResourceManager("Fishing3D").GetAssetObject("TurretUIsConfig");
                    TurretViewInfo[] configArray = JsonHelper.FromJson<TurretViewInfo>(configContent.text);
                    m_TurretViewDict = new Dictionary<int, TurretViewInfo>();
                    for (int i = 0; i < configArray.Length; i++) {
                        m_TurretViewDict.Add(configArray[i].SeatIndex, configArray[i]);
                    }
                }
                return m_TurretViewDict;
            }
        }

        private Dictionary<int, TurretData> m_TurretDataDict;
        /// <summary>
        /// Keyed by Index, so turret indices must not repeat.
        /// </summary>
        public Dictionary<int, TurretData> TurretDataDict {
            get {
                if (m_TurretDataDict == null) {
                    var configContent = (TextAsset)LuaHelper.GetResourceManager("Fishing3D").GetAssetObject("TurretsConfig");
                    TurretData[] configArray = JsonHelper.FromJson<TurretData>(configContent.text);
                    m_TurretDataDict = new Dictionary<int, TurretData>();
                    for (int i = 0; i < configArray.Length; i++) {
                        m_TurretDataDict.Add(configArray[i].Index, configArray[i]);
                    }
                }
                return m_TurretDataDict;
            }
        }


        public void Dispose()
        {
            Singleton<SceneRuntime>.m_Instance = null;
        }
    }
}
