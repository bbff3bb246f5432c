using System.Reflection;
using GameCenterSDK;

// A test that starts the app starts it afresh, as a new process would: the SDK layer's singletons are made anew
// (the device interface runs its start-up only once per process).
static class FreshStart
{
    public static void Sdk()
    {
        typeof(MInterfaceDefault).GetField("_instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
        MGlobalDefine.getInstance().MGameData = new MGlobalData();
        MHandlerLocation.getInstance().StateStartLocation = new MBaseState();
        MHandlerWeiXin.getInstance().StateWeiXinLogin = new MBaseState();
        MHandlerQQ.getInstance().StateQQLogin = new MBaseState();
        MessageTips.parent = null;
        MessageWaiting.parent = null;
        MessageDialogWindow.parent = null;
        MMainManager.parent = null;
        MQrcodeManager.parent = null;
    }
}
