/*
 * A serializable data record that groups version numbers, maintenance text, service addresses,
 * integer feature switches, game identity and ad image options. The constructor gives every field
 * except AdOptions a starting value, so a fresh instance starts with all switches and numbers at
 * zero.
 */
using UnityEngine;

/// <summary>
/// Marking the class serializable lets Unity's serializer read and write its public fields.
/// </summary>
[System.Serializable]
public class VersionInfo
{
    // 版本号
    public int VerCode;
    // 版本名
    public string VerName;
    // 维护公告
    public string SysMaintenance;
    // 下载地址
    public string DownloadURL;
    // 下载名称
    public string DownloadName;
    // 分享链接
    public string SharingLinks;
    // 支付验证地址
    public string PayValidate;
    // 支付地址
    public string PayURL;
    // 是否启用商店1启用
    public int EnableShop;
    // 是否启用积分
    public int EnablePoint;
    // 是否启用广告
    public int EnableAds;
    // 是否启用分享
    public int EnableShare;
    // 是否启用新闻
    public int EnableNews;
    // 是否监听安装包到AppStore
    public int EnableAppStore;
    // Android是否启用新包
    public int SDKIdentifier;
    // 游戏资源服务器
    public string GameAssets;
    // 游戏ID
    public int GameID;
    // 游戏名称
    public string GameName;
    // 启用日志记录
    public int EnableLog;
    // 广告图片选项
    public VarAdImageOptions[] AdOptions;
    // 商店服务器
    public string ShopServerURL;

    /// <summary>
    /// 构造函数
    /// </summary>
    public VersionInfo()
    {
        // AdOptions is not assigned here, so it stays null until something sets it.
        VerCode = 0;
        VerName = null;
        SysMaintenance = null;
        DownloadURL = null;
        DownloadName = null;
        SharingLinks = null;
        PayValidate = null;
        PayURL = null;
        // All integer switches start at 0.
        EnableShop = 0;
        EnablePoint = 0;
        EnableAds = 0;
        EnableShare = 0;
        EnableNews = 0;
        EnableAppStore = 0;
        SDKIdentifier = 0;
        GameAssets = null;
        GameID = 0;
        GameName = null;
        EnableLog = 0;
        // Unlike the other strings, which start as null, the shop server address starts as an
        // empty string.
        ShopServerURL = string.Empty;
    }
}
