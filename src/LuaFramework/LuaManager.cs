/*
 * Hosts one Lua virtual machine and starts it in two phases. Awake creates the state and runs
 * native library setup, binding and coroutine registration on a background thread. StartLua then
 * starts a coroutine that waits for that thread's completion flag. It then starts the VM, attaches
 * the looper, runs Main.lua and calls its global Main. Search paths and code bundles are added or
 * removed per game name, and Close releases the looper before the state.
 */
using LuaInterface;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Threading;
using UnityEngine;

namespace LuaFramework
{
    public class LuaManager : MonoBehaviour
    {
        /// <summary>
        /// Created in Awake as a LuaEnv; GetLuaStatePtr casts back to that concrete type.
        /// </summary>
        private LuaState lua;
        private LuaLoader loader;
        private LuaLooper loop;

        /// <summary>
        /// Written by the init thread and polled by StartLuaCoroutine; it turns true only after
        /// every setup step in Awake has returned.
        /// </summary>
        private bool isInitCompleted = false;
        private Thread initThread;

        /// <summary>
        /// isStart stops StartLua from starting Lua twice; isStartLuaMain turns true only after
        /// Main has been called, and CreateLuaTable checks it.
        /// </summary>
        private bool isStart = false;
        private bool isStartLuaMain = false;
        /// <summary>
        /// Filled on the first CreateLuaTable call after Main has run, so the global createTable is
        /// looked up once.
        /// </summary>
        private LuaFunction createTableFunc;


        void Awake()
        {
            isInitCompleted = false;
            lua = new LuaEnv();
            loader = new LuaLoader();

            // Setup runs off the main thread so Awake returns at once; if any step throws, the
            // error is logged and isInitCompleted stays false, so StartLuaCoroutine keeps
            // yielding.
            initThread = new Thread(new ThreadStart(() =>
            {
                try
                {
                    OpenLibs();

                    // Clears whatever the library openers left on the stack before C# types are
                    // bound.
                    lua.LuaSetTop(0);
                    LuaBinder.Bind(lua);
                    DelegateFactory.Init();
                    LuaCoroutine.Register(lua, this);
                    isInitCompleted = true;
                }
                catch (Exception e)
                {
                    Debug.LogErrorFormat("[ERROR] {0}", e.ToString());
                }
            }));
            initThread.Start();
        }

        void StartLooper()
        {
            loop = gameObject.AddComponent<LuaLooper>();
            loop.luaState = lua;
        }

        /// <summary>
        /// cjson 比较特殊，只new了一个table，没有注册库，这里注册一下
        /// </summary>
        protected void OpenCJson()
        {
            //在stack位置1处放置一个空table，在-1处放置一个全局的cjson table
            lua.LuaGetField(LuaIndexes.LUA_REGISTRYINDEX, "_LOADED");
            // Each opener leaves its module table on top, so index -2 is the _LOADED table;
            // storing the tables there under cjson and cjson.safe lets a Lua require of those
            // names return the tables already built.
            lua.OpenLibs(LuaDLL.luaopen_cjson);
            lua.LuaSetField(-2, "cjson");

            lua.OpenLibs(LuaDLL.luaopen_cjson_safe);
            lua.LuaSetField(-2, "cjson.safe");
        }

        private void OpenLibs()
        {
            lua.OpenLibs(LuaDLL.luaopen_pb);
            lua.OpenLibs(LuaDLL.luaopen_sproto_core);
            lua.OpenLibs(LuaDLL.luaopen_protobuf_c);
            lua.OpenLibs(LuaDLL.luaopen_lpeg);
            lua.OpenLibs(LuaDLL.luaopen_bit);
            lua.OpenLibs(LuaDLL.luaopen_socket_core);
            lua.OpenLibs(LuaDLL.luaopen_struct);

            // When the socket flag is set, the modules are registered here, and OpenZbsDebugger
            // below sees the flag and does not register them a second time.
            if (LuaConst.openLuaSocket)
            {
                OpenLuaSocket();
            }

            if (LuaConst.openLuaDebugger)
            {
                OpenZbsDebugger("localhost");
            }

            OpenCJson();
        }

