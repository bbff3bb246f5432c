/*
 * Builds the folder and file paths for a game's code, asset and config data, and stores and
 * compares version records there. AssetBundleVersion pairs a platform name with a code Version and
 * an asset Version. Write saves a record as Base64-encoded UTF-8 JSON plus a readable .json copy,
 * and Read loads the encoded form back through Utility. UpdateCheck compares two records, and a
 * Version matches only when both its number and its timestamp agree. Utility also holds MD5
 * helpers, URL prefixing, and size and speed formatting.
 */
using System;
using System.IO;
using System.Text;
using UnityEngine;
using Debug = UnityEngine.Debug;

namespace AssetBundles
{
    /// <summary>
    /// Serializable so JsonUtility writes its public fields. The constructor fills both versions,
    /// so a new record has code 0 and its creation time, while platform stays null until it is set.
    /// </summary>
    [Serializable]
    public class AssetBundleVersion
    {
        public string platform;
        public Version codeVersion;
        public Version assetVersion;

        public AssetBundleVersion()
        {
            codeVersion = new Version();
            assetVersion = new Version();
        }

        /// <summary>
        /// Returns true when anything needs updating. A platform mismatch returns true at once with
        /// both flags set. Otherwise each flag is set when that Version fails MatchingCheck: for
        /// example, equal asset versions with code 3 against 4 give codeUpdate true, assetUpdate
        /// false and a result of true.
        /// </summary>
        public bool UpdateCheck(AssetBundleVersion assetBundleVersion, out bool codeUpdate, out bool assetUpdate)
        {
            if (this.platform.Equals(assetBundleVersion.platform) == false)
            {
                assetUpdate = codeUpdate = true;
                return true; // 平台不匹配 返回对比失败
            }

            codeUpdate = !this.codeVersion.MatchingCheck(assetBundleVersion.codeVersion);
            assetUpdate = !this.assetVersion.MatchingCheck(assetBundleVersion.assetVersion);
            return codeUpdate || assetUpdate;
        }

        /// <summary>
        /// Loads only the Base64 file at config/versioncode under the server or client location. A
        /// missing or unreadable file is logged and yields null, so callers must check the result.
        /// </summary>
        public static AssetBundleVersion Read(string basePath,string gameName, bool isServer = true)
        {
            string filePath = Utility.GetVersionCodeFileFullPath(basePath, gameName, isServer);
            return Utility.ReadBsonDataFromFile<AssetBundleVersion>(filePath);
        }

        public static void Write(AssetBundleVersion version, string basePath, string gameName, bool isServer = true)
        {
            string filePath = Utility.GetVersionCodeFileFullPath(basePath, gameName, isServer);
            // Writes the Base64 form that Read expects, then a plain JSON copy at the same path
            // plus ".json", which Read does not load.
            Utility.WriteBsonDataToFile(filePath, (object)version);
            Utility.WriteJsonDataToFile(filePath + ".json", version);

            Debug.LogFormat("[INFO] Export Version, Platform: {0},  GameCodeVersion: {1}, GameAssetVersion: {2}, Export path: {3}",
     version.platform, version.codeVersion.versionCode, version.assetVersion.versionCode, filePath);
        }

        public override string ToString()
        {
            return string.Format("Platform: {0}, Code: {1}, Asset: {2}", platform, codeVersion.ToString(), assetVersion.ToString());
        }
    }

    [Serializable]
    public class Version
    {
        /// <summary> 初始版本号 </summary>
        const int BaseVersionCode = 0;

        public int versionCode;    // 版本号
        /// <summary>
        /// Local time formatted as yyyyMMddHHmmssffff, an 18-digit string. MatchingCheck compares
        /// it by exact string equality, so it counts as part of the version's identity.
        /// </summary>
        public string lastUpdateTime;

        public Version()
        {
            versionCode = BaseVersionCode;
            lastUpdateTime = DateTime.Now.ToString("yyyyMMddHHmmssffff");
        }

