using UnityEngine;
using GameCenterSDK;

/// <summary>
/// Start screen of the shop app: holds the logo, which hides once the shop login succeeds and
/// shows again when the app goes back to its start step, and the login: name, password and the
/// remember toggle, filled from the saved login info when it was kept.
/// </summary>
public class MStartManager : MonoBehaviour
{
    public GameObject Logo;
    public UIInput InputName;
    public UIInput InputPassword;
    public UIToggle ToggleRemember;
    public GameObject BtnLogin;

    public static MStartManager mInstance { get; private set; }

    void Awake()
    {
        mInstance = this;
    }

    void OnDestroy()
    {
        mInstance = null;
    }

    void OnEnable()
    {
        if (BtnLogin != null)
        {
            UIEventListener.Get(BtnLogin).onClick += OnClickEvent_Login;
        }
    }

    void OnDisable()
    {
        if (BtnLogin != null)
        {
            UIEventListener.Get(BtnLogin).onClick -= OnClickEvent_Login;
        }
    }

    void Start()
    {
        MInterfaceDefault.mInstance.ExecuteReadLoginInfo();
        MDataPlayerInfo info = MCallSDKData.getInstance().PlayerInfo;
        if (info.Rememb == 1)
        {
            InputName.value = info.LoginName;
            InputPassword.value = info.LoginPwd;
            ToggleRemember.value = true;
        }
    }

    /// <summary>
    /// The login saves what it was given (Execute_LoginHandler); on success the main panel opens,
    /// otherwise the shop's error shows as a tip.
    /// </summary>
    public void OnClickEvent_Login(GameObject button)
    {
        MDataPlayerInfo info = MCallSDKData.getInstance().PlayerInfo;
        info.LoginName = InputName.value;
        info.LoginPwd = InputPassword.value;
        info.Rememb = ToggleRemember.value ? 1 : 0;
        MInterfaceCommon.mInstance.Execute_LoginHandler(info.LoginName, info.LoginPwd, delegate (string mError)
        {
            if (mError == null)
            {
                MMainManager.Init();
            }
            else
            {
                MessageTips.Init(mError, Vector3.zero, true);
            }
        });
    }

    public static void SetLogoDisplay(bool display)
    {
        if (mInstance != null && mInstance.Logo != null)
        {
            NGUITools.SetActive(mInstance.Logo, display);
        }
    }
}
