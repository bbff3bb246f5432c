// Stand-in for UnityEngine.WWW: a GET through the UnityWebRequest stand-in, yielded on until done; URL escaping.
using System;
using System.IO;
using System.Text;
using UnityEngine.Networking;

namespace UnityEngine
{
    public class WWW : CustomYieldInstruction
    {
        readonly UnityWebRequest m_Request;

        public WWW(string url)
        {
            m_Request = UnityWebRequest.Get(url);
            m_Request.SendWebRequest();
        }

        public string url { get { return m_Request.url; } }
        public bool isDone { get { return m_Request.isDone; } }
        public string error { get { return m_Request.error; } }
        public string text { get { return isDone ? m_Request.downloadHandler.text ?? string.Empty : string.Empty; } }
        public override bool keepWaiting { get { return !isDone; } }

        // UTF-8 bytes; letters, digits and "-_." stay, a space becomes "+", the rest "%xx".
        public static string EscapeURL(string s)
        {
            var sb = new StringBuilder();
            foreach (byte b in Encoding.UTF8.GetBytes(s))
            {
                if (b == ' ') sb.Append('+');
                else if (b < 128 && (char.IsLetterOrDigit((char)b) || b == '-' || b == '_' || b == '.')) sb.Append((char)b);
                else sb.Append('%').Append(b.ToString("x2"));
            }
            return sb.ToString();
        }

        // "%xx" bytes and "+" (a space) decoded in the given encoding.
        public static string UnEscapeURL(string s, Encoding e)
        {
            var bytes = new MemoryStream();
            int start = 0;
            for (int i = 0; i <= s.Length; i++)
            {
                bool escaped = i + 2 < s.Length && s[i] == '%' && Uri.IsHexDigit(s[i + 1]) && Uri.IsHexDigit(s[i + 2]);
                if (i < s.Length && !escaped && s[i] != '+') continue;
                byte[] run = e.GetBytes(s.Substring(start, i - start));
                bytes.Write(run, 0, run.Length);
                if (i == s.Length) break;
                if (escaped) { bytes.WriteByte(Convert.ToByte(s.Substring(i + 1, 2), 16)); i += 2; }
                else bytes.WriteByte((byte)' ');
                start = i + 1;
            }
            return e.GetString(bytes.ToArray());
        }
    }
}
