/*
 * Static facade that lazily builds one persistent GameObject holding camera, decode, gallery and
 * encode controllers, and routes each controller's finish event to a single stored callback. The
 * scan and encode entry points call CheckValid first, so the object is created on first use.
 * Scanning flows StartScanDecode → controller event → OnScanFinished → stored callback. Encoding
 * flows Encode → controller event → OnEncodeFinished → stored callback. Each Lua overload wraps
 * its function in a one-shot delegate and forwards to the Action overload.
 */
using UnityEngine;
using System;
using LuaInterface;

namespace BraveRix {
    public static class QRCode {

        static GameObject qrCodeGo;
        static QRCodeDecodeController decodeCtrl;
        static DeviceCameraController deviceCamCtrl;
        /// <summary>
        /// Holds only the latest scan callback; each StartScanDecode replaces it and StopScanDecode
        /// clears it.
        /// </summary>
        static Action<string> decodeCallback;
        static QRCodeEncodeController encodeCtrl;
        /// <summary>
        /// Holds only the latest encode callback; each Encode call replaces the previous one.
        /// </summary>
        static Action<Texture2D> encodeCallback;

        ///<summary>初始化QRCode脚本</summary>
        public static void Initialize() {
            // Unity's bool test treats a destroyed object as false, so this also rebuilds after
            // the object was destroyed elsewhere.
            if (!qrCodeGo) {
                qrCodeGo = new GameObject("QRCode");
                deviceCamCtrl = qrCodeGo.AddComponent<DeviceCameraController>();
                decodeCtrl = qrCodeGo.AddComponent<QRCodeDecodeController>();
                // Links the decoder to the camera controller added just above on the same object.
                decodeCtrl.e_DeviceController = deviceCamCtrl;
                decodeCtrl.onQRScanFinished += OnScanFinished;          //注册解码回调
                qrCodeGo.AddComponent<GalleryController>();
                encodeCtrl = qrCodeGo.AddComponent<QRCodeEncodeController>();
                encodeCtrl.onQREncodeFinished += OnEncodeFinished;      //注册编码回调
                // Keeps the controllers alive across scene loads, such as the demo's switch to the
                // encode scene.
                GameObject.DontDestroyOnLoad(qrCodeGo);
            }
        }
        ///<summary>销毁游戏物体</summary>
        public static void Dispose() {
            if (qrCodeGo != null) {
                // Handlers are detached before destruction so the static methods are no longer
                // subscribed to the controllers' events.
                decodeCtrl.onQRScanFinished -= OnScanFinished;
                encodeCtrl.onQREncodeFinished -= OnEncodeFinished;
                GameObject.Destroy(qrCodeGo);
                decodeCtrl = null;
                decodeCallback = null;
                encodeCtrl = null;
                qrCodeGo = null;
            }
        }
        /// <summary>
        /// Lazy guard for the scan and encode methods; it only calls Initialize when the object is
        /// missing.
        /// </summary>
        static void CheckValid() {
            if (!qrCodeGo) {
                Initialize();
            }
        }

        #region 解码
        ///<summary>打开相机闪光灯</summary>
        public static void ToggleTorch(bool isTorchOn) {
            // Does nothing while the web camera is inactive, so a torch request made before
            // scanning starts is dropped.
            if (TBEasyWebCam.EasyWebCam.isActive) {
                if (isTorchOn) {
                    TBEasyWebCam.EasyWebCam.setTorchMode(TBEasyWebCam.Setting.TorchMode.ON);
                } else {
                    TBEasyWebCam.EasyWebCam.setTorchMode(TBEasyWebCam.Setting.TorchMode.OFF);
                }
            }
        }
        ///<summary>设置用来显示相机画面的UITexture</summary>
        static void SetScanUITexture(UITexture texture) {
            CheckValid();
            deviceCamCtrl.webCamTexture = texture;
        }
        public static void ResetScanDecode() {
            CheckValid();
            decodeCtrl.Reset();
        }
        ///<summary>开始扫描识别二维码</summary>
        [NoToLua]
        public static void StartScanDecode(UITexture texture, Action<string> callback) {
            CheckValid();
            SetScanUITexture(texture);
            decodeCallback = callback;
            // Reset runs before StartWork so each start begins from the controller's reset state.
            decodeCtrl.Reset();
            decodeCtrl.StartWork();
        }
        ///<summary>开始扫描识别二维码</summary>
        public static void StartScanDecode(UITexture texture, LuaInterface.LuaFunction luafunc) {
            // One-shot wrapper: the Lua function receives the decoded text and is then disposed
            // and nulled, so any later result through this same wrapper is ignored.
            StartScanDecode(texture, (text) => {
                if (luafunc != null) {
                    luafunc.Call<string>(text);
                    luafunc.Dispose(); luafunc = null;
                }
            });
        }
        /// <summary>
        /// Forwards the controller's result to whichever callback StartScanDecode stored last.
        /// </summary>
        static void OnScanFinished(string dataText) {
            decodeCallback(dataText);
        }
        ///<summary>停止扫描识别二维码</summary>
        public static void StopScanDecode() {
            CheckValid();
            decodeCtrl.StopWork();
            // Cleared after StopWork so a stopped scan no longer holds the caller's delegate.
            decodeCallback = null;
        }
        ///<summary>静态图片解码</summary>
        public static string DecodeByStaticPic(Texture2D tex) {
            // Does not go through CheckValid, so it works without the QRCode object.
            return QRCodeDecodeController.DecodeByStaticPic(tex);
        }
        #endregion

