/*
 * Wraps the loading panel. The constructor finds the AppIcon and ProgressBar children by name
 * once, and the setters and Open, Close and Destroy then work on those cached references.
 */
using UnityEngine;

namespace BraveRix.View {
    /// <summary>
    /// The loading panel under the UI root: the app icon and the progress bar.
    /// </summary>
    public class LoadingView {
        GameObject gameObject;
        UITexture appIcon;
        UISprite progressBar;

        public LoadingView(GameObject gameObject) {
            this.gameObject = gameObject;
            appIcon = gameObject.transform.Find("AppIcon").GetComponent<UITexture>();
            progressBar = gameObject.transform.Find("ProgressBar").GetComponent<UISprite>();
        }

        public void SetProgress(float progress) {
            // Progress is clamped to 0..1, so 1.3 fills the bar completely and -0.2 empties it.
            progressBar.fillAmount = Mathf.Clamp01(progress);
        }

        public void SetAppIcon(Texture texture) {
            appIcon.mainTexture = texture;
        }

        public void Open() {
            gameObject.SetActive(true);
        }

        public void Close() {
            gameObject.SetActive(false);
        }

        public void Destroy() {
            Object.Destroy(gameObject);
        }
    }
}
