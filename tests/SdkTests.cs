/*
 * Drives the SDK calls (MCallSDKFunction, MInterfaceDefault, MInterfaceCommon) and the shop's UI
 * panels inside the EngineHost frame loop. The phone's answers are injected by SendMessage on
 * "Callback_Object", and HTTP answers come from local web, pay and shop servers on loopback ports.
 * The constructor gives each test a fresh temp root, persistent data path and SDK state; Dispose
 * restores the host map and deletes the root. Most tests start a call with a callback that writes
 * a local, step or run frames until the local changes, then assert on the result or on panels
 * found under "MainWindow".
 */
using System;
using System.IO;
using System.Linq;
using GameCenterSDK;
using Servers;
using UnityEngine;
using Xunit;

// SDK layer (jobs 27-31): the phone answers through "Callback_Object" as the native side does; the web, shop and pay
// servers are the loopback stand-ins.
public class SdkTests : IDisposable
{
    /// <summary>
    /// A fresh GUID per instance keeps each test's files apart; Dispose deletes the whole tree.
    /// </summary>
    readonly string root = Path.Combine(Path.GetTempPath(), "sdk-" + Guid.NewGuid().ToString("N"));
    readonly WebServer web;
    /// <summary>
    /// Field initializers run before the constructor body, so this "key=value" snapshot, joined by
    /// commas, is taken before the CDN entry is added; Dispose rebuilds the map from it with
    /// Settings.ParseHosts.
    /// </summary>
    readonly string savedHosts = string.Join(",", Settings.Hosts.Select(h => h.Key + "=" + h.Value));

    public SdkTests()
    {
        // Reset comes first so every step below acts on a cleared engine host.
        EngineHost.Reset();
        Settings.PersistentDataPath = Path.Combine(root, "persistent");
        // The profile server holds the hidden webserver.json (an opaque body here: nothing decodes it).
        Directory.CreateDirectory(Path.Combine(root, "web/fishhall/lightgame/n1"));
        // The body is sixteen random bytes from a GUID: it only has to exist and be served, and
        // the start-up test expects decoding it to fail.
        File.WriteAllBytes(Path.Combine(root, "web/fishhall/lightgame/n1/webserver.json"), Guid.NewGuid().ToByteArray());
        // Serves root/web, so the file above is at /fishhall/lightgame/n1/webserver.json on
        // Settings.WebPort.
        web = new WebServer(Path.Combine(root, "web"), Settings.WebPort);
        // Routes the CDN host name to the loopback server; it is set before FreshStart.Sdk runs.
        Settings.Hosts["dl.gamecdn.example"] = "127.0.0.1:" + Settings.WebPort;
        FreshStart.Sdk();
    }

    public void Dispose()
    {
        web.Dispose();
        // Rebuilds the host map from the snapshot, which drops the CDN entry this test added.
        Settings.Hosts = Settings.ParseHosts(savedHosts);
        EngineHost.Reset();
        Directory.Delete(root, true);
    }

    /// <summary>
    /// Shared global game data that the SDK calls read and write; tests set its fields directly to
    /// build a case.
    /// </summary>
    static MGlobalData Data { get { return MGlobalDefine.getInstance().MGameData; } }

    // What the native side sends with UnitySendMessage.
    static void Phone(string answer)
    {
        // Needs an object named "Callback_Object" in the scene; the answer is the raw text
        // code={n};msg={...}, with nested braces for fields.
        GameObject.Find("Callback_Object").SendMessage("ListenerCallBack", answer);
    }

    static void Click(Component button)
    {
        // SendMessage is synchronous, so the button's own OnClick handler has run by the time this
        // returns.
        button.gameObject.SendMessage("OnClick");
    }

    [Fact]
    public void StartUpStopsAtTheHiddenProfileAndRetries()
    {
        bool? initDone = null;
        // initDone stays null until start-up reports, so a null later means start-up never
        // finished.
        MInterfaceDefault.mInstance.InitInterface(done => initDone = done);

        // Counts log lines from failed decodes of the served profile that also name the
        // hidden-config decoder.
        Func<int> decodeErrors = () => EngineHost.Log.Count(l => l.Contains("Decode Error") && l.Contains("hidden-config decoder is not part of this build"));
        // Two or more such lines within 1000 frames show that start-up tried again after the first
        // failure instead of stopping.
        Assert.True(EngineHost.RunUntil(() => decodeErrors() >= 2, 1000));
        Assert.Null(initDone);
        // Address and line ID stay empty because no profile was decoded.
        Assert.Equal("", Data.Sys_IPAddress);
        Assert.Equal("", Data.Sys_LineID);
    }