        #region 编码

        ///<summary>编码二维码</summary>
        ///<param name="text">编码文本内容</param>
        ///<param name="callback">编码回调</param>
        ///<param name="logoTex">中心区域logo素材</param>
        ///<param name="logoRatio">logo大小相对于二维码的比例</param>
        ///<param name="width">二维码宽度</param>
        ///<param name="height">二维码高度</param>
        ///<param name="codeFormat">编码格式</param>
        [NoToLua]
        public static void Encode(string text, Action<Texture2D> callback, Texture2D logoTex = null, float logoRatio = 0.15f, int width = 512, int height = 512,
            QRCodeEncodeController.CodeMode codeFormat = QRCodeEncodeController.CodeMode.QR_CODE) {
            CheckValid();
            encodeCtrl.e_QRCodeWidth = width;
            encodeCtrl.e_QRCodeHeight = height;
            encodeCtrl.eCodeFormat = codeFormat;
            encodeCtrl.e_QRLogoTex = logoTex;
            encodeCtrl.e_EmbedLogoRatio = logoRatio;
            // Stored before Encode is called so it is in place when the controller raises its
            // finished event.
            encodeCallback = callback;
            //编码
            int res = encodeCtrl.Encode(text);
            if (res == -13) {
                Debug.LogError("[ERROR] Must contain 12 digits,the 13th digit is automatically added !");
            } else if (res == -8) {
                Debug.LogError("[ERROR] Must contain 7 digits,the 8th digit is automatically added !");
            } else if (res == -39) {
                Debug.LogError("[ERROR] Only support digits");
            } else if (res == -128) {
                Debug.LogError("[ERROR] Contents length should be between 1 and 80 characters !");
            } else if (res == -1) {
                Debug.LogError("[ERROR] Please select one code type !");
            }
        }
        ///<summary>编码二维码</summary>
        ///<param name="text">编码文本内容</param>
        ///<param name="luafunc">编码回调</param>
        ///<param name="logoTex">中心区域logo素材</param>
        ///<param name="logoRatio">logo大小相对于二维码的比例</param>
        ///<param name="width">二维码宽度</param>
        ///<param name="height">二维码高度</param>
        ///<param name="codeFormat">编码格式,参考QRCodeEncodeController.CodeMode</param>
        public static void Encode(string text, LuaInterface.LuaFunction luafunc, Texture2D logoTex = null, float logoRatio = 0.15f, int width = 512, int height = 512, int codeFormat = 0) {
            // Lua passes the format as an int, and clamping keeps the cast within 0..5; for
            // example 9 becomes 5 and -2 becomes 0.
            codeFormat = Mathf.Clamp(codeFormat, 0, 5);
            // Same one-shot pattern as the decode wrapper: the Lua function is called once with
            // the texture, then disposed.
            Encode(text, (tex) => {
                if (luafunc != null) {
                    luafunc.Call<Texture2D>(tex);
                    luafunc.Dispose(); luafunc = null;
                }
            }, logoTex, logoRatio, width, height, (QRCodeEncodeController.CodeMode)codeFormat);
        }
        /// <summary>
        /// Forwards the encoded texture to the callback stored by the latest Encode call.
        /// </summary>
        static void OnEncodeFinished(Texture2D tex) {
            encodeCallback(tex);
        }
        /// <summary> 图片存储到相册 </summary>
        public static void SaveToGallery(Texture2D qrCode) {
            // Static call that does not depend on Initialize.
            GalleryController.SaveImageToGallery(qrCode);
        }
        #endregion
    }
}