        void OpenZbsDebugger(string ip = "localhost")
        {
            // Returns without changes when the configured ZeroBrane directory is absent, so
            // debugger setup can be skipped without failing the init thread.
            if (!System.IO.Directory.Exists(LuaConst.zbsDir))
            {
                Debugger.LogWarning("ZeroBraneStudio not install or LuaConst.zbsDir not right");
                return;
            }

            if (!LuaConst.openLuaSocket)
            {
                OpenLuaSocket();
            }

            if (!string.IsNullOrEmpty(LuaConst.zbsDir))
            {
                lua.AddSearchPath(LuaConst.zbsDir);
            }

            // Defines the Lua global DebugServerIp with the given address; OpenLibs always passes
            // localhost.
            lua.LuaDoString(string.Format("DebugServerIp = '{0}'", ip), "@LuaStatePtr.cs");
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int LuaOpen_Socket_Core(System.IntPtr L)
        {
            return LuaDLL.luaopen_socket_core(L);
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int LuaOpen_Mime_Core(System.IntPtr L)
        {
            return LuaDLL.luaopen_mime_core(L);
        }

        protected void OpenLuaSocket()
        {
            // Setting the flag records that the socket modules are registered, which
            // OpenZbsDebugger checks before registering them itself.
            LuaConst.openLuaSocket = true;

            // The native openers are registered under the module names socket.core and mime.core
            // between BeginPreLoad and EndPreLoad instead of being opened at once.
            lua.BeginPreLoad();
            lua.RegFunction("socket.core", LuaOpen_Socket_Core);
            lua.RegFunction("mime.core", LuaOpen_Mime_Core);
            lua.EndPreLoad();
        }

        [NoToLua]
        public IntPtr GetLuaStatePtr()
        {
            return ((LuaEnv)lua).GetLuaStatePtr();
        }

        public void AddLuaPath(string gameName)
        {
            var paths = GetLuaPaths(gameName);
            for (int i = 0; i < paths.Count; i++)
            {
                lua.AddSearchPath(paths[i]);
            }
        }

        public void RemoveLuaPath(string gameName)
        {
            var paths = GetLuaPaths(gameName);
            for (int i = 0; i < paths.Count; i++)
            {
                lua.RemoveSeachPath(paths[i]);
            }
        }

        /// <summary>
        /// Returns one path, the game's code location under persistentDataPath; AddLuaPath and
        /// RemoveLuaPath both build it here, so a removal matches the earlier addition.
        /// </summary>
        List<string> GetLuaPaths(string gameName)
        {
            List<string> paths = new List<string>();

            //--RemoteDir
            string abPathLocation = AssetBundles.Utility.GetGameCodePathLocation(Application.persistentDataPath, gameName, false);
            paths.Add(abPathLocation);

            return paths;
        }

        public void AddLuaBundle(string gameName)
        {
            // Bundles are used only when the loader reads zipped code and developer mode is off;
            // otherwise the call does nothing.
            if (loader.beZip && !Constants.DeveloperMode)
            {
                loader.AddBundle(gameName);
            }
        }

        public void RemoveLuaBundle(string gameName)
        {
            if (loader.beZip && !Constants.DeveloperMode)
            {
                loader.RemoveBundle(gameName);
            }
        }

        [NoToLua]
        public LuaFunction GetFunction(string name)
        {
            return lua.GetFunction(name);
        }

        [NoToLua]
        public void StartLua(int gameID, string gameName, long gameSize, Action<bool> callback)
        {
            // Only the first call starts Lua; every later call reports false at once through the
            // callback.
            if (!isStart)
            {
                StartCoroutine(StartLuaCoroutine(gameID, gameName, gameSize, callback));
                isStart = true;
            }
            else
            {
                callback(false);
            }
        }

        /// <summary>
        /// Yields one frame between starting the VM, running Main.lua and calling Main;
        /// callback(true) is reached only after all of them.
        /// </summary>
        private IEnumerator StartLuaCoroutine(int gameID, string gameName, long gameSize, Action<bool> callback)
        {
            while (!isInitCompleted)
            {
                yield return null;
            }

            lua.Start();    //启动LUAVM
            StartLooper();
            yield return null;

            lua.DoFile("Main.lua");
            yield return null;

            LuaFunction main = lua.GetFunction("Main");
            main.Call(gameID, gameName, (int)gameSize);
            yield return null;

            // Releases the C# reference to Main once it has run, then marks Main as started for
            // CreateLuaTable.
            main.Dispose();
            main = null;
            isStartLuaMain = true;

            callback(true);
        }

        void StartMain(int gameID, string gameName, long gameSize)
        {
            lua.DoFile("Main.lua");

            LuaFunction main = lua.GetFunction("Main");
            main.Call(gameID, gameName, (int)gameSize);
            main.Dispose();
            main = null;
            isStartLuaMain = true;
        }

        [NoToLua]
        public LuaTable CreateLuaTable()
        {
            // Returns null until Main has run; after that the global createTable is fetched once,
            // cached in createTableFunc and invoked for each new table.
            if (isStartLuaMain)
            {
                if (createTableFunc == null)
                {
                    createTableFunc = lua.GetFunction("createTable");
                }

                LuaTable table = createTableFunc.Invoke<LuaTable>();
                return table;
            }

            return null;
        }

        public void LuaGC()
        {
            lua.LuaGC(LuaGCOptions.LUA_GCCOLLECT);
        }

        void Close()
        {
            // The looper is destroyed before the state is disposed, since it was given a reference
            // to lua in StartLooper.
            if (loop != null)
            {
                loop.Destroy();
                loop = null;
            }

            if (lua != null)
            {
                lua.Dispose();
                lua = null;
            }

            loader = null;
        }

        void OnDestroy()
        {
            Close();
        }
    }
}
