/*
 * Gives C# and Lua callers a head photo texture for a URL through the PhotoWebClient singleton,
 * handing back a cached texture at once and otherwise downloading it. Both Download overloads
 * report through a callback with a success flag and the texture, which is null on failure; Remove
 * and Dispose pass straight through to the same client.
 */
using System;
using LuaInterface;
using BraveRix;
using UnityEngine;

namespace LuaFramework
{
    public class HeadManager:MonoBehaviour
    {
        /// <summary>
        /// Not exported to Lua; Lua code uses the LuaFunction overload.
        /// </summary>
        [NoToLua]
        public void Download(string photoUrl, Action<bool, Texture> action)
        {
            var head = PhotoWebClient.Instance.GetHeadPhotoTexture(photoUrl);
            if (head != null)
            {
                if (action != null)
                {
                    // Cache hit: the callback runs synchronously inside Download.
                    action.Invoke(true, head);
                }
            }
            else
            {
                // Cache miss: the callback runs when the download finishes, with false and null on
                // failure.
                PhotoWebClient.Instance.DownloadPhoto(photoUrl, (sucess,head1) =>
                {
                    if (sucess)
                    {
                        if (action != null)
                        {
                            action.Invoke(true,head1);
                        }
                    }
                    else
                    {
                        if (action != null)
                        {
                            action.Invoke(false,null);
                        }
                    }
                });
            }
        }

        /// <summary>
        /// The LuaFunction is called once and then disposed, so each handle serves exactly one
        /// reply.
        /// </summary>
        public void Download(string photoUrl, LuaFunction func)
        {
            var head = PhotoWebClient.Instance.GetHeadPhotoTexture(photoUrl);
            if (head != null)
            {
                if (func!=null)
                {
                    func.Call<bool, Texture>(true, head);
                    func.Dispose();
                    func = null;
                }
            }
            else
            {
                PhotoWebClient.Instance.DownloadPhoto(photoUrl, (sucess, head1) =>
                {
                    if (sucess)
                    {
                        if (func != null)
                        {
                            func.Call<bool, Texture>(true, head1);
                            func.Dispose();
                            // Nulling the captured variable makes any later run of this closure
                            // skip the call.
                            func = null;
                        }
                    }
                    else
                    {
                        if (func != null)
                        {
                            func.Call<bool, Texture>(false, null);
                            func.Dispose();
                            func = null;
                        }
                    }
                });
            }
        }

        public void Remove(string photoUrl)
        {
            PhotoWebClient.Instance.RemoveHeadPhotoTexture2D(photoUrl);
        }

        public void Dispose()
        {
            PhotoWebClient.Instance.Dispose();
        }
    }
}
