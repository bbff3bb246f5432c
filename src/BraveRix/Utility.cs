/*
 * Static helpers shared by the app and its games. The UI root, the "UI Root/Camera" parent and its
 * camera are looked up on first use and cached in static fields; CreateUIPanel uses that cache to
 * place panels loaded from a game's resource manager. Coroutine work, including cached texture
 * loads from StreamingAssets, runs on the persistent AppMain. The rest are self-contained helpers:
 * animator clip length, Bezier path sampling, deep cloning by binary serialization, and small
 * Fishing3D helpers.
 */
using DG.Tweening;
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using AssetBundles;
using LuaFramework;
using UnityEngine.Networking;

namespace BraveRix {
    public class Utility {
        public static UIRoot GetUIRoot() {
            if (uiRoot == null) {
                uiRoot = GameObject.FindObjectOfType<UIRoot>();
            }

            return uiRoot;
        }

        public static Transform GetUIParent() {
            if (uiParent == null) {
                try {
                    // GameObject.Find yields null when the path is missing, and reading transform
                    // then throws. The catch logs and returns null, leaving the cache empty so the
                    // next call searches again.
                    uiParent = GameObject.Find("UI Root/Camera").transform;
                } catch {
                    Debug.LogError("[ERROR] Don't find ui parent node!");
                    return null;
                }
            }

            return uiParent;
        }

        public static Camera GetUICamera() {
            if (uiCamera == null) {
                uiCamera = GetUIParent().GetComponent<Camera>();
            }
            return uiCamera;
        }

        public static GameObject CreateUIPanel(string gameName, string viewName) {
            if (uiParent == null) {
                GetUIParent();
            }

            var resManager = LuaHelper.GetResourceManager(gameName);
            var obj = resManager.GetAssetObject(viewName);
            if (obj == null){
                Debug.LogErrorFormat("[ERROR] Create ui panel failure! Panel name: {0}", viewName);
                return null;
            }

            var instance = (GameObject)UnityEngine.Object.Instantiate(obj);
            instance.transform.parent = uiParent;
            instance.transform.localScale = Vector3.one;

            return instance;
        }

        /// <summary>
        /// Instantiates a Fishing3D panel: that game's views name the panel alone.
        /// </summary>
        public static GameObject CreateUIPanel(string viewName) {
            return CreateUIPanel(Fishing3D.Constants.GameName, viewName);
        }

        public static float GetAnimatorClipLength(Animator animator, string clip) {
            // Returns 0 for a null animator, an empty clip name, a missing controller, no clips or
            // no clip of that name. Otherwise it returns the length in seconds of the first clip
            // with that exact name.
            if (null == animator || string.IsNullOrEmpty(clip) || null == animator.runtimeAnimatorController) {
                return 0;
            }

            var ac = animator.runtimeAnimatorController;
            var acs = ac.animationClips;
            if (null == acs || acs.Length <= 0) {
                return 0;
            }

            for (int i = 0, iMax = acs.Length; i < iMax; ++i) {
                var temp = ac.animationClips[i];
                if (null != temp && temp.name == clip) {
                    return temp.length;
                }
            }

            return 0;
        }

        /// <summary>
        /// 排列组合
        /// </summary>
        private static long Combination(int n, int k) {
            // Computes n choose k as n·(n−1)…(n−k+1) divided by k!. Example: n=4, k=2 gives 12 / 2
            // = 6, and k=0 gives 1. The products are unchecked longs, so k above 20 overflows k!.
            long f1 = 1;
            for (int i = n, j = n - k + 1; i >= j; i--) {
                f1 *= i;
            }

            long f2 = 1;
            for (int i = 1; i <= k; i++) {
                f2 *= i;
            }

            return f1 / f2;
        }