    [Fact]
    public void UpdateCheckAsksForAnUpdateOnlyWhenTheServerVersionIsNewer()
    {
        string answer = "unset";
        // Server 13 is newer than local 12, so the callback gets "Run Update" with no frames run.
        Data.Local_VersionCode = 12;
        Data.Net_VersionCode = 13;
        MCallSDKFunction.getInstance().Call_CheckUpdate(e => answer = e);
        Assert.Equal("Run Update", answer);

        Data.Local_VersionCode = 13;
        // With equal versions (13 and 13) the callback still runs, with null, which the test tells
        // apart from the "unset" start value.
        MCallSDKFunction.getInstance().Call_CheckUpdate(e => answer = e);
        Assert.Null(answer);
    }

    [Fact]
    public void LocationComesBackFromThePhone()
    {
        // Started only for its side effects; its completion is ignored.
        MInterfaceDefault.mInstance.InitInterface(done => { });
        string error = "unset";
        MDataMapInfo map = null;
        MCallSDKFunction.getInstance().Call_StartLocation((e, m) => { error = e; map = m; });
        // One frame passes between the request and the phone's answer, as on a device.
        EngineHost.Step();

        // Code 47 carries the location: msg nests four fields in their own braces, and the
        // non-ASCII city and address must come through unchanged.
        Phone("code={47};msg={longitude={113.264385};latitude={23.129112};city={广州市};address={天河路1号}}");
        Assert.True(EngineHost.RunUntil(() => error != "unset", 30));
        // A null error means success.
        Assert.Null(error);
        Assert.Equal("113.264385", map.Longitude);
        Assert.Equal("23.129112", map.Latitude);
        Assert.Equal("广州市", map.City);
        Assert.Equal("天河路1号", map.Address);
    }

    [Fact]
    public void WeChatAndQQLoginsComeBackFromThePhoneAndAFailedOneIsAnError()
    {
        MInterfaceDefault.mInstance.InitInterface(done => { });
        string error = "unset";
        MDataPlayerInfo player = null;
        MCallSDKFunction.getInstance().Call_WeiXinLogin((e, p) => { error = e; player = p; });
        EngineHost.Step();

        // Code 12 is a login answer carrying the player's fields; sex arrives as text and is read
        // as the int 1.
        Phone("code={12};msg={unionid={wx-0001};nickname={测试玩家};sex={1};headimgurl={http://avatar.example/1/132}}");
        Assert.True(EngineHost.RunUntil(() => error != "unset", 30));
        Assert.Null(error);
        Assert.Equal("wx-0001", player.UnionID);
        Assert.Equal("测试玩家", player.Nickname);
        Assert.Equal(1, player.Sex);

        error = "unset";
        MCallSDKFunction.getInstance().Call_WeiXinLogin((e, p) => { error = e; player = p; });
        EngineHost.Step();
        // Code 13 with free text fails the pending login: the callback gets "error!" and a null
        // player.
        Phone("code={13};msg={user cancelled}");
        Assert.True(EngineHost.RunUntil(() => error != "unset", 30));
        Assert.Equal("error!", error);
        Assert.Null(player);

        // The phone's answer goes to the login that runs: here QQ's.
        MCallSDKFunction.getInstance().Call_QQLogin((e, p) => { error = e; player = p; });
        EngineHost.Step();
        Phone("code={12};msg={unionid={qq-0002};nickname={QQ玩家};sex={2};headimgurl={http://avatar.example/2/100}}");
        // Waits on player rather than error, because error still holds "error!" from the failed
        // login until this callback runs.
        Assert.True(EngineHost.RunUntil(() => player != null, 30));
        Assert.Null(error);
        Assert.Equal("qq-0002", player.UnionID);
    }

