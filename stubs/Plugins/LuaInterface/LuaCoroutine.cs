// Stand-in for tolua's LuaCoroutine: WaitForSeconds(t) and Yield() inside a Lua coroutine resume it from the behaviour's Unity coroutine.
using System;
using System.Collections;
using System.Text;
using UnityEngine;

namespace LuaInterface
{
    public static class LuaCoroutine
    {
        /// <summary>
        /// Yield ignores any argument and resumes one frame later, and only WaitForSeconds and
        /// Yield are defined; tolua's Yield(o) waits on the object it is given, and tolua also
        /// defines WaitForFixedUpdate and WaitForEndOfFrame.
        /// </summary>
        const string Chunk = @"
local wait = ...
local waiting, n = {}, 0
local function pause(t)
  n = n + 1
  waiting[n] = coroutine.running()
  wait(n, t)
  return coroutine.yield()
end
function WaitForSeconds(t) return pause(t) end
function Yield() return pause(nil) end
return function(id)
  local co = waiting[id]
  waiting[id] = nil
  local ok, err = coroutine.resume(co)
  if not ok then error(err, 0) end
end";

        static MonoBehaviour behaviour;
        static LuaFunction resume;

        public static void Register(LuaState state, MonoBehaviour mb)
        {
            behaviour = mb;
            lock (state.sync)
            {
                // A state disposed while LuaManager was still setting it up has nothing left to register in.
                if (state.lua == null)
                {
                    return;
                }
                state.Load(Encoding.UTF8.GetBytes(Chunk), "@LuaCoroutine.lua");
                state.PushWrapped(Wait);
                state.Call(1, 1);
                resume = new LuaFunction(state.lua.Ref(KeraLua.LuaRegistry.Index), state);
            }
        }

        static int Wait(IntPtr L)
        {
            try
            {
                int id = (int)LuaDLL.luaL_checknumber(L, 1);
                object t = ToLua.ToObject(L, 2);
                behaviour.StartCoroutine(Resume(id, t != null ? new WaitForSeconds((float)(double)t) : null));
                return 0;
            }
            catch (Exception e)
            {
                return LuaDLL.toluaL_exception(L, e);
            }
        }

        static IEnumerator Resume(int id, object wait)
        {
            yield return wait;
            resume.Call(id);
        }
    }
}
