/*
 * Keeps SDK-side player, login, coupon and map data in one lazily created shared object.
 * MCallSDKData.getInstance goes through MBaseSingleton, which builds the object on the first call
 * and returns that same object afterwards. MDataMapInfo and MDataPlayerInfo are built from raw
 * text made of 'key={value}' segments joined by ';'. Each constructor splits the text, matches
 * every segment by its key prefix and pulls the value out with gatValue. Their toString methods
 * write the same format back.
 */
using System;
using UnityEngine;

namespace GameCenterSDK
{
    /// <summary>
    /// Lazy shared instance for each type argument: each closed type, such as
    /// MBaseSingleton&lt;MCallSDKData&gt;, has its own _instance and lock. The new() constraint is
    /// what lets getInstance build T without arguments.
    /// </summary>
    public class MBaseSingleton<T> where T : class,new()
    {
        private static readonly object syslock = new object();
        private static T _instance = null;
        public static T getInstance()
        {
            // Double-checked creation: the outer test skips the lock once the instance exists. The
            // inner test runs under the lock and stops two threads that both saw null from each
            // building an instance.
            if (_instance == null)
            {
                lock (syslock)
                {
                    if (_instance == null)
                    {
                        _instance = new T();
                    }
                }
            }
            return _instance;
        }
    }
    [Serializable]
    public class MDataMapInfo
    {
        private string _longitude = string.Empty;
        private string _latitude = string.Empty;
        private string _city = string.Empty;
        private string _address = string.Empty;
        /// <summary>
        /// Null or empty text leaves all four fields empty. Unknown keys are ignored, and a
        /// repeated key keeps its last value. The text is split on ';' before parsing, so a value
        /// that contains ';' leaves its first piece without a closing brace, and that field becomes
        /// null.
        /// </summary>
        public MDataMapInfo(string rawResult)
        {
            if (string.IsNullOrEmpty(rawResult))
            {
                return;
            }
            string[] array = rawResult.Split(';');
            foreach (string text in array)
            {
                if (text.StartsWith("longitude", StringComparison.Ordinal))
                {
                    this.Longitude = this.gatValue(text, "longitude");
                }
                if (text.StartsWith("latitude", StringComparison.Ordinal))
                {
                    this.Latitude = this.gatValue(text, "latitude");
                }
                if (text.StartsWith("city", StringComparison.Ordinal))
                {
                    this.City = this.gatValue(text, "city");
                }
                if (text.StartsWith("address", StringComparison.Ordinal))
                {
                    this.Address = this.gatValue(text, "address");
                }
            }
        }

        /// <summary>
        /// Writes the fields in the same key={value} form, joined by ';', that the constructor
        /// reads. Building a new MDataMapInfo from this text gives the same values back, unless a
        /// value contains ';'. A null field comes back as empty.
        /// </summary>
        public string toString()
        {
            return string.Concat(new string[]
            {
            "longitude={",
                this.Longitude,
            "};latitude={",
                this.Latitude,
            "};city={",
                this.City,
            "};address={",
                this.Address,
            "}"
            });
        }

        /// <summary>
        /// Returns the text between the first 'key={' and the last '}' in the segment, or null if
        /// either is absent. Example: in 'city={Paris}' the marker 'city={' is at 0 and '}' is at
        /// 11, so Substring(6, 5) gives 'Paris'. 'city={}' gives an empty string. Because the last
        /// '}' is used, a '}' inside the value stays in the result.
        /// </summary>
        private string gatValue(string content, string key)
        {
            string text = key + "={";
            int num = content.IndexOf(text, StringComparison.Ordinal);
            if (num == -1)
            {
                return null;
            }
            int num2 = content.LastIndexOf("}", StringComparison.Ordinal);
            if (num2 == -1)
            {
                return null;
            }
            return content.Substring(num + text.Length, num2 - num - text.Length);
        }

        public string Longitude
        {
            get
            {
                return this._longitude;
            }
            set
            {
                this._longitude = value;
            }
        }

        public string Latitude
        {
            get
            {
                return this._latitude;
            }
            set
            {
                this._latitude = value;
            }
        }

        public string City
        {
            get
            {
                return this._city;
            }
            set
            {
                this._city = value;
            }
        }

        public string Address
        {
            get
            {
                return this._address;
            }
            set
            {
                this._address = value;
            }
        }
    }

    [Serializable]
    public class MDataPlayerInfo
    {
        /// <summary>
        /// Unity's serializer includes fields marked SerializeField even though they are private.
        /// _rememb, _loginname and _loginpwd below lack the attribute and are skipped.
        /// </summary>
        [SerializeField]
        private string unionid = string.Empty;
        [SerializeField]
        private string playercode = string.Empty;
        [SerializeField]
        private string nickname = string.Empty;
        [SerializeField]
        private int sex;
        [SerializeField]
        private string headimgurl = string.Empty;
        private int _rememb;
        private string _loginname = string.Empty;
        private string _loginpwd = string.Empty;