    [Fact]
    public void PayValidationAnswersUnpaidAndAPaidOneStillNeedsTheAlipayApp()
    {
        // Disposing the pay server at the end of the block frees its port.
        using (var pay = new PayServer(Settings.PayPort))
        {
            Data.Net_PayValidate = pay.Url + "/lightgame/app/pay/validate";
            string answer = "unset";
            // Validation is asynchronous, so up to 300 frames are allowed for the HTTP round trip.
            MCallSDKFunction.getInstance().Call_WebPayValidate(e => answer = e);
            Assert.True(EngineHost.RunUntil(() => answer != "unset", 300));
            // An unpaid order gets the validation-failure message.
            Assert.Equal("支付验证失败，请联系客服！", answer);

            // Once paid, validation passes and the next step fails instead: there is no Alipay app
            // on this host, so its message comes back.
            pay.Paid = true;
            answer = "unset";
            MCallSDKFunction.getInstance().Call_WebPayValidate(e => answer = e);
            Assert.True(EngineHost.RunUntil(() => answer != "unset", 300));
            Assert.Equal("未检测到支付宝，请先安装支付宝！", answer);
        }
    }

    // The shop app's start screen, as its scene holds it.
    static MStartManager StartScreen()
    {
        var go = new GameObject("Panel_Start");
        // Inactive while its fields are wired: Unity delays Awake until activation, so
        // MStartManager's start-up code sees Logo, inputs and toggle already set.
        go.SetActive(false);
        var start = go.AddComponent<MStartManager>();
        start.Logo = new GameObject("Logo");
        start.InputName = new GameObject("InputName").AddComponent<UIInput>();
        start.InputPassword = new GameObject("InputPassword").AddComponent<UIInput>();
        start.ToggleRemember = new GameObject("ToggleRemember").AddComponent<UIToggle>();
        start.BtnLogin = new GameObject("BtnLogin");
        go.SetActive(true);
        // One frame lets Start run; on a second screen this fills the inputs from the kept login.
        EngineHost.Step();
        return start;
    }

    static string TipText(MessageTips tip)
    {
        // Find returns null for a wrong path, and the chained GetComponent then throws a
        // NullReferenceException.
        return tip.transform.Find("Window/LabelPopup").GetComponent<UILabel>().text;
    }

    [Fact]
    public void ShopLoginFromTheStartScreenThenCouponCheckThenWriteOff()
    {
        using (var shop = new ShopServer(Settings.ShopPort, "<SHOP_SIGN_KEY>"))
        {
            // One account, shop01/pw01, whose child code C7 is checked after login.
            shop.Accounts["shop01"] = new ShopServer.Account { Password = "pw01", UserCode = "U100", PlayerName = "店长", ChildCode = "C7", ChildName = "收银台" };
            shop.Coupons["CP-2024"] = new ShopServer.Coupon { Name = "满100减10", Note = "限堂食" };
            Data.Net_ShopServerURL = shop.Url;
            // Tips and the main panel attach under the object named "MainWindow", so it exists
            // before the first login.
            var window = new GameObject("MainWindow");
            MStartManager start = StartScreen();
            start.InputName.value = "shop01";
            start.InputPassword.value = "bad";
            // Remember is on, so the login is kept for the next start screen.
            start.ToggleRemember.value = true;
            // The login completes within the click, since no frames run before the asserts; a
            // wrong password shows the error tip and creates no main panel.
            Click(start.BtnLogin.transform);
            Assert.Equal("用户名或密码错误", TipText(window.GetComponentInChildren<MessageTips>()));
            Assert.Null(MMainManager.mInstance);
            start.InputPassword.value = "pw01";
            // The right password puts the app online, hides the logo, opens MMainManager under
            // MainWindow and stores the shop child from the server's answer.
            Click(start.BtnLogin.transform);
            Assert.True(Data.IsOnlineStatus);
            Assert.False(start.Logo.activeSelf);
            Assert.Equal("MainWindow", MMainManager.mInstance.transform.parent.name);
            Assert.Equal("C7", MCallSDKData.getInstance().LoginInfo.shopchild.childcode);
            // The next start screen shows the login the phone kept.
            start = StartScreen();
            Assert.Equal("shop01", start.InputName.value);
            Assert.Equal("pw01", start.InputPassword.value);
            Assert.True(start.ToggleRemember.value);

            var common = MInterfaceCommon.mInstance;
            string error = null;

            // An unknown code goes to the error panel, as MMainManager shows it.
            MCouponResults coupon = null;
            common.Execute_CheckCouponHandler("CP-0000", (e, c) => { error = e; coupon = c; });
            // MErrorCode.Init returns the panel, whose label shows the server's reason for the
            // unknown code.
            Assert.Equal("优惠券不存在", MErrorCode.Init(error).LabErrorInfo.text);
            // A second error while the panel is open shows on that panel, which stays the only one.
            MErrorCode.Init("CP-0001");
            EngineHost.Step();
            // The existing instance's label now holds the second text.
            Assert.Equal("CP-0001", MErrorCode.mInstance.LabErrorInfo.text);

            common.Execute_CheckCouponHandler("CP-2024", (e, c) => { error = e; coupon = c; });
            Assert.Null(error);
            RadioButtons.Result? choice = null;
            // The write-off panel shows the coupon's name and note from the check and reports the
            // choice through the callback.
            MWriteOffManager panel = MWriteOffManager.Init(coupon, r => choice = r);
            Assert.Equal("MainWindow", panel.transform.parent.name);
            Assert.Equal("满100减10", panel.LabCouponName.text);
            Assert.Equal("限堂食", panel.LabCouponNote.text);
            Click(panel.BtnConfirm.transform);
            Assert.Equal(RadioButtons.Result.CONFIRMED, choice);

            string message = null;
            // The first use marks the coupon used on the server; a second use of the same code is
            // refused with the already-used message.
            common.Execute_UseCouponHandler("CP-2024", m => message = m);
            Assert.Equal("核销成功", message);
            Assert.True(shop.Coupons["CP-2024"].Used);
            common.Execute_UseCouponHandler("CP-2024", m => message = m);
            Assert.Equal("优惠券已核销", message);
        }
    }

