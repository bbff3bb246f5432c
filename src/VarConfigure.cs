using UnityEngine;

/// <summary>
/// Serializable so Unity can store these fields; each id starts null until assigned.
/// </summary>
[System.Serializable]
public class VarConfigure
{
    // 游戏版本号
    public string versionCode = null;
    // 游戏版本
    public string versionName = null;
    // 微信AppID
    public string WXAppID = null;
    // 微信AppSecret
    public string WXAppSecret = null;
    // QQ AppID
    public string QQAppID = null;
    // TT AppID
    public string TTAppID = null;
    // TT AppName
    public string TTAppName = null;
    // TT 签名代码
    public string TTAppCode = null;

}