        /// <summary>
        /// For two or more points, samples the Bezier curve defined by bezierPoints with t stepping
        /// by detail, starting at the first point and ending at the last.
        /// </summary>
        public static List<Vector3> BezierPath(float detail, List<Vector3> bezierPoints) {
            var result = new List<Vector3>();
            if (bezierPoints.Count < 2) {
                Debug.LogWarning("[WARNING] Param bezierPoints list count must >= 2 !");
                return result;
            }

            // detail is the step in t; values outside 0–1 are clamped, and 0 or 1 returns just the
            // two end points.
            detail = Mathf.Clamp01(detail);

            // 返回路径点为起始点和终结点
            if (detail == 1 || detail == 0) {
                result.Add(bezierPoints[0]);
                result.Add(bezierPoints[bezierPoints.Count - 1]);
                return result;
            }

            var loop = 0f;
            // Trace with detail=0.25: samples are taken at t=0, 0.25, 0.5 and 0.75. The next step
            // clamps t to 1 and ends the loop before sampling it, and the last control point is
            // appended below, giving 5 points.
            while (loop != 1) {
                // 贝塞尔公式
                Vector3 v3 = Vector3.zero;
                for (int i = 0; i < bezierPoints.Count; i++) {
                    // Bernstein form: C(m, i)·P_i·(1−t)^(m−i)·t^i, where m is the point count
                    // minus one. At t=0, Pow(0,0) is 1, so the first sample equals the first
                    // point.
                    v3 += (float)Combination(bezierPoints.Count - 1, i) * bezierPoints[i] * (Mathf.Pow(1 - loop, bezierPoints.Count - 1 - i)) * (Mathf.Pow(loop, i));
                }
                result.Add(v3);

                loop += detail;
                loop = Mathf.Clamp01(loop);
            }

            if (result.Count > 1) {
                // This is an exact vector comparison: the end point is added unless the last
                // sample already equals it.
                if (!result[result.Count - 1].Equals(bezierPoints[bezierPoints.Count - 1])) {
                    result.Add(bezierPoints[bezierPoints.Count - 1]);
                }
            }

            return result;
        }

        static Transform uiParent = null;

        public static UIRoot uiRoot = null;

        public static Camera uiCamera = null;

        public static void GetAppIconTexture(Action<Texture> callback) {
            var texturePath = "Textures/Logo_Icon.png";
            GetTextureFromStreamingAssets(texturePath, callback);
        }

        /// <summary>
        /// Keyed by the path with a leading slash, so "a.png" and "/a.png" share one entry.
        /// </summary>
        static Dictionary<string, Texture2D> streamingAssetT2dDict = new Dictionary<string, Texture2D>();
        public static void GetTextureFromStreamingAssets(string texturePath, Action<Texture> callback) {
            if (!texturePath.StartsWith("/")) {
                texturePath = "/" + texturePath;
            }

            if (streamingAssetT2dDict.ContainsKey(texturePath)) {
                // A cached texture reaches the callback synchronously, before this method returns.
                callback(streamingAssetT2dDict[texturePath]);
                return;
            }

            // Uncached paths load on AppMain, creating it if needed. Requests for the same path
            // made before the first one finishes each start their own download.
            AppMain.Instance.StartCoroutine(CoGetStreamingAssetsTexture2D(texturePath, callback));
        }

        static IEnumerator CoGetStreamingAssetsTexture2D(string texturePath, Action<Texture> callback) {
            if (!texturePath.StartsWith("/")) {
                texturePath = "/" + texturePath;
            }

            var www = UnityWebRequestTexture.GetTexture(AssetBundles.Utility.MakeUrl(Application.streamingAssetsPath + texturePath));
            www.disposeDownloadHandlerOnDispose = true;
            www.downloadHandler = new DownloadHandlerTexture();
            yield return www.SendWebRequest();

            if (string.IsNullOrEmpty(www.error)) {
                var texture = DownloadHandlerTexture.GetContent(www);
                if (callback != null) {
                    // Only loads that have a callback are cached; a later request for the path is
                    // then served from memory.
                    streamingAssetT2dDict[texturePath] = texture;
                    callback(texture);
                }
            } else {
                if (callback != null) {
                    // On failure the callback receives null and nothing is cached, so a later
                    // request tries again.
                    callback(null);
                }
                Debug.LogErrorFormat("[ERROR] Get app icon error! {0} {1}", www.error, www.url);
            }
            www.Dispose();
            www = null;
        }

