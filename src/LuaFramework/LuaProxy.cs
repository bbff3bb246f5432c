/*
 * Empty Proxy subclass whose only constructor passes null to both base constructor parameters.
 */
using UnityEngine;
using LuaInterface;
using Debug = UnityEngine.Debug;

namespace LuaFramework
{
    /// <summary>
    /// Lua代理类
    /// </summary>
    class LuaProxy : PureMVC.Patterns.Proxy.Proxy
    {
        public LuaProxy() : base(null, null)
        {
            
        }
    }
}