        /// <summary>
        /// Clamps a negative number to 0 before incrementing, so -5 becomes 1 and 3 becomes 4. The
        /// timestamp is refreshed as well, and that change alone makes MatchingCheck fail against
        /// the old value.
        /// </summary>
        public void UpgradeVersionCode()
        {
            if (versionCode < 0)
            {
                versionCode = 0;
            }
            versionCode++;

            lastUpdateTime =DateTime.Now.ToString("yyyyMMddHHmmssffff");
        }
        
        /// <summary>
        /// Both the number and the timestamp must be equal. Two Versions created separately with
        /// code 0 will usually differ by timestamp and so will not match.
        /// </summary>
        public bool MatchingCheck(Version other)
        {
            if (versionCode == other.versionCode && lastUpdateTime == other.lastUpdateTime)
            {
                return true;
            }
            return false;
        }

        public override string ToString()
        {
            return string.Format("VersionCode: {0}, LastUpdateTime: {1}", versionCode, lastUpdateTime);
        }
    }

    public class Utility
    {
        /// <summary>
        /// Lower-cases the fixed name from the parameterless overload, so it yields "android"
        /// whatever the runtime platform is.
        /// </summary>
        public static string GetPlatformName()
        {
            return GetPlatformForAssetBundles().ToLower();
        }

        /// <summary>
        /// Maps a runtime platform to a bundle folder name. Any platform not listed, such as the
        /// editor platforms, returns null.
        /// </summary>
        private static string GetPlatformForAssetBundles(RuntimePlatform platform)
        {
            switch (platform)
            {
                case RuntimePlatform.Android:
                    return "Android";
                case RuntimePlatform.IPhonePlayer:
                    return "iOS";
                case RuntimePlatform.WebGLPlayer:
                    return "WebGL";
                case RuntimePlatform.WindowsPlayer:
                    return "Windows";
                case RuntimePlatform.OSXPlayer:
                    return "OSX";
                default:
                    return null;
            }
        }

        /// <summary>
        /// Returns "Android" without inspecting the platform. GetPlatformName and the server branch
        /// of GetAssetLocation take their platform segment from here.
        /// </summary>
        private static string GetPlatformForAssetBundles()
        {
            return "Android";
        }


        /// <summary> 获取文件MD5 </summary>
        public static string GetFileMD5(string fileFullName)
        {
            try
            {
                // FileMode.Open throws when the file is absent. That error and any read error are
                // caught below and rethrown as a plain Exception carrying only the original
                // message.
                FileStream file = new FileStream(fileFullName, FileMode.Open);
                System.Security.Cryptography.MD5 md5 = new System.Security.Cryptography.MD5CryptoServiceProvider();
                byte[] retVal = md5.ComputeHash(file);
                file.Close();

                StringBuilder sb = new StringBuilder();
                // Each hash byte becomes two lowercase hex digits, giving a 32-character string.
                // MD5Encrypt produces the same form, so file and text digests can be compared
                // directly.
                for (int i = 0; i < retVal.Length; i++)
                {
                    sb.Append(retVal[i].ToString("x2"));
                }

                return sb.ToString();
            }
            catch (Exception ex)
            {
                throw new Exception("md5file() fail, error:" + ex.Message);
            }
        }

        public static string MD5Encrypt(string strText)
        {
            var md5 = new System.Security.Cryptography.MD5CryptoServiceProvider();
            var result = md5.ComputeHash(System.Text.Encoding.UTF8.GetBytes(strText));
            // BitConverter gives upper-case pairs joined by dashes, so "0A-FF" becomes "0aff".
            return System.BitConverter.ToString(result).Replace("-", string.Empty).ToLower();
        }
        
        /// <summary>生成带格式的URL</summary>
        public static string MakeUrl(string path)
        {
            string preUri = string.Empty;

            if (false == path.Contains("://"))
            {
                preUri = "file://";
            }

            if (preUri.StartsWith("file://"))
            {
                return preUri + path;
            }


            return preUri + path + GetUrlTimeStamp();
        }


        private static string GetUrlTimeStamp()
        {
            // Ticks count 100-nanosecond intervals, so two calls within the same tick produce the
            // same stamp.
            return string.Format("?timestamp={0}", DateTime.Now.Ticks);
        }


