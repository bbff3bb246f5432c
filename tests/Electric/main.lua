-- The Electric game's Lua part (test content): Main loads the configs, LoadStage a stage; the player's hooks let
-- the run start once the configs are in and pause it when it has started.
local Helper = BraveRix.Electric.Helper
local player = { monitorData = {} }

function createTable()
    return {}
end

function Main(gameID, gameName, gameSize)
    LuaFramework.LuaHelper.AddAudioManager(gameName)
    Helper.LoadConfigs("GameConfig", "TracksConfig", function() configsLoaded = true end)
end

function LoadStage(abTesting)
    Helper.LoadStage(abTesting, 0, "Role", "Map", function() Helper.PlayerAttachLua(player) end)
end

function player.CheckCanPlay()
    return configsLoaded
end

function player:OnStartGame()
    Helper.GamePause()
end
