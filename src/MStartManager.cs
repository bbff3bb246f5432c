using UnityEngine;

/// <summary>
/// Start screen of the shop app: holds the logo, which hides once the shop login succeeds and
/// shows again when the app goes back to its start step.
/// </summary>
public class MStartManager : MonoBehaviour
{
    public GameObject Logo;

    public static MStartManager mInstance { get; private set; }

    void Awake()
    {
        mInstance = this;
    }

    void OnDestroy()
    {
        mInstance = null;
    }

    public static void SetLogoDisplay(bool display)
    {
        if (mInstance != null && mInstance.Logo != null)
        {
            NGUITools.SetActive(mInstance.Logo, display);
        }
    }
}
