-- The Fishing3D game's Lua part (test content): loads the game's assets, joins the room server, sits at a desk
-- and tells the C# side when the scene is ready; QuitScene leaves it.
local GameName = "Fishing3D"
-- The room server: the stand-in on this machine, at the port the BRAVERIX_FISH_PORT setting gives.
local ServerHost, ServerPort = "127.0.0.1", tonumber(os.getenv("BRAVERIX_FISH_PORT") or "8481")
local CS_LOGIN, SC_LOGIN, CS_SELECT_DESK = 1001, 1002, 1005

local Assets = { "FTurretPanel", "FSkillPanel", "FBubblePanel", "FDropGoldPanel", "FDropScoreCardPanel", "Turret",
    "ClearScene_Wave_0", "ClearScene_Wave_1", "FishsConfig", "SkillsConfig", "EffectsConfig", "TurretUIsConfig",
    "TurretsConfig", "FishPathDataSO", "FishSpawnDataSO", "ImprovedFishSpawnDataPathTimeSO", "FishBlendTex.shader",
    "FishBlendColor.shader", "FishSimple.shader", "FishAddTex.shader", "FishDissolve.shader" }
for i = 0, 25 do Assets[#Assets + 1] = "Fish" .. i end

local net
local loaded, loggedIn = false, false

local function notify(name, body)
    BraveRix.AppFacade.Instance:SendNotification(name, body)
end

local function selectDesk()
    if loaded and loggedIn then net:SendEmptyPacket(CS_SELECT_DESK) end
end

function createTable()
    return {}
end

function Main(gameID, gameName, gameSize)
    LuaFramework.LuaHelper.AddAudioManager(GameName)
    local rm = LuaFramework.LuaHelper.GetResourceManager(GameName)
    local left = #Assets
    for _, name in ipairs(Assets) do
        rm:LoadAsset(GameName, name, false, function(asset)
            left = left - 1
            if left == 0 then
                loaded = true
                notify("LoadingFinished", GameName)
                selectDesk()
            end
        end)
    end

    net = LuaFramework.LuaHelper.GetNetworkManager():CreateNetServicesInstance(GameName)
    net.OnConnect = net.OnConnect + function(reconnectCount) net:SendEmptyPacket(CS_LOGIN) end
    net.OnLuaDispatchPacket = function(pack)
        if pack.msgID == SC_LOGIN then
            loggedIn = true
            selectDesk()
        end
    end
    net:ConnectServer(ServerHost, ServerPort)
end

function QuitScene()
    notify("Fishing3D.QuitScene")
    LuaFramework.LuaHelper.GetNetworkManager():RemoveNetServicesInstance(GameName)
end