    [Fact]
    public void QrTextIsEncodedThenDecodedFromTheTexture()
    {
        Texture2D code = null;
        var logo = new Texture2D(1, 1);
        logo.SetPixels32(new[] { new Color32(255, 255, 255, 255) });
        // The callback fills code before Encode returns, as the assert right after shows.
        BraveRix.QRCode.Encode("优惠券CP-2024", tex => code = tex, logo, 0.15f, 256, 256);
        Assert.NotNull(code);

        var go = new GameObject("Decoder");
        var decoder = go.AddComponent<DecodeByStaticPic>();
        decoder.targetTex = code;
        decoder.resultText = go.AddComponent<UnityEngine.UI.Text>();
        // Decode reads the texture and writes into resultText; the round trip must keep the
        // Chinese characters.
        decoder.Decode();
        Assert.Equal("优惠券CP-2024", decoder.resultText.text);
    }

    // The shop's main panel opens the scan panel with the camera on its texture; back home brings the main panel again.
    [Fact]
    public void TheMainPanelOpensTheScanPanelAndBackHomeReturnsToIt()
    {
        new GameObject("MainWindow");
        // Init builds the main panel under MainWindow.
        MMainManager main = MMainManager.Init();
        // The scan button hides the main panel and opens MQrcodeManager, whose camera texture is
        // the same object as the QRCode controller's webcam texture.
        Click(main.BtnScanCode.transform);
        MQrcodeManager scan = MQrcodeManager.mInstance;
        Assert.Equal("MainWindow", scan.transform.parent.name);
        Assert.Same(scan.TetureCam, GameObject.Find("QRCode").GetComponent<DeviceCameraController>().webCamTexture);
        Assert.False(main.gameObject.activeSelf);

        // Back home hides the scan panel and shows the same main panel instance again, not a new
        // one.
        Click(scan.BtnBackHome.transform);
        Assert.False(scan.gameObject.activeSelf);
        Assert.True(main.gameObject.activeSelf);
        Assert.Same(main, MMainManager.mInstance);
    }