        /// <summary>
        /// The asset, code and config folders are siblings named ab, lua and config under the
        /// GetAssetLocation result.
        /// </summary>
        public static string GetGameAssetPathLocation(string basePath, string gameName, bool isServer = true)
        {
            return GetAssetLocation(basePath, gameName, "AB".ToLower(), isServer);
        }

        public static string GetGameCodePathLocation(string basePath, string gameName, bool isServer = true)
        {
            return GetAssetLocation(basePath, gameName, "Lua".ToLower(), isServer);
        }


        public static string GetConfigPathLocation(string basePath, string gameName, bool isServer = true)
        {
            return GetAssetLocation(basePath, gameName, "Config".ToLower(), isServer);
        }

        /// <summary>
        /// For basePath "root", gameName "Slots" and isServer false, this gives
        /// "root/slots/config/versioncode". The file has no extension.
        /// </summary>
        public static string GetVersionCodeFileFullPath( string basePath, string gameName, bool isServer = true)
        {
            return string.Format("{0}/{1}", GetConfigPathLocation(basePath, gameName, isServer), "VersionCode".ToLower());
        }

        public static string GetAssetContextFileFullPath(string basePath, string gameName, bool isServer = true)
        {
            return string.Format("{0}/{1}", GetConfigPathLocation(basePath, gameName, isServer), "AssetContext".ToLower());
        }

        public static string GetCodeContextFileFullPath(string basePath, string gameName, bool isServer = true)
        {
            return string.Format("{0}/{1}", GetConfigPathLocation(basePath, gameName, isServer), "CodeContext".ToLower());
        }

        private static string GetAssetLocation(string basePath, string gameName, string location, bool isServer = true)
        {
            return string.Format("{0}/{1}", GetAssetLocation( basePath, gameName, isServer) , location.ToLower());
        }

        public static string GetAssetLocation(string basePath, string gameName, bool isServer = true)
        {
            // Drops one trailing slash so the joins below do not produce "//". "root/" becomes
            // "root", but "root//" only becomes "root/".
            if (basePath.EndsWith("/"))
            {
                basePath = basePath.Substring(0, basePath.LastIndexOf('/'));
            }

            // The server layout adds a fixed segment and the platform folder: "cdn" with "Slots"
            // gives "cdn/slots/u_2018_2_9/android". The client layout is just "cdn/slots".
            if (isServer )
            {
                return string.Format("{0}/{1}/{2}/{3}", basePath, gameName.ToLower(), "U_2018_2_9".ToLower()
                    , GetPlatformForAssetBundles().ToLower());
    
            }
            else
            {
                return string.Format("{0}/{1}", basePath, gameName.ToLower());
            }
        }

        public static void WriteJsonDataToFile(string fileName, object originalData)
        {
            string jsonData = JsonUtility.ToJson(originalData);
            File.WriteAllText(fileName, jsonData);
        }

        /// <summary>
        /// A missing file logs a warning and a parse or IO error logs an error. Both cases return
        /// default(T), which is null for classes.
        /// </summary>
        public static T ReadJsonDataFromFile<T>(string fileName)
        {
            try
            {
                // if the file exists, load the data from the file
                if (File.Exists(fileName))
                {
                    string jsonData = File.ReadAllText(fileName);
                    return JsonUtility.FromJson<T>(jsonData);
                }
                else
                {
                    Debug.LogWarningFormat(string.Format("[WARNING] {0} not Exists", fileName));
                }
            }
            catch (Exception ex)
            {
                //文件损坏，返回默认值
                Debug.LogErrorFormat("[ERROR] File Corrupted ! return null ! {0}", ex.ToString());
            }

            return default(T);
        }

        /// <summary>
        /// Returns the UTF-8 bytes of the JSON text without Base64 encoding. Passing them to the
        /// byte[] overload of WriteBsonDataToFile gives the same file as the object overload.
        /// </summary>
        public static byte[] SerializedDataToBson(object originalData)
        {
            string jsonData = JsonUtility.ToJson(originalData);
            byte[] serializedData = Encoding.UTF8.GetBytes(jsonData);
            return serializedData;
        }

