using UnityEngine;

namespace BraveRix.UI
{
    /// <summary>
    /// Opens UI panels on a layer.
    /// </summary>
    public class UIManager
    {
        /// <summary>
        /// Shows the panel and moves its NGUI panels into the layer's depth band, keeping their order.
        /// </summary>
        public static void Open(GameObject panel, UILayer layer)
        {
            panel.SetActive(true);
            foreach (var uiPanel in panel.GetComponentsInChildren<UIPanel>(true))
            {
                uiPanel.depth += (int)layer;
            }
        }
    }
}