    [Fact]
    public void LogoutAsksInADialogAndTheTestScreenShowsTips()
    {
        var window = new GameObject("MainWindow");
        var mainGo = new GameObject("Panel_Main");
        // Built inactive so BtnLogout is set before MMainManager wakes.
        mainGo.SetActive(false);
        var main = mainGo.AddComponent<MMainManager>();
        main.BtnLogout = new GameObject("BtnLogout");
        mainGo.SetActive(true);
        Data.IsOnlineStatus = true;
        // Runs 20 frames with no stop condition so the panel's start-up settles.
        EngineHost.RunUntil(() => false, 20);

        // Logout opens a dialog under MainWindow with its submit button hidden, leaving yes and
        // no.
        Click(main.BtnLogout.transform);
        MessageDialogWindow dialog = window.GetComponentInChildren<MessageDialogWindow>();
        Assert.Equal("您是否要注销吗?", dialog.lblNote.text);
        Assert.False(dialog.btnSubmit.gameObject.activeSelf);
        // Yes closes the dialog, goes offline, sets LogoutStates to 1 and hides the main panel.
        Click(dialog.btnYes);
        Assert.False(dialog.gameObject.activeSelf);
        Assert.False(Data.IsOnlineStatus);
        Assert.Equal(1, Data.LogoutStates);
        Assert.False(mainGo.activeSelf);

        // MyTest (the SDK test screen) shows a tip while T is held.
        var testGo = new GameObject("MyTest");
        testGo.SetActive(false);
        testGo.AddComponent<MyTest>().UIMainWindow = window;
        testGo.SetActive(true);
        // The key is held for exactly one frame, during which MyTest reads it.
        EngineHost.KeyDown(KeyCode.T);
        EngineHost.Step();
        EngineHost.KeyUp(KeyCode.T);
        MessageTips tip = window.GetComponentInChildren<MessageTips>();
        Assert.Equal("Test!!!!!！", TipText(tip));
        // Unity's equality makes a destroyed object compare equal to null, so this waits for the
        // tip to remove itself.
        Assert.True(EngineHost.RunUntil(() => tip == null, 300));
        // A tip after the first has gone is a new one.
        EngineHost.KeyDown(KeyCode.T);
        EngineHost.Step();
        EngineHost.KeyUp(KeyCode.T);
        Assert.Equal("Test!!!!!！", TipText(window.GetComponentInChildren<MessageTips>()));

        // The waiting spinner shows until it is hidden.
        MessageWaiting.Init();
        Assert.Equal("MainWindow", MessageWaiting.mInstance.transform.parent.name);
        MessageWaiting.Hide();
        EngineHost.Step();
        Assert.Null(window.GetComponentInChildren<MessageWaiting>());
    }

    // The SDK test screen (jobs 27, 29): a WeChat share of a screenshot that the phone confirms, a mini-program, the
    // device's answers as tips (device info, saved login info), a copy to the clipboard pasted back, a web page, a
    // payment refused (no pay validation URL without the hidden profile), no ad loaded.
    [Fact]
    public void TheTestScreenSharesShowsTheDeviceOpensAPageAndRefusesPayAndAds()
    {
        var window = new GameObject("MainWindow");
        var testGo = new GameObject("MyTest");
        testGo.SetActive(false);
        var test = testGo.AddComponent<MyTest>();
        test.UIMainWindow = window;
        test.InputText = testGo.AddComponent<UIInput>();
        test.InputText.value = "CP-2024";
        test.ButtonWeiXin = new[] { new GameObject("Button2"), new GameObject("Button6") };
        test.ButtonOther = new[] { "Button4", "Button14", "Button15", "Button18", "Button19", "Button20", "Button21" }.Select(n => new GameObject(n)).ToArray();
        test.ButtonZeusSDK = new[] { new GameObject("Button2") };
        // Empty arrays, not null, for the QQ and ad buttons that are not clicked here.
        test.ButtonQQ = test.ButtonAds = new GameObject[0];
        testGo.SetActive(true);
        EngineHost.Step();

        Click(test.ButtonWeiXin[0].transform);
        // The share first saves a screenshot into persistent data; the phone answers only once the
        // file exists.
        Assert.True(EngineHost.RunUntil(() => File.Exists(Path.Combine(Application.persistentDataPath, "screenshot.png")), 5));
        // Code 45 is the share confirmation; handling it ends in a log line starting with "Log:
        // Error:".
        Phone("code={45};msg={ok}");
        Assert.True(EngineHost.RunUntil(() => EngineHost.Log.Contains("Log: Error:"), 30));
        Click(test.ButtonWeiXin[1].transform);
        foreach (GameObject button in test.ButtonOther) Click(button.transform);
        Click(test.ButtonZeusSDK[0].transform);
        // Waiting on the page-load log line also gives the other clicks' asynchronous work time to
        // run.
        Assert.True(EngineHost.RunUntil(() => EngineHost.Log.Contains("Log: WebViewObject.LoadURL: http://www.game-site.example"), 30));
        Assert.Contains("Log: Error:error!", EngineHost.Log);
        Assert.True(EngineHost.RunUntil(() => window.GetComponentsInChildren<MessageTips>().Length == 5, 30));
        // Five tips in order: device ID, the save message, remembered flag 0, the clipboard text
        // pasted back from InputText, and the pay refusal.
        Assert.Equal(new[] { "DeviceID:", "保存成功！", "Rememb:0", "CP-2024", "支付失败，请联系客服！" },
            window.GetComponentsInChildren<MessageTips>().Select(TipText));
        // No handler logged an exception during any of the clicks.
        Assert.DoesNotContain(EngineHost.Log, l => l.StartsWith("Exception"));
    }
}