        /// <summary>
        /// Uses the same parsing rules as MDataMapInfo: null or empty text keeps the defaults,
        /// unknown keys are skipped and a later duplicate wins. Only unionid, nickname, sex and
        /// headimgurl are read. PlayerCode and the login fields keep their current values.
        /// </summary>
        public MDataPlayerInfo(string rawResult)
        {
            if (string.IsNullOrEmpty(rawResult))
            {
                return;
            }
            string[] array = rawResult.Split(';');
            foreach (string text in array)
            {
                if (text.StartsWith("unionid", StringComparison.Ordinal))
                {
                    this.UnionID = this.gatValue(text, "unionid");
                }
                if (text.StartsWith("nickname", StringComparison.Ordinal))
                {
                    this.Nickname = this.gatValue(text, "nickname");
                }
                if (text.StartsWith("sex", StringComparison.Ordinal))
                {
                    // A missing, empty or non-numeric value gives 0.
                    int sexValue;
                    int.TryParse(this.gatValue(text, "sex"), out sexValue);
                    this.Sex = sexValue;
                }
                if (text.StartsWith("headimgurl", StringComparison.Ordinal))
                {
                    this.HeadimgURL = this.gatValue(text, "headimgurl");
                }
            }
        }

        /// <summary>
        /// Uses an object array so that Concat formats the int Sex; for example, Sex 1 is written
        /// as 'sex={1}'. PlayerCode and the login fields are left out, so parsing this text again
        /// restores only the four parsed values.
        /// </summary>
        public string toString()
        {
            return string.Concat(new object[]
            {
            "unionid={",
                this.UnionID,
            "};nickname={",
                this.Nickname,
            "};sex={",
                this.Sex,
            "};headimgurl={",
                this.HeadimgURL,
            "}"
            });
        }

        /// <summary>
        /// Same extraction as MDataMapInfo.gatValue: returns the text between the first 'key={' and
        /// the last '}', or null when either is missing. For example, 'sex={2}' yields '2'.
        /// </summary>
        private string gatValue(string content, string key)
        {
            string text = key + "={";
            int num = content.IndexOf(text, StringComparison.Ordinal);
            if (num == -1)
            {
                return null;
            }
            int num2 = content.LastIndexOf("}", StringComparison.Ordinal);
            if (num2 == -1)
            {
                return null;
            }
            return content.Substring(num + text.Length, num2 - num - text.Length);
        }

        public string UnionID
        {
            get
            {
                return this.unionid;
            }
            set
            {
                this.unionid = value;
            }
        }

        public string PlayerCode
        {
            get
            {
                return this.playercode;
            }
            set
            {
                this.playercode = value;
            }
        }

        public string Nickname
        {
            get
            {
                return this.nickname;
            }
            set
            {
                this.nickname = value;
            }
        }

        public int Sex
        {
            get
            {
                return this.sex;
            }
            set
            {
                this.sex = value;
            }
        }

        public string HeadimgURL
        {
            get
            {
                return this.headimgurl;
            }
            set
            {
                this.headimgurl = value;
            }
        }

        public int Rememb
        {
            get
            {
                return this._rememb;
            }
            set
            {
                this._rememb = value;
            }
        }

        public string LoginName
        {
            get
            {
                return this._loginname;
            }
            set
            {
                this._loginname = value;
            }
        }

        public string LoginPwd
        {
            get
            {
                return this._loginpwd;
            }
            set
            {
                this._loginpwd = value;
            }
        }
    }

    /// <summary>
    /// Holds the current player, login, coupon-check and map data. Each field starts as an empty
    /// object, with the two parsed types given null text, so readers get defaults rather than null
    /// until a setter replaces them.
    /// </summary>
    public class MCallSDKData
    {
        private MDataPlayerInfo _playerInfo = new MDataPlayerInfo(null);
        private MLoginResults _loginInfo = new MLoginResults();
        private MCouponResults _checkcouponinfo = new MCouponResults();
        private MDataMapInfo _mapInfo = new MDataMapInfo(null);

        /// <summary>
        /// Returns the object held by MBaseSingleton&lt;MCallSDKData&gt;, creating it on the first
        /// call, so every caller of this method shares the same data.
        /// </summary>
        public static MCallSDKData getInstance()
        {
            return MBaseSingleton<MCallSDKData>.getInstance();
        }

        public MDataPlayerInfo PlayerInfo
        {
            get
            {
                return this._playerInfo;
            }
            // Replaces the whole object; references taken earlier still point to the previous one.
            set
            {
                this._playerInfo = value;
            }
        }

        public MLoginResults LoginInfo
        {
            get
            {
                return this._loginInfo;
            }
            set
            {
                this._loginInfo = value;
            }
        }

        public MCouponResults CheckCouponInfo
        {
            get
            {
                return this._checkcouponinfo;
            }
            set
            {
                this._checkcouponinfo = value;
            }
        }

        public MDataMapInfo MapInfo
        {
            get
            {
                return this._mapInfo;
            }
            set
            {
                this._mapInfo = value;
            }
        }
    }
}
