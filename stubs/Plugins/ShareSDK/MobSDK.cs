// Stand-in for the game's MobSDK wrapper over ShareSDK (BraveRix.Mob.MobSDK): location, WeChat sign-in, sharing and mini-programs are the phone's; here nothing answers.
using cn.sharesdk.unity3d;

namespace BraveRix.Mob
{
    public class MobSDK
    {
        static readonly MobSDK instance = new MobSDK();

        public static MobSDK Instance { get { return instance; } }

        public void StartLocation() { }
        public void Authorize() { }

        public ShareContent StructureShareContent(string title, string text, string imagePath, string url)
        {
            var content = new ShareContent();
            content.SetTitle(title);
            content.SetText(text);
            content.SetImagePath(imagePath);
            content.SetUrl(url);
            return content;
        }

        public ShareContent StructureShareImgContent(string imagePath)
        {
            var content = new ShareContent();
            content.SetImagePath(imagePath);
            return content;
        }

        public void ExecuteShareContent(PlatformType platform, ShareContent content) { }
        public void OpenWeChatMiniProgram(string userName, string path) { }
    }
}
