// Stand-in for ShareSDK's Unity types (cn.sharesdk.unity3d.ShareContent, PlatformType): the share parameters; sharing itself is the device's.
using System.Collections.Generic;

namespace cn.sharesdk.unity3d
{
    public enum PlatformType { WeChat = 22, WeChatMoments = 23 }

    public class ShareContent
    {
        readonly Dictionary<string, object> shareParams = new Dictionary<string, object>();

        public void SetTitle(string title) { shareParams["title"] = title; }
        public void SetText(string text) { shareParams["text"] = text; }
        public void SetImagePath(string imagePath) { shareParams["imagePath"] = imagePath; }
        public void SetUrl(string url) { shareParams["url"] = url; }
    }
}