        public static Coroutine StartCoroutine(IEnumerator routine) {
            // Coroutines run on AppMain, which is kept across scene loads, so callers need not be
            // components and routines are not stopped by a scene change.
            return AppMain.Instance.StartCoroutine(routine);
        }

        public static void StopCoroutine(Coroutine routine) {
            AppMain.Instance.StopCoroutine(routine);
        }

        /// <summary>
        /// 克隆一个对象（完成对象的深copy）。
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="source"></param>
        /// <returns></returns>
        /// <exception cref="ArgumentException">
        /// The type must be serializable.
        /// </exception>
        /// <remarks>
        /// 对于大对象，序列化的方式远比一个字段一个字段地复制更易于操作，而且更不容易出错。
        /// </remarks>
        public static T Clone<T>(T source) {
            // The check uses T, the static type, not the runtime type of source. It runs before
            // the null test, so a non-serializable T throws even for a null source.
            if (!typeof(T).IsSerializable) {
                throw new ArgumentException("The type must be serializable.", "source");
            }

            if (object.ReferenceEquals(source, null)) {
                return default(T);
            }

            // Every object reachable from source must be serializable too, or Serialize throws.
            System.Runtime.Serialization.IFormatter formatter = new BinaryFormatter();
            System.IO.Stream stream = new MemoryStream();
            using (stream) {
                formatter.Serialize(stream, source);
                stream.Seek(0, SeekOrigin.Begin);

                return (T)formatter.Deserialize(stream);
            }
        }

        /// <summary>
        /// The Fishing3D room type from the server's room setting (2 = coins, 3 = match), or 0
        /// before the setting has arrived.
        /// </summary>
        public static int GetRoomType() {
            var roomSetting = Fishing3D.Model.NetworkDataModel.Get<FishNetMsgProtocol.SRspRoomSetting>(FishNetMsgProtocol.NetMsgType.SC_ROOM_SETTING);
            return roomSetting == null ? 0 : roomSetting.roomtype;
        }

        /// <summary>
        /// A URL the server sends without a host (such as a head photo path) is put on the game
        /// server's host; a full URL is returned as it is.
        /// </summary>
        public static string GetFullUrl(string url) {
            if (url.Contains("://")) {
                return url;
            }
            return "http://" + GameCenterSDK.MGlobalDefine.getInstance().MGameData.Sys_IPAddress + "/" + url.TrimStart('/');
        }

        /// <summary>
        /// Plays a Fishing3D sound from its audio zip.
        /// </summary>
        public static void PlaySound(string clipName) {
            LuaHelper.GetAudioManager(Fishing3D.Constants.GameName).PlaySound(Fishing3D.Constants.AudioZip, clipName);
        }

        /// <summary>
        /// Whether a screen point (pixels) lies on the screen.
        /// </summary>
        public static bool CheckPointInScreen(Vector3 screenPoint) {
            // Edges are inclusive, so an x equal to Screen.width still counts as on screen.
            return screenPoint.x >= 0 && screenPoint.x <= Screen.width && screenPoint.y >= 0 && screenPoint.y <= Screen.height;
        }

        /// <summary>
        /// Whether every bit of skillID is set in the skill state bits.
        /// </summary>
        public static bool HasSkillBuffer(int skillState, int skillID) {
            // Example: state 0b0110 with skillID 0b0010 gives true, and with 0b1010 gives false; a
            // skillID of 0 always gives true.
            return (skillState & skillID) == skillID;
        }

        /// <summary>
        /// A random int from min up to but not including max.
        /// </summary>
        public static int Range(int min, int max) {
            return UnityEngine.Random.Range(min, max);
        }
    }
}
