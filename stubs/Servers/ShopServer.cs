// Loopback stand-in for the shop server (POST /manage/shop.php): shop sign-in, coupon check and coupon write-off over signed forms, on 127.0.0.1.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using Newtonsoft.Json;

namespace Servers
{
    public class ShopServer : HttpStandIn
    {
        // A shop's sub-account (login name -> this) and a coupon (code -> this): the server's data, set before use.
        public class Account { public string Password, UserCode, PlayerName, ChildCode, ChildName; }
        public class Coupon { public string Name, Note, Icon; public bool Used; }

        public readonly Dictionary<string, Account> Accounts = new Dictionary<string, Account>();
        public readonly Dictionary<string, Coupon> Coupons = new Dictionary<string, Coupon>();
        readonly Dictionary<string, Account> sessions = new Dictionary<string, Account>();
        readonly string signKey;

        // signKey: the key the forms are signed with (the "sign" field: MD5 of "name=value&...&key=" + key, names sorted).
        public ShopServer(int port, string signKey)
        {
            this.signKey = signKey;
            Listen(port, "/manage/");
        }

        // The reply is URL-escaped JSON (the client unescapes it); "state" is "1" on success.
        protected override byte[] Answer(HttpListenerRequest request, HttpListenerResponse response)
        {
            string body;
            using (var reader = new StreamReader(request.InputStream, Encoding.UTF8)) body = reader.ReadToEnd();
            var form = new Dictionary<string, string>();
            foreach (string pair in body.Split(new[] { '&' }, StringSplitOptions.RemoveEmptyEntries))
            {
                int eq = pair.IndexOf('=');
                if (eq > 0) form[pair.Substring(0, eq)] = Uri.UnescapeDataString(pair.Substring(eq + 1).Replace('+', ' '));
            }
            string reply;
            lock (Accounts) reply = JsonConvert.SerializeObject(Handle(form));
            return Encoding.UTF8.GetBytes(Uri.EscapeDataString(reply));
        }

        object Handle(Dictionary<string, string> form)
        {
            string action = Field(form, "action"), code = Field(form, "couponcode");
            if (Field(form, "sign") != Sign(form)) return new { state = "0", msg = "签名错误" };
            if (action == "login")
            {
                Account account;
                if (!Accounts.TryGetValue(Field(form, "loginname"), out account) || account.Password != Field(form, "passwd"))
                    return new { state = "0", msg = "用户名或密码错误" };
                string token = Guid.NewGuid().ToString("N");
                sessions[token] = account;
                return new
                {
                    state = "1", msg = "登录成功", ischild = "1", loginname = Field(form, "loginname"),
                    playerinfo = new { token, usercode = account.UserCode, playername = account.PlayerName },
                    shopchild = new { childcode = account.ChildCode, loginname = Field(form, "loginname"), name = account.ChildName }
                };
            }
            if (action != "checkcoupon" && action != "usecoupon") return new { state = "0", msg = "未知操作" };

            Account user;
            Coupon coupon;
            if (!sessions.TryGetValue(Field(form, "token"), out user) || user.UserCode != Field(form, "usercode") || user.ChildCode != Field(form, "childcode"))
                return new { state = "0", msg = "登录已失效，请重新登录", couponcode = code };
            if (!Coupons.TryGetValue(code, out coupon)) return new { state = "0", msg = "优惠券不存在", couponcode = code };
            if (coupon.Used) return new { state = "0", msg = "优惠券已核销", couponcode = code };
            if (action == "usecoupon")
            {
                coupon.Used = true;
                return new { state = "1", msg = "核销成功" };
            }
            return new
            {
                state = "1", msg = "", couponcode = code,
                receiveinfo = new { usercode = user.UserCode, couponcode = code, usestate = "0" },
                couponinfo = new { name = coupon.Name, note = coupon.Note, icon = coupon.Icon ?? "" }
            };
        }

        static string Field(Dictionary<string, string> form, string name)
        {
            string value;
            return form.TryGetValue(name, out value) ? value : "";
        }

        string Sign(Dictionary<string, string> form)
        {
            var names = new List<string>(form.Keys);
            names.Remove("sign");
            names.Sort(StringComparer.Ordinal);
            var plain = new StringBuilder();
            foreach (string name in names) plain.Append(name).Append('=').Append(form[name]).Append('&');
            plain.Append("key=").Append(signKey);
            using (MD5 md5 = MD5.Create())
                return BitConverter.ToString(md5.ComputeHash(Encoding.UTF8.GetBytes(plain.ToString()))).Replace("-", "").ToLowerInvariant();
        }
    }
}
