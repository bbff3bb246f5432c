/*
 * Drives a scan screen through the QRCode facade. Scanning starts as soon as the component starts,
 * and buttons restart, stop or reset it or toggle the torch. Each Play clears the label first,
 * then shows the decoded text and reveals the reset button when a result arrives.
 */
using UnityEngine;
using UnityEngine.SceneManagement;


namespace BraveRix.QRCodeDemo {
    /// <summary>QRCode解码Demo脚本 </summary>
    public class QRDecodeDemo : MonoBehaviour {

        public UILabel dataLabel;
        public UITexture camTeture;
        public UIButton torchBtn;
        public UIButton startBtn, stopBtn, resetBtn;

        /// <summary>
        /// Local record of torch state; it flips on each press and is not read back from the
        /// camera.
        /// </summary>
        bool isTorchOn = false;

        void Start() {
            Play();
            torchBtn.onClick.Add(new EventDelegate(ToggleTorch));
            startBtn.onClick.Add(new EventDelegate(Play));
            stopBtn.onClick.Add(new EventDelegate(Stop));
            resetBtn.onClick.Add(new EventDelegate(Reset));
        }

        void Update() {
        }

        /// <summary>重置扫描 </summary>
        public void Reset() {
            QRCode.ResetScanDecode();
            dataLabel.text = string.Empty;
            resetBtn.gameObject.SetActive(false);
        }
        /// <summary>播放扫描 </summary>
        public void Play() {
            Reset();
            QRCode.StartScanDecode(camTeture, (string dataText) => {
                dataLabel.text = dataText;
                resetBtn.gameObject.SetActive(true);
            });
        }
        /// <summary>停止扫描 </summary>
        public void Stop() {
            QRCode.StopScanDecode();
            resetBtn.gameObject.SetActive(false);
        }
        /// <summary>
        /// Scanning is stopped before loading the encode scene, because the QRCode object survives
        /// the load.
        /// </summary>
        public void GotoNextScene() {
            QRCode.StopScanDecode();
            SceneManager.LoadScene("QREncode");
        }
        /// <summary>打开闪光灯 </summary>
        public void ToggleTorch() {
            isTorchOn = !isTorchOn;
            QRCode.ToggleTorch(isTorchOn);
        }
    }
}
