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

-- A call into each other binding group, on the objects the test hands in; the answers are kept in the table.
function CheckPlugins(gameName, photo, sprite, item, wrap, list, template)
  local LuaHelper = LuaFramework.LuaHelper
  local r = { shadow = UnityEngine.Rendering.ShadowCastingMode.TwoSided, axis = DG.Tweening.AxisConstraint.IntToEnum(4) }
  local rm = LuaHelper.GetResourceManager(gameName)
  r.done = rm:IsDone()
  rm:LoadObjectAsync("Shared", "greeting", false, function(o) r.greeting = o end)
  rm:LoadAsset("Hero", "hero", false, function(o) r.hero = rm:GetAssetObject("hero") == o end)
  LuaHelper.GetHeadManager():Download(photo, function(ok, texture) r.photo = ok end)
  local ET = HedgehogTeam.EasyTouch.EasyTouch
  ET.SetEnabled(true)
  ET.On_SimpleTap = ET.On_SimpleTap + function(gesture) r.tapped = true end
  r.spriteFound = sprite:SetSprite("coin")
  r.spriteId = sprite.spriteId
  item.OnClick = item.OnClick + function() r.clicked = true end
  item:SimulateClick()
  wrap.onInitializeItem = function(go, wrapIndex, realIndex) r.wrapped = (r.wrapped or "") .. realIndex end
  wrap:SortAlphabetically()
  wrap:WrapContent()
  list:SetRefreshCallback(function(go, index) r.rows = index + 1 end)
  list:SpawnNewList(template, 3, 40)
  return r
end
