/*
 * Keeps one LuaNetServices per string key and creates it with an observer when GameNetworkServices
 * has a class registered for that key. Each frame, Update calls Update on every stored service.
 * Removal and destruction disconnect services before dropping them.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using BraveRix;

namespace LuaFramework
{
    public class NetworkManager : MonoBehaviour
    {
        Dictionary<string, LuaNetServices> netServiceDict = new Dictionary<string, LuaNetServices>();

        void Awake()
        {
        }

        public bool HasNetServicesInstance(string key)
        {
            if(netServiceDict.ContainsKey(key))
            {
                return true;
            }

            return false;
        }

        public LuaNetServices CreateNetServicesInstance(string key)
        {
            // A key that already exists logs a warning and returns the existing instance rather
            // than replacing it.
            if(netServiceDict.ContainsKey(key))
            {
                Debug.LogWarningFormat("[ERROR] Net Service Key {0} is  already constructed!", key);

                return netServiceDict[key];
            }

            LuaNetServices mgr = null;

            // A key with a registered class gets an observer from GameNetworkServices; any other
            // key gets a service built from the key alone.
            if(GameNetworkServices.HasNetworkServicesClassRef(key))
            {
                INetServicesObserver observer = GameNetworkServices.CreateNetworkServices(key);
                mgr = new LuaNetServices(key, observer);
            }
            else
            {
                mgr = new LuaNetServices(key);
            }
            
            netServiceDict.Add(key, mgr);

            return mgr;
        }

        public LuaNetServices GetNetServicesInstance(string key)
        {
            LuaNetServices mgr = null;
            netServiceDict.TryGetValue(key, out mgr);

            return mgr;
        }

        public void RemoveNetServicesInstance(string key)
        {
            try
            {
                //--Remove and destory
                LuaNetServices mgr = null;
                // Disconnects the service before removing its entry; an unknown key does nothing,
                // and any exception is logged instead of thrown.
                if (netServiceDict.TryGetValue(key, out mgr))
                {
                    mgr.DisconnectServer();
                    mgr = null;

                    netServiceDict.Remove(key);
                }
            }
            catch(Exception exception)
            {
                Debug.LogErrorFormat("[ERROR] {0}", exception.ToString());
            }
        }

        void Update()
        {
            // The catch wraps the whole loop, so a service that throws also skips the services
            // after it for that frame.
            try
            {
                foreach (var key in netServiceDict.Keys)
                {
                    LuaNetServices mgr = netServiceDict[key];
                    mgr.Update();
                }
            }
            catch(Exception exception)
            {
                Debug.LogErrorFormat("[ERROR] {0}.", exception.ToString());
            }
        }

        void Dispose()
        {
            // Called from OnDestroy; every service is disconnected before the dictionary is
            // cleared.
            foreach(var key in netServiceDict.Keys)
            {
                LuaNetServices mgr = netServiceDict[key];
                mgr.DisconnectServer();
                mgr = null;
            }

            netServiceDict.Clear();
        }

        void OnDestroy()
        {
            Dispose();

            Debug.Log("~NetworkManager was destroy");
        }
    }
}
