/*
 * Maps game names to factories for their network services observer. CreateNetworkServices returns
 * a new, uncached instance on every call; for an unregistered name it logs an error and returns
 * null. HasNetworkServicesClassRef lets callers check first.
 */
using BraveRix.Fishing3D;
using System;
using System.Collections.Generic;
using UnityEngine;

namespace BraveRix {
    public class GameNetworkServices {
        static readonly Dictionary<string, Func<INetServicesObserver>> netServicesObserverClassRefDict = new Dictionary<string, Func<INetServicesObserver>>() {
            ["Fishing3D"] = () => new NetworkServices(),
        };

        public static bool HasNetworkServicesClassRef(string gameName) {
            return netServicesObserverClassRefDict.ContainsKey(gameName);
        }

        public static INetServicesObserver CreateNetworkServices(string gameName) {
            if (netServicesObserverClassRefDict.ContainsKey(gameName)) {
                return netServicesObserverClassRefDict[gameName].Invoke();
            }
            Debug.LogErrorFormat("[ERROR] Create network services error! Don't find {0}'s network services.", gameName);

            return null;
        }
    }
}
