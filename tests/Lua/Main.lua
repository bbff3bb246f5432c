-- The test game's entry script (game content that the hot update brings), in its plainest form.

function Main(gameID, gameName, gameSize)
  local LuaHelper = LuaFramework.LuaHelper
  LuaHelper.GetLuaManager():LuaGC()
  LuaHelper.AddAudioManager(gameName)
  local net = LuaHelper.GetNetworkManager():CreateNetServicesInstance(gameName)
  net.OnLuaDispatchPacket = function(pack)
    LuaHelper.RemoveAudioManager(pack.msgPack)
  end
end

function createTable()
  return {}
end

-- Bindings as scripts meet them: members of base classes, a wrong self, a C# exception.
function CheckBindings(gameName)
  local LuaHelper = LuaFramework.LuaHelper
  local rm = LuaHelper.GetResourceManager(gameName)
  local _, wrongSelf = pcall(rm.GetGameName, LuaHelper.GetHeadManager())
  local _, thrown = pcall(LuaHelper.RemoveResourceManager, nil)
  return { name = rm:GetGameName(), same = rm == LuaHelper.GetResourceManager(gameName), wrongSelf = wrongSelf, thrown = thrown }
end

function Fail(message)
  error(message)
end

-- A Lua table driven by the Unity messages of a GameObject.
function Attach(go)
  local events = {}
  local function record(name) return function(self) events[#events + 1] = name end end
  LuaFramework.LuaMonoBehaviour.Add(go, { Awake = record('Awake'), OnEnable = record('OnEnable'), Start = record('Start'), OnDisable = record('OnDisable') })
  return events
end