        public static void WriteBsonDataToFile(string fileName, byte[] serializedData)
        {
            string jsonData = Convert.ToBase64String(serializedData);
            File.WriteAllText(fileName, jsonData);
        }

        public static void WriteBsonDataToFile(string fileName, object originalData)
        {
            string jsonData = JsonUtility.ToJson(originalData);
            byte [] serializedData = Encoding.UTF8.GetBytes(jsonData);
            string strSerializedData = Convert.ToBase64String(serializedData);
            File.WriteAllText(fileName, strSerializedData);
        }

        /// <summary>
        /// Reverses WriteBsonDataToFile: Base64 text to bytes, UTF-8 bytes to JSON, JSON to T.
        /// Invalid Base64 throws FormatException, which is caught, logged and turned into
        /// default(T).
        /// </summary>
        public static T ReadBsonDataFromFile<T>(string fileName)
        {
            try
            {
                // if the file exists, load the data from the file
                if (File.Exists(fileName))
                {
                    string strSerializedData = File.ReadAllText(fileName);
                    byte[] serializedData = Convert.FromBase64String(strSerializedData);
                    string jsonData = Encoding.UTF8.GetString(serializedData);
                    return JsonUtility.FromJson<T>(jsonData);
                }
                else
                {
                    Debug.LogWarningFormat(string.Format("[WARNING] {0} not Exists", fileName));
                }
            }
            catch (Exception ex)
            {
                //文件损坏，返回默认值
                Debug.LogErrorFormat("[ERROR] File Corrupted ! return null ! {0}", ex.ToString());
            }

            return default(T);
        }


        /// <summary>
        /// Decodes the same Base64 text as the file readers, but from a string already in memory.
        /// Null or empty text returns default(T) without logging.
        /// </summary>
        public static T ReadBsonDataFromBsonByteText<T>(string byteText)
        {
            try
            {
                if (String.IsNullOrEmpty(byteText))
                {
                    return default(T);
                }

                byte[] serializedData = Convert.FromBase64String(byteText);
                string jsonData = Encoding.UTF8.GetString(serializedData);
                return JsonUtility.FromJson<T>(jsonData);
            }
            catch (Exception ex)
            {
                //文件损坏，返回默认值
                Debug.LogErrorFormat("[ERROR] File Corrupted ! return null ! {0}", ex.ToString());
            }

            return default(T);
        }


        public static long GetFileSize(string fileFullName)
        {

            FileInfo fileInfo = new FileInfo(fileFullName);

            return fileInfo.Length;
        }

        /// <summary>
        /// Below 1024 the raw value gets "B", as in "512B". Otherwise the value is divided once for
        /// KB or twice for MB and rounded to two places, and the Parse/ToString round trip drops
        /// trailing zeros. So 1536 gives "1.5KB", 1048576 gives "1MB" and 1500000 gives "1.43MB".
        /// </summary>
        public static string GetFileSizeToString(float byteSize)
        {
            if (byteSize < 1024)
            {
                return byteSize.ToString() + "B";
            }

            double tempKB = byteSize / 1024d;

            string tempResult;
            if (tempKB >= 1024 )
            {
                tempKB = tempKB / 1024;
                tempResult = double.Parse(tempKB.ToString("0.00")).ToString() + "MB";
            }
            else
            {
                tempResult = double.Parse(tempKB.ToString("0.00")).ToString() + "KB";
            }

            return tempResult;
        }

        public static string GetDownloadSpeed(float downloadSize , double downloadSpendSeconds)
        {
            string speedBySecond;

            // The switch to MB happens at 1000 KB/s rather than 1024, and {0, 10} left-pads the
            // number to 10 characters. So 1,024,000 bytes in 1 s shows as "      0.98 MB/S". A
            // zero duration does not throw: the double division gives infinity, which takes the MB
            // branch.
            double tempKB = downloadSize / 1024d / downloadSpendSeconds;
            if (tempKB >= 1000)
            {
                speedBySecond = string.Format("{0, 10} MB/S", (tempKB / 1024).ToString("0.00"));
            }
            else
            {
                speedBySecond = string.Format("{0, 10} KB/S", tempKB.ToString("0.00"));
            }

            return speedBySecond;
        }

    }

}
