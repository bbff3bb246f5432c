/*
 * Owns one persistent Managers GameObject that carries the Lua, head and network components. It
 * also keeps per-game ResourceManager and AudioManager components, each on its own child object,
 * in dictionaries keyed by game name. The constructor builds the shared components. Add methods
 * return the existing manager for a known name or create one, Remove methods destroy the manager's
 * child and drop its entry, and Dispose destroys the whole tree.
 */
using BraveRix;
using System.Collections.Generic;
using UnityEngine;


namespace LuaFramework
{
    public class Managers
    {
        GameObject managersParentGameObject;
        private LuaManager luaManager;
        private HeadManager headManager;
        private NetworkManager networkManager;

        private Dictionary<string, ResourceManager> resourceManagerDict = new Dictionary<string, ResourceManager>();

        private Dictionary<string, AudioManager> audioManagerDict = new Dictionary<string, AudioManager>();

        public Managers()
        {
            Initialize();
        }

        ~Managers()
        {

        }

        private void Initialize()
        {
            managersParentGameObject = new GameObject("Managers");
            // DontDestroyOnLoad keeps the managers alive across scene loads until Dispose destroys
            // them.
            GameObject.DontDestroyOnLoad(managersParentGameObject);

            luaManager = managersParentGameObject.AddComponent<LuaManager>();
            headManager = managersParentGameObject.AddComponent<HeadManager>();
            networkManager = managersParentGameObject.AddComponent<NetworkManager>();
        }

        public void Dispose()
        {
            resourceManagerDict.Clear();
            audioManagerDict.Clear();

            // Destroying the root also destroys every child made by AddChild, so the per-game
            // managers need no separate removal.
            GameObject.Destroy(managersParentGameObject);
        }

        /// <summary>
        /// Each child sits under the root with zero local position and unit scale, so it shares the
        /// root's lifetime.
        /// </summary>
        GameObject AddChild(string name)
        {
            GameObject child = new GameObject(name);
            child.transform.parent = managersParentGameObject.transform;
            child.transform.localPosition = Vector3.zero;
            child.transform.localScale = Vector3.one;

            return child;
        }

        public LuaManager GetLuaManager()
        {
            return luaManager;
        }

        public HeadManager GetHeadManager()
        {
            return headManager;
        }

        public NetworkManager GetNetworkManager()
        {
            return networkManager;
        }

        public ResourceManager GetResourceManager(string gameName)
        {
            ResourceManager resourceManager;
            resourceManagerDict.TryGetValue(gameName, out resourceManager);
            return resourceManager;
        }

        public ResourceManager AddResourceManager(string gameName)
        {
            // A game name already in the dictionary returns the existing manager instead of
            // creating a second child.
            if (resourceManagerDict.ContainsKey(gameName))
            {
                return resourceManagerDict[gameName];
            }

            var gameObj = AddChild(string.Format("ResourceManager({0})", gameName));
            var manager = gameObj.AddComponent<ResourceManager>();
            resourceManagerDict.Add(gameName, manager);

            return manager;
        }

        public bool RemoveResourceManager(string gameName)
        {
            var manager = GetResourceManager(gameName);
            // Unity's bool test on the component is false for null or an already destroyed object;
            // the entry is removed either way, and the result tells whether the name was present.
            if (manager)
            {
                GameObject.Destroy(manager.gameObject);
            }

            return resourceManagerDict.Remove(gameName);
        }

        public AudioManager GetAudioManager(string gameName)
        {
            AudioManager audioManager;
            audioManagerDict.TryGetValue(gameName, out audioManager);
            return audioManager;
        }

        public AudioManager AddAudioManager(string gameName)
        {
            if (audioManagerDict.ContainsKey(gameName))
            {
                return audioManagerDict[gameName];
            }

            var parent = AddChild(string.Format("AudioManager({0})", gameName));
            var manager = parent.AddComponent<AudioManager>();
            audioManagerDict.Add(gameName, manager);
            // Initialization reuses the game's ResourceManager when one exists and otherwise
            // creates it; RemoveAudioManager leaves that ResourceManager in place.
            manager.Initialize(AddResourceManager(gameName));
            return manager;
        }

        public bool RemoveAudioManager(string gameName)
        {
            var manager = GetAudioManager(gameName);
            if (manager)
            {
                GameObject.Destroy(manager.gameObject);
            }

            return audioManagerDict.Remove(gameName);
        }
    }   
}
