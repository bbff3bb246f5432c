// Stand-in for the QR code plug-in (QRCodeEncodeController, QRCodeDecodeController, DeviceCameraController, GalleryController, TBEasyWebCam): encoding and decoding of a Texture2D by ZXing.Net; the camera and gallery are a device (plain).
using System;
using System.Collections.Generic;
using UnityEngine;
using ZXing;
using ZXing.Common;

public class QRCodeEncodeController : MonoBehaviour
{
    public enum CodeMode { QR_CODE, EAN_13, EAN_8, CODE_128, DATA_MATRIX, PDF_417 }

    public int e_QRCodeWidth = 512;
    public int e_QRCodeHeight = 512;
    public CodeMode eCodeFormat = CodeMode.QR_CODE;
    public Texture2D e_QRLogoTex;
    public float e_EmbedLogoRatio = 0.2f;
    public event Action<Texture2D> onQREncodeFinished;

    // 0 when the code was made (onQREncodeFinished gets it); else the plug-in's error codes.
    public int Encode(string valueStr)
    {
        BarcodeFormat format;
        switch (eCodeFormat)
        {
            case CodeMode.QR_CODE: format = BarcodeFormat.QR_CODE; break;
            case CodeMode.EAN_13: format = BarcodeFormat.EAN_13; break;
            case CodeMode.EAN_8: format = BarcodeFormat.EAN_8; break;
            case CodeMode.CODE_128: format = BarcodeFormat.CODE_128; break;
            case CodeMode.DATA_MATRIX: format = BarcodeFormat.DATA_MATRIX; break;
            case CodeMode.PDF_417: format = BarcodeFormat.PDF_417; break;
            default: return -1;
        }
        if (format == BarcodeFormat.EAN_13 || format == BarcodeFormat.EAN_8)
        {
            foreach (char c in valueStr) if (c < '0' || c > '9') return -39;
            if (format == BarcodeFormat.EAN_13 && valueStr.Length != 12) return -13;
            if (format == BarcodeFormat.EAN_8 && valueStr.Length != 7) return -8;
        }
        if (format == BarcodeFormat.CODE_128 && (valueStr.Length < 1 || valueStr.Length > 80)) return -128;

        // Text as UTF-8; a logo covers part of the code, so the highest error correction lets it still read.
        var hints = new Dictionary<EncodeHintType, object> { { EncodeHintType.CHARACTER_SET, "UTF-8" } };
        if (e_QRLogoTex != null) hints[EncodeHintType.ERROR_CORRECTION] = ZXing.QrCode.Internal.ErrorCorrectionLevel.H;
        BitMatrix matrix = new MultiFormatWriter().encode(valueStr, format, e_QRCodeWidth, e_QRCodeHeight, hints);
        int w = matrix.Width, h = matrix.Height;
        var pixels = new Color32[w * h];
        // Texture rows run bottom-up; the matrix runs top-down.
        for (int y = 0; y < h; y++)
            for (int x = 0; x < w; x++)
                pixels[(h - 1 - y) * w + x] = matrix[x, y] ? new Color32(0, 0, 0, 255) : new Color32(255, 255, 255, 255);
        if (e_QRLogoTex != null && format == BarcodeFormat.QR_CODE) EmbedLogo(pixels, w, h);
        var tex = new Texture2D(w, h, TextureFormat.RGBA32, false);
        tex.SetPixels32(pixels);
        tex.Apply();
        if (onQREncodeFinished != null) onQREncodeFinished(tex);
        return 0;
    }

    void EmbedLogo(Color32[] pixels, int w, int h)
    {
        Color32[] logo = e_QRLogoTex.GetPixels32();
        int lw = e_QRLogoTex.width, lh = e_QRLogoTex.height;
        int size = (int)(Math.Min(w, h) * e_EmbedLogoRatio);
        if (size <= 0 || lw <= 0 || lh <= 0) return;
        int x0 = (w - size) / 2, y0 = (h - size) / 2;
        for (int y = 0; y < size; y++)
            for (int x = 0; x < size; x++)
            {
                Color32 c = logo[(y * lh / size) * lw + x * lw / size];
                if (c.a > 0) pixels[(y0 + y) * w + x0 + x] = c;
            }
    }
}

public class QRCodeDecodeController : MonoBehaviour
{
    public DeviceCameraController e_DeviceController;
    public event Action<string> onQRScanFinished;

    // Scanning reads the device camera, which gives no frames here: a scan never finishes.
    public void StartWork() { }
    public void StopWork() { }
    public void Reset() { }

    // The text of the code in the picture, or "" when none is found.
    public static string DecodeByStaticPic(Texture2D tex)
    {
        Color32[] pixels = tex.GetPixels32();
        int w = tex.width, h = tex.height;
        var bytes = new byte[w * h * 4];
        for (int y = 0; y < h; y++)
            for (int x = 0; x < w; x++)
            {
                Color32 c = pixels[(h - 1 - y) * w + x];
                int i = (y * w + x) * 4;
                bytes[i] = c.r; bytes[i + 1] = c.g; bytes[i + 2] = c.b; bytes[i + 3] = c.a;
            }
        var reader = new BarcodeReaderGeneric { AutoRotate = true, Options = { TryHarder = true } };
        Result result = reader.Decode(new RGBLuminanceSource(bytes, w, h, RGBLuminanceSource.BitmapFormat.RGBA32));
        return result != null ? result.Text : "";
    }
}

public class DeviceCameraController : MonoBehaviour
{
    public UITexture webCamTexture;
}

public class GalleryController : MonoBehaviour
{
    // Saving to the device's photo gallery: there is no gallery here.
    public static void SaveImageToGallery(Texture2D texture)
    {
        Debug.Log("GalleryController.SaveImageToGallery: no device gallery");
    }
}

namespace TBEasyWebCam
{
    public static class EasyWebCam
    {
        // No device camera: never active.
        public static bool isActive { get { return false; } }
        public static void setTorchMode(Setting.TorchMode mode) { }
    }

    namespace Setting
    {
        public enum TorchMode { Unknown, OFF, ON }
    }
}
