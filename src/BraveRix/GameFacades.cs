/*
 * Registry of per-game facades. A fixed table maps game names to factories, and created facades
 * are kept in a static dictionary, so each game has at most one live facade. CreateGameFacade
 * builds and initializes a facade only on the first request, and RetrieveGameFacade just looks one
 * up. DisposeGameFacade disposes a facade and forgets it, so a later create builds a new one.
 * Unknown names give null or are ignored.
 */
using BraveRix.Fishing3D;
using UnityEngine;
using PureMVC.Interfaces;
using PureMVC.Patterns;
using System;
using System.Collections.Generic;

namespace BraveRix {
    public class GameFacades {
        /// <summary>
        /// Only "Fishing3D" has a factory here, so no other name can be created.
        /// </summary>
        static readonly Dictionary<string, Func<IGameFacade>> gameFacadeClassRefDict = new Dictionary<string, Func<IGameFacade>>() {
            ["Fishing3D"] = () => new GameFacade(),
        };

        static Dictionary<string, IGameFacade> createdGameFacadeDict = new Dictionary<string, IGameFacade>();

        bool HasGameFacadeClassRef(string gameName) {
            return gameFacadeClassRefDict.ContainsKey(gameName);
        }

        public static IGameFacade CreateGameFacade(string gameName) {
            if (createdGameFacadeDict.ContainsKey(gameName)) {
                return createdGameFacadeDict[gameName];
            }

            if (gameFacadeClassRefDict.ContainsKey(gameName)) {
                var instance = gameFacadeClassRefDict[gameName].Invoke();
                instance.Initialize();
                createdGameFacadeDict.Add(gameName, instance);
                return instance;
            }

            return null;
        }

        public static IGameFacade RetrieveGameFacade(string gameName) {
            if (createdGameFacadeDict.ContainsKey(gameName)) {
                return createdGameFacadeDict[gameName];
            }

            return null;
        }

        public static void DisposeGameFacade(string gameName) {
            if (createdGameFacadeDict.ContainsKey(gameName)) {
                createdGameFacadeDict[gameName].Dispose();
                createdGameFacadeDict[gameName] = null;
                createdGameFacadeDict.Remove(gameName);
            }
        }
    }
}
