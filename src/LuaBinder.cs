/*
 * Builds the Lua namespace tree in one pass. Each BeginModule opens a nested table under the
 * current one, and the matching EndModule returns to its parent. So every Register call lands in
 * whichever module was opened most recently. The whole sequence runs inside a root module opened
 * with a null name and closed by the last EndModule.
 */
using System;
using LuaInterface;

/// <summary>
/// Registers every wrap in its module, as Lua reaches it: global names, LuaFramework.*, AssetBundles.*,
/// BraveRix.*, HedgehogTeam.EasyTouch.*, DG.Tweening.* and UnityEngine.Rendering.*.
/// </summary>
public static class LuaBinder
{
	public static void Bind(LuaState L)
	{
		// This must stay paired with the final EndModule. Wraps registered from here up to the
		// next BeginModule are reached with no prefix.
		L.BeginModule(null);
		SuperScrollListWrapperWrap.Register(L);
		tk2dBaseSpriteWrap.Register(L);
		tk2dUIItemWrap.Register(L);
		UIWrapContentWrap.Register(L);
		L.BeginModule("LuaFramework");
		LuaFramework_LuaManagerWrap.Register(L);
		LuaFramework_LuaHelperWrap.Register(L);
		LuaFramework_HeadManagerWrap.Register(L);
		LuaFramework_LuaMonoBehaviourWrap.Register(L);
		LuaFramework_ABManagerWrap.Register(L);
		LuaFramework_NetworkManagerWrap.Register(L);
		LuaFramework_ResourceManagerWrap.Register(L);
		L.EndModule();
		L.BeginModule("AssetBundles");
		AssetBundles_AssetBundleValidationOperationWrap.Register(L);
		AssetBundles_AssetBundleManagerWrap.Register(L);
		L.EndModule();
		L.BeginModule("BraveRix");
		BraveRix_NetServicesWrap.Register(L);
		BraveRix_LuaNetServicesWrap.Register(L);
		BraveRix_LuaNetCmdPackWrap.Register(L);
		BraveRix_AppFacadeWrap.Register(L);
		// This pair is opened before BraveRix is closed, so the helper nests under
		// BraveRix.Electric. Moving the pair after the next EndModule would put Electric at the
		// top level.
		L.BeginModule("Electric");
		BraveRix_Electric_HelperWrap.Register(L);
		L.EndModule();
		L.EndModule();
		L.BeginModule("HedgehogTeam");
		L.BeginModule("EasyTouch");
		HedgehogTeam_EasyTouch_EasyTouchWrap.Register(L);
		L.EndModule();
		L.EndModule();
		L.BeginModule("DG");
		L.BeginModule("Tweening");
		DG_Tweening_AxisConstraintWrap.Register(L);
		L.EndModule();
		L.EndModule();
		L.BeginModule("UnityEngine");
		L.BeginModule("Rendering");
		UnityEngine_Rendering_ShadowCastingModeWrap.Register(L);
		L.EndModule();
		L.EndModule();
		L.EndModule();
	}
}
