/*
 * Builds the lookup tables that tie each supported delegate type to factory methods that create,
 * check and push that delegate. Register first empties dict and adds 131 entries keyed by Type,
 * each wrapping a factory method in a DelegateCreate. It then walks the same 131 types, in the
 * same order, three more times. Those passes hand each build method to DelegateTraits<T>.Init,
 * hand a Check_ method to TypeTraits<T>.Init, and store a Push_ method in StackTraits<T>.Push.
 * Every registration binds a method of the shared factory object, so Register captures whatever
 * factory holds when it runs.
 */
using System;
using UnityEngine;
using DG.Tweening;
using DG.Tweening.Core;
using LuaInterface;

public partial class DelegateFactory
{
    /// <summary>
    /// Takes no arguments and returns nothing. Its whole effect lands in static state: the dict
    /// table and the static members of the three traits classes for each listed type. dict is
    /// cleared first, so a second call rebuilds that table instead of adding to it. What a second
    /// Init call does is up to the traits classes, and each Push assignment simply replaces the
    /// earlier value.
    /// </summary>
    public static void Register()
    {
        // Emptying dict before the Add calls means a repeated Register starts from nothing instead
        // of meeting keys left from an earlier run. No type appears twice among the Add calls
        // below, so the table ends with exactly 131 entries from this method.
        dict.Clear();
        // Keys are Type objects, so an entry answers only for this exact delegate type. new
        // DelegateCreate(factory.System_Action) turns the method group into a delegate bound to
        // the current factory object, and the factory method is not called here. Every later Add
        // has the same shape, pairing typeof(X) with the factory method whose name spells out X.
        dict.Add(typeof(System.Action), new DelegateCreate(factory.System_Action));
        // UnityAction takes no arguments, like System.Action, but C# never converts one delegate
        // type into another with the same signature. It therefore needs its own key and its own
        // factory method, UnityEngine_Events_UnityAction.
        dict.Add(typeof(UnityEngine.Events.UnityAction), new DelegateCreate(factory.UnityEngine_Events_UnityAction));
        // TweenCallback is a third parameterless delegate type with its own key. It opens the run
        // of DG.Tweening entries that ends with TweenCallback<int>.
        dict.Add(typeof(DG.Tweening.TweenCallback), new DelegateCreate(factory.DG_Tweening_TweenCallback));
        // A closed generic is keyed by its full constructed type. The method name turns the dots
        // into underscores and appends the type argument after one more underscore, so
        // DG.Tweening.Core.DOGetter<float> becomes DG_Tweening_Core_DOGetter_float.
        dict.Add(typeof(DG.Tweening.Core.DOGetter<float>), new DelegateCreate(factory.DG_Tweening_Core_DOGetter_float));
        // Getters and setters come in pairs from here down to RectOffset: fourteen type arguments,
        // each with a DOGetter line followed by a DOSetter line, 28 entries in all.
        // DOSetter<float> is a different type from DOGetter<float>, so each half of a pair has its
        // own key and its own factory method.
        dict.Add(typeof(DG.Tweening.Core.DOSetter<float>), new DelegateCreate(factory.DG_Tweening_Core_DOSetter_float));
        // typeof(DOGetter<double>) and typeof(DOGetter<float>) are distinct Type objects, so a
        // double getter has no entry in common with the float one. Each numeric type argument
        // needs its own pair of lines.
        dict.Add(typeof(DG.Tweening.Core.DOGetter<double>), new DelegateCreate(factory.DG_Tweening_Core_DOGetter_double));
        dict.Add(typeof(DG.Tweening.Core.DOSetter<double>), new DelegateCreate(factory.DG_Tweening_Core_DOSetter_double));
        // The int pair is kept apart from the long and uint pairs around it. Only the exact type
        // argument selects an entry, so there is no widening from int to long here.
        dict.Add(typeof(DG.Tweening.Core.DOGetter<int>), new DelegateCreate(factory.DG_Tweening_Core_DOGetter_int));
        dict.Add(typeof(DG.Tweening.Core.DOSetter<int>), new DelegateCreate(factory.DG_Tweening_Core_DOSetter_int));
        // The unsigned types get their own pairs, uint here and ulong further down, separate from
        // int and long. The method names use the C# keyword spelling, for example
        // DG_Tweening_Core_DOGetter_uint, not the runtime type name.
        dict.Add(typeof(DG.Tweening.Core.DOGetter<uint>), new DelegateCreate(factory.DG_Tweening_Core_DOGetter_uint));
        dict.Add(typeof(DG.Tweening.Core.DOSetter<uint>), new DelegateCreate(factory.DG_Tweening_Core_DOSetter_uint));
        dict.Add(typeof(DG.Tweening.Core.DOGetter<long>), new DelegateCreate(factory.DG_Tweening_Core_DOGetter_long));
        dict.Add(typeof(DG.Tweening.Core.DOSetter<long>), new DelegateCreate(factory.DG_Tweening_Core_DOSetter_long));
        dict.Add(typeof(DG.Tweening.Core.DOGetter<ulong>), new DelegateCreate(factory.DG_Tweening_Core_DOGetter_ulong));
        dict.Add(typeof(DG.Tweening.Core.DOSetter<ulong>), new DelegateCreate(factory.DG_Tweening_Core_DOSetter_ulong));
        // string is a reference type, but DOGetter<string> is still a closed type of its own with
        // its own key. The suffix _string follows the same keyword spelling as the numeric pairs.
        dict.Add(typeof(DG.Tweening.Core.DOGetter<string>), new DelegateCreate(factory.DG_Tweening_Core_DOGetter_string));
        dict.Add(typeof(DG.Tweening.Core.DOSetter<string>), new DelegateCreate(factory.DG_Tweening_Core_DOSetter_string));
        // For a type argument that is not a C# keyword, the namespace stays in the name.
        // DOGetter<UnityEngine.Vector2> maps to DG_Tweening_Core_DOGetter_UnityEngine_Vector2, and
        // the Vector3 and Vector4 pairs below follow the same rule.
        dict.Add(typeof(DG.Tweening.Core.DOGetter<UnityEngine.Vector2>), new DelegateCreate(factory.DG_Tweening_Core_DOGetter_UnityEngine_Vector2));
        dict.Add(typeof(DG.Tweening.Core.DOSetter<UnityEngine.Vector2>), new DelegateCreate(factory.DG_Tweening_Core_DOSetter_UnityEngine_Vector2));
        dict.Add(typeof(DG.Tweening.Core.DOGetter<UnityEngine.Vector3>), new DelegateCreate(factory.DG_Tweening_Core_DOGetter_UnityEngine_Vector3));
        dict.Add(typeof(DG.Tweening.Core.DOSetter<UnityEngine.Vector3>), new DelegateCreate(factory.DG_Tweening_Core_DOSetter_UnityEngine_Vector3));
        dict.Add(typeof(DG.Tweening.Core.DOGetter<UnityEngine.Vector4>), new DelegateCreate(factory.DG_Tweening_Core_DOGetter_UnityEngine_Vector4));
        dict.Add(typeof(DG.Tweening.Core.DOSetter<UnityEngine.Vector4>), new DelegateCreate(factory.DG_Tweening_Core_DOSetter_UnityEngine_Vector4));
        // Quaternion, Color and Rect repeat the vector pattern, each adding one getter key and one
        // setter key. Supporting another tweened value type takes a DOGetter line and a DOSetter
        // line here, plus matching lines at the same place in each of the three blocks below.
        dict.Add(typeof(DG.Tweening.Core.DOGetter<UnityEngine.Quaternion>), new DelegateCreate(factory.DG_Tweening_Core_DOGetter_UnityEngine_Quaternion));
        dict.Add(typeof(DG.Tweening.Core.DOSetter<UnityEngine.Quaternion>), new DelegateCreate(factory.DG_Tweening_Core_DOSetter_UnityEngine_Quaternion));
        dict.Add(typeof(DG.Tweening.Core.DOGetter<UnityEngine.Color>), new DelegateCreate(factory.DG_Tweening_Core_DOGetter_UnityEngine_Color));
        dict.Add(typeof(DG.Tweening.Core.DOSetter<UnityEngine.Color>), new DelegateCreate(factory.DG_Tweening_Core_DOSetter_UnityEngine_Color));
        dict.Add(typeof(DG.Tweening.Core.DOGetter<UnityEngine.Rect>), new DelegateCreate(factory.DG_Tweening_Core_DOGetter_UnityEngine_Rect));
        dict.Add(typeof(DG.Tweening.Core.DOSetter<UnityEngine.Rect>), new DelegateCreate(factory.DG_Tweening_Core_DOSetter_UnityEngine_Rect));
        // RectOffset closes the getter and setter run. After it the list moves on to other
        // delegate families, still with one key per exact type.
        dict.Add(typeof(DG.Tweening.Core.DOGetter<UnityEngine.RectOffset>), new DelegateCreate(factory.DG_Tweening_Core_DOGetter_UnityEngine_RectOffset));
        dict.Add(typeof(DG.Tweening.Core.DOSetter<UnityEngine.RectOffset>), new DelegateCreate(factory.DG_Tweening_Core_DOSetter_UnityEngine_RectOffset));
        // TweenCallback<int> and the non-generic TweenCallback near the top are different types
        // that share a simple name. The _int suffix keeps their methods apart:
        // DG_Tweening_TweenCallback_int against DG_Tweening_TweenCallback.
        dict.Add(typeof(DG.Tweening.TweenCallback<int>), new DelegateCreate(factory.DG_Tweening_TweenCallback_int));
        // CameraCallback is declared inside UnityEngine.Camera, and the method name keeps the
        // containing type as one more segment: UnityEngine_Camera_CameraCallback. The same rule
        // gives UIPanel_OnGeometryUpdated and Spine_AnimationState_TrackEntryDelegate further
        // down.
        dict.Add(typeof(UnityEngine.Camera.CameraCallback), new DelegateCreate(factory.UnityEngine_Camera_CameraCallback));
        // Single-argument System.Action is keyed per argument type. This entry serves only
        // Action<UnityEngine.AsyncOperation>, and the Action<bool>, Action<AudioClip> and
        // Action<long> lines that follow each stand on their own.
        dict.Add(typeof(System.Action<UnityEngine.AsyncOperation>), new DelegateCreate(factory.System_Action_UnityEngine_AsyncOperation));
        // Action<bool> shows the pattern for one type across all four blocks: System_Action_bool
        // goes into dict here and into DelegateTraits<Action<bool>>.Init, Check_System_Action_bool
        // into TypeTraits, and Push_System_Action_bool into StackTraits.Push. Each sits at the
        // same position in its block.
        dict.Add(typeof(System.Action<bool>), new DelegateCreate(factory.System_Action_bool));
        dict.Add(typeof(System.Action<UnityEngine.AudioClip>), new DelegateCreate(factory.System_Action_UnityEngine_AudioClip));
        dict.Add(typeof(System.Action<long>), new DelegateCreate(factory.System_Action_long));
        // Action<UnityEngine.Object> and the array form on the next line are separate keys. A
        // lookup by Type does not relate Object to Object[], and this entry does not stand in for
        // an Action over a subclass such as Texture, which has its own line.
        dict.Add(typeof(System.Action<UnityEngine.Object>), new DelegateCreate(factory.System_Action_UnityEngine_Object));
        // Array type arguments are named with a trailing s instead of brackets, because [] cannot
        // appear in a method name. Action<UnityEngine.Object[]> therefore maps to
        // System_Action_UnityEngine_Objects.
        dict.Add(typeof(System.Action<UnityEngine.Object[]>), new DelegateCreate(factory.System_Action_UnityEngine_Objects));
        dict.Add(typeof(System.Action<UnityEngine.TextAsset>), new DelegateCreate(factory.System_Action_UnityEngine_TextAsset));
        dict.Add(typeof(System.Action<float>), new DelegateCreate(factory.System_Action_float));
        dict.Add(typeof(System.Action<UnityEngine.Texture>), new DelegateCreate(factory.System_Action_UnityEngine_Texture));
        // With two type arguments, both are appended in declaration order, so Action<bool, float>
        // becomes System_Action_bool_float. Action<float, bool> would be another type needing its
        // own entry, because the order of arguments is part of the key.
        dict.Add(typeof(System.Action<bool, float>), new DelegateCreate(factory.System_Action_bool_float));
        // This type differs from Action<bool, float> only in its second argument. It gets its own
        // key and the method System_Action_bool_UnityEngine_Texture.
        dict.Add(typeof(System.Action<bool, UnityEngine.Texture>), new DelegateCreate(factory.System_Action_bool_UnityEngine_Texture));
        // UIPanel, UIDrawCall, UIWidget and the later UI types declare their delegates as nested
        // types. Each key is therefore written Outer.Inner, and each method name joins the two
        // parts with an underscore. The three UIPanel delegates come first in this group.
        dict.Add(typeof(UIPanel.OnGeometryUpdated), new DelegateCreate(factory.UIPanel_OnGeometryUpdated));
        dict.Add(typeof(UIPanel.OnClippingMoved), new DelegateCreate(factory.UIPanel_OnClippingMoved));
        dict.Add(typeof(UIPanel.OnCreateMaterial), new DelegateCreate(factory.UIPanel_OnCreateMaterial));
        // Each of the later blocks repeats the order used here, one line per type. Comparing
        // positions across the four blocks is the quickest way to spot a type that was added to
        // one block and left out of another.
        dict.Add(typeof(UIDrawCall.OnCreateDrawCall), new DelegateCreate(factory.UIDrawCall_OnCreateDrawCall));
        dict.Add(typeof(UIWidget.OnDimensionsChanged), new DelegateCreate(factory.UIWidget_OnDimensionsChanged));
        dict.Add(typeof(UIWidget.OnPostFillCallback), new DelegateCreate(factory.UIWidget_OnPostFillCallback));
        // The second UIDrawCall delegate sits after the UIWidget entries rather than beside
        // OnCreateDrawCall. The list is not grouped strictly by outer type, so search by full name
        // before adding a type that might already be present.
        dict.Add(typeof(UIDrawCall.OnRenderCallback), new DelegateCreate(factory.UIDrawCall_OnRenderCallback));
        dict.Add(typeof(UIWidget.HitCheck), new DelegateCreate(factory.UIWidget_HitCheck));
        // UILabel.ModifierFunc, UIToggle.Validate and UIInput.OnValidate are three distinct nested
        // types. Validate and OnValidate belong to different outer types and have separate keys
        // and factory methods.
        dict.Add(typeof(UILabel.ModifierFunc), new DelegateCreate(factory.UILabel_ModifierFunc));
        dict.Add(typeof(UIToggle.Validate), new DelegateCreate(factory.UIToggle_Validate));
        dict.Add(typeof(UIProgressBar.OnDragFinished), new DelegateCreate(factory.UIProgressBar_OnDragFinished));
        // UIGrid.OnReposition here and UITable.OnReposition near the end share the inner name but
        // belong to different outer types. They are two keys, with the methods UIGrid_OnReposition
        // and UITable_OnReposition.
        dict.Add(typeof(UIGrid.OnReposition), new DelegateCreate(factory.UIGrid_OnReposition));
        // Comparison<UnityEngine.Transform> is keyed by its full closed type. A Comparison over
        // any other type, such as the EventDelegate one below, needs its own entry.
        dict.Add(typeof(System.Comparison<UnityEngine.Transform>), new DelegateCreate(factory.System_Comparison_UnityEngine_Transform));
        dict.Add(typeof(UIInput.OnValidate), new DelegateCreate(factory.UIInput_OnValidate));
        dict.Add(typeof(UIScrollView.OnDragNotification), new DelegateCreate(factory.UIScrollView_OnDragNotification));
        dict.Add(typeof(UIPopupList.LegacyEvent), new DelegateCreate(factory.UIPopupList_LegacyEvent));
        // Six nested UIEventListener delegate types follow, from VoidDelegate to KeyCodeDelegate.
        // Each has its own key and its own factory method named UIEventListener_ plus the inner
        // type name.
        dict.Add(typeof(UIEventListener.VoidDelegate), new DelegateCreate(factory.UIEventListener_VoidDelegate));
        dict.Add(typeof(UIEventListener.BoolDelegate), new DelegateCreate(factory.UIEventListener_BoolDelegate));
        dict.Add(typeof(UIEventListener.FloatDelegate), new DelegateCreate(factory.UIEventListener_FloatDelegate));
        dict.Add(typeof(UIEventListener.VectorDelegate), new DelegateCreate(factory.UIEventListener_VectorDelegate));
        dict.Add(typeof(UIEventListener.ObjectDelegate), new DelegateCreate(factory.UIEventListener_ObjectDelegate));
        dict.Add(typeof(UIEventListener.KeyCodeDelegate), new DelegateCreate(factory.UIEventListener_KeyCodeDelegate));
        dict.Add(typeof(EventDelegate.Callback), new DelegateCreate(factory.EventDelegate_Callback));
        // Predicate, Action and Comparison over EventDelegate are three different generic delegate
        // types with the same type argument, so they are three keys. The prefix System_Predicate_,
        // System_Action_ or System_Comparison_ is what tells their factory methods apart.
        dict.Add(typeof(System.Predicate<EventDelegate>), new DelegateCreate(factory.System_Predicate_EventDelegate));
        dict.Add(typeof(System.Action<EventDelegate>), new DelegateCreate(factory.System_Action_EventDelegate));
        dict.Add(typeof(System.Comparison<EventDelegate>), new DelegateCreate(factory.System_Comparison_EventDelegate));
        // SuperScrollListWrapper supplies two nested delegates, OnItemRefresh and OnLastLine. Each
        // is registered on its own line with the outer type kept in the method name.
        dict.Add(typeof(SuperScrollListWrapper.OnItemRefresh), new DelegateCreate(factory.SuperScrollListWrapper_OnItemRefresh));
        dict.Add(typeof(SuperScrollListWrapper.OnLastLine), new DelegateCreate(factory.SuperScrollListWrapper_OnLastLine));
        // SpringPanel, UICenterOnChild and UIWrapContent each contribute one nested delegate here,
        // with UITable.OnReposition after them. Each one follows the Outer_Inner naming rule.
        dict.Add(typeof(SpringPanel.OnFinished), new DelegateCreate(factory.SpringPanel_OnFinished));
        dict.Add(typeof(UICenterOnChild.OnCenterCallback), new DelegateCreate(factory.UICenterOnChild_OnCenterCallback));
        dict.Add(typeof(UIWrapContent.OnInitializeItem), new DelegateCreate(factory.UIWrapContent_OnInitializeItem));
        dict.Add(typeof(UITable.OnReposition), new DelegateCreate(factory.UITable_OnReposition));
        // Action<LuaNetCmdPack> and Action<NetCmdPack> take two different types from the same
        // namespace, so they are separate keys. The namespace stays in the method name, just as
        // UnityEngine does for Unity arguments.
        dict.Add(typeof(System.Action<BraveRix.LuaNetCmdPack>), new DelegateCreate(factory.System_Action_BraveRix_LuaNetCmdPack));
        dict.Add(typeof(System.Action<BraveRix.NetCmdPack>), new DelegateCreate(factory.System_Action_BraveRix_NetCmdPack));
        // Action<int> and Action<string> sit here rather than beside Action<bool> and Action<long>
        // higher up. Each closed Action still appears only once, and the three later blocks keep
        // this same position for them.
        dict.Add(typeof(System.Action<int>), new DelegateCreate(factory.System_Action_int));
        dict.Add(typeof(System.Action<string>), new DelegateCreate(factory.System_Action_string));
        // Action<UnityEngine.Texture2D> and Action<UnityEngine.Texture> are separate keys even
        // though Texture2D derives from Texture. An exact Type key matches neither a subclass nor
        // a base class.
        dict.Add(typeof(System.Action<UnityEngine.Texture2D>), new DelegateCreate(factory.System_Action_UnityEngine_Texture2D));
        // Spine.AnimationState declares both TrackEntryDelegate and TrackEntryEventDelegate. The
        // outer type AnimationState becomes one segment of the method name, the same way a
        // namespace does.
        dict.Add(typeof(Spine.AnimationState.TrackEntryDelegate), new DelegateCreate(factory.Spine_AnimationState_TrackEntryDelegate));
        dict.Add(typeof(Spine.AnimationState.TrackEntryEventDelegate), new DelegateCreate(factory.Spine_AnimationState_TrackEntryEventDelegate));
        // UpdateBonesDelegate and MeshGeneratorDelegate are declared directly in Spine.Unity,
        // while InstructionDelegate and SkeletonRendererDelegate are nested in SkeletonRenderer.
        // The names follow that nesting, so Spine_Unity_UpdateBonesDelegate stands against
        // Spine_Unity_SkeletonRenderer_InstructionDelegate.
        dict.Add(typeof(Spine.Unity.UpdateBonesDelegate), new DelegateCreate(factory.Spine_Unity_UpdateBonesDelegate));
        dict.Add(typeof(Spine.Unity.SkeletonRenderer.InstructionDelegate), new DelegateCreate(factory.Spine_Unity_SkeletonRenderer_InstructionDelegate));
        dict.Add(typeof(Spine.Unity.MeshGeneratorDelegate), new DelegateCreate(factory.Spine_Unity_MeshGeneratorDelegate));
        dict.Add(typeof(Spine.Unity.SkeletonRenderer.SkeletonRendererDelegate), new DelegateCreate(factory.Spine_Unity_SkeletonRenderer_SkeletonRendererDelegate));
        // Func<string, bool> is the only Func in the list. Its last type argument is the return
        // type, yet the name lists both arguments in order, System_Func_string_bool, just as the
        // Action names list their parameter types.
        dict.Add(typeof(System.Func<string, bool>), new DelegateCreate(factory.System_Func_string_bool));
        // The tk2d types are written by plain name with no namespace, both in typeof and in the
        // method names, as in System_Action_tk2dBaseSprite.
        dict.Add(typeof(System.Action<tk2dBaseSprite>), new DelegateCreate(factory.System_Action_tk2dBaseSprite));
        dict.Add(typeof(System.Action<tk2dSpriteAnimator, tk2dSpriteAnimationClip>), new DelegateCreate(factory.System_Action_tk2dSpriteAnimator_tk2dSpriteAnimationClip));
        // Three type arguments are joined in order, giving
        // System_Action_tk2dSpriteAnimator_tk2dSpriteAnimationClip_int. The name differs from the
        // two-argument Action on the line before only by the trailing int, and the key differs by
        // the extra argument.
        dict.Add(typeof(System.Action<tk2dSpriteAnimator, tk2dSpriteAnimationClip, int>), new DelegateCreate(factory.System_Action_tk2dSpriteAnimator_tk2dSpriteAnimationClip_int));
        dict.Add(typeof(System.Action<tk2dUIItem>), new DelegateCreate(factory.System_Action_tk2dUIItem));
        // From here to the end of this block come 39 handler types nested in
        // HedgehogTeam.EasyTouch.EasyTouch. The namespace and the class share the name EasyTouch,
        // which is why EasyTouch appears twice in each method name, as in
        // HedgehogTeam_EasyTouch_EasyTouch_TouchCancelHandler.
        dict.Add(typeof(HedgehogTeam.EasyTouch.EasyTouch.TouchCancelHandler), new DelegateCreate(factory.HedgehogTeam_EasyTouch_EasyTouch_TouchCancelHandler));
        dict.Add(typeof(HedgehogTeam.EasyTouch.EasyTouch.Cancel2FingersHandler), new DelegateCreate(factory.HedgehogTeam_EasyTouch_EasyTouch_Cancel2FingersHandler));
        // The one-finger handlers run from TouchStartHandler to SwipeEndHandler. Each phase, such
        // as start, down or up, is its own delegate type and so its own key.
        dict.Add(typeof(HedgehogTeam.EasyTouch.EasyTouch.TouchStartHandler), new DelegateCreate(factory.HedgehogTeam_EasyTouch_EasyTouch_TouchStartHandler));
        dict.Add(typeof(HedgehogTeam.EasyTouch.EasyTouch.TouchDownHandler), new DelegateCreate(factory.HedgehogTeam_EasyTouch_EasyTouch_TouchDownHandler));
        dict.Add(typeof(HedgehogTeam.EasyTouch.EasyTouch.TouchUpHandler), new DelegateCreate(factory.HedgehogTeam_EasyTouch_EasyTouch_TouchUpHandler));
        dict.Add(typeof(HedgehogTeam.EasyTouch.EasyTouch.SimpleTapHandler), new DelegateCreate(factory.HedgehogTeam_EasyTouch_EasyTouch_SimpleTapHandler));
        dict.Add(typeof(HedgehogTeam.EasyTouch.EasyTouch.DoubleTapHandler), new DelegateCreate(factory.HedgehogTeam_EasyTouch_EasyTouch_DoubleTapHandler));
        dict.Add(typeof(HedgehogTeam.EasyTouch.EasyTouch.LongTapStartHandler), new DelegateCreate(factory.HedgehogTeam_EasyTouch_EasyTouch_LongTapStartHandler));
        dict.Add(typeof(HedgehogTeam.EasyTouch.EasyTouch.LongTapHandler), new DelegateCreate(factory.HedgehogTeam_EasyTouch_EasyTouch_LongTapHandler));
        dict.Add(typeof(HedgehogTeam.EasyTouch.EasyTouch.LongTapEndHandler), new DelegateCreate(factory.HedgehogTeam_EasyTouch_EasyTouch_LongTapEndHandler));
        dict.Add(typeof(HedgehogTeam.EasyTouch.EasyTouch.DragStartHandler), new DelegateCreate(factory.HedgehogTeam_EasyTouch_EasyTouch_DragStartHandler));
        dict.Add(typeof(HedgehogTeam.EasyTouch.EasyTouch.DragHandler), new DelegateCreate(factory.HedgehogTeam_EasyTouch_EasyTouch_DragHandler));
        dict.Add(typeof(HedgehogTeam.EasyTouch.EasyTouch.DragEndHandler), new DelegateCreate(factory.HedgehogTeam_EasyTouch_EasyTouch_DragEndHandler));
        dict.Add(typeof(HedgehogTeam.EasyTouch.EasyTouch.SwipeStartHandler), new DelegateCreate(factory.HedgehogTeam_EasyTouch_EasyTouch_SwipeStartHandler));
        dict.Add(typeof(HedgehogTeam.EasyTouch.EasyTouch.SwipeHandler), new DelegateCreate(factory.HedgehogTeam_EasyTouch_EasyTouch_SwipeHandler));
        dict.Add(typeof(HedgehogTeam.EasyTouch.EasyTouch.SwipeEndHandler), new DelegateCreate(factory.HedgehogTeam_EasyTouch_EasyTouch_SwipeEndHandler));
        // The two-finger variants repeat the touch, tap and long-tap phases with 2Fingers in the
        // type name. TouchStart2FingersHandler is a different key from TouchStartHandler, and the
        // inserted 2Fingers also keeps their method names apart.
        dict.Add(typeof(HedgehogTeam.EasyTouch.EasyTouch.TouchStart2FingersHandler), new DelegateCreate(factory.HedgehogTeam_EasyTouch_EasyTouch_TouchStart2FingersHandler));
        dict.Add(typeof(HedgehogTeam.EasyTouch.EasyTouch.TouchDown2FingersHandler), new DelegateCreate(factory.HedgehogTeam_EasyTouch_EasyTouch_TouchDown2FingersHandler));
        dict.Add(typeof(HedgehogTeam.EasyTouch.EasyTouch.TouchUp2FingersHandler), new DelegateCreate(factory.HedgehogTeam_EasyTouch_EasyTouch_TouchUp2FingersHandler));
        dict.Add(typeof(HedgehogTeam.EasyTouch.EasyTouch.SimpleTap2FingersHandler), new DelegateCreate(factory.HedgehogTeam_EasyTouch_EasyTouch_SimpleTap2FingersHandler));
        dict.Add(typeof(HedgehogTeam.EasyTouch.EasyTouch.DoubleTap2FingersHandler), new DelegateCreate(factory.HedgehogTeam_EasyTouch_EasyTouch_DoubleTap2FingersHandler));
        dict.Add(typeof(HedgehogTeam.EasyTouch.EasyTouch.LongTapStart2FingersHandler), new DelegateCreate(factory.HedgehogTeam_EasyTouch_EasyTouch_LongTapStart2FingersHandler));
        dict.Add(typeof(HedgehogTeam.EasyTouch.EasyTouch.LongTap2FingersHandler), new DelegateCreate(factory.HedgehogTeam_EasyTouch_EasyTouch_LongTap2FingersHandler));
        dict.Add(typeof(HedgehogTeam.EasyTouch.EasyTouch.LongTapEnd2FingersHandler), new DelegateCreate(factory.HedgehogTeam_EasyTouch_EasyTouch_LongTapEnd2FingersHandler));
        // The twist and pinch handlers follow. PinchInHandler and PinchOutHandler are separate
        // types from PinchHandler and PinchEndHandler, so each of the four pinch entries serves
        // only its own type.
        dict.Add(typeof(HedgehogTeam.EasyTouch.EasyTouch.TwistHandler), new DelegateCreate(factory.HedgehogTeam_EasyTouch_EasyTouch_TwistHandler));
        dict.Add(typeof(HedgehogTeam.EasyTouch.EasyTouch.TwistEndHandler), new DelegateCreate(factory.HedgehogTeam_EasyTouch_EasyTouch_TwistEndHandler));
        dict.Add(typeof(HedgehogTeam.EasyTouch.EasyTouch.PinchHandler), new DelegateCreate(factory.HedgehogTeam_EasyTouch_EasyTouch_PinchHandler));
        dict.Add(typeof(HedgehogTeam.EasyTouch.EasyTouch.PinchInHandler), new DelegateCreate(factory.HedgehogTeam_EasyTouch_EasyTouch_PinchInHandler));
        dict.Add(typeof(HedgehogTeam.EasyTouch.EasyTouch.PinchOutHandler), new DelegateCreate(factory.HedgehogTeam_EasyTouch_EasyTouch_PinchOutHandler));
        dict.Add(typeof(HedgehogTeam.EasyTouch.EasyTouch.PinchEndHandler), new DelegateCreate(factory.HedgehogTeam_EasyTouch_EasyTouch_PinchEndHandler));
        dict.Add(typeof(HedgehogTeam.EasyTouch.EasyTouch.DragStart2FingersHandler), new DelegateCreate(factory.HedgehogTeam_EasyTouch_EasyTouch_DragStart2FingersHandler));
        dict.Add(typeof(HedgehogTeam.EasyTouch.EasyTouch.Drag2FingersHandler), new DelegateCreate(factory.HedgehogTeam_EasyTouch_EasyTouch_Drag2FingersHandler));
        dict.Add(typeof(HedgehogTeam.EasyTouch.EasyTouch.DragEnd2FingersHandler), new DelegateCreate(factory.HedgehogTeam_EasyTouch_EasyTouch_DragEnd2FingersHandler));
        dict.Add(typeof(HedgehogTeam.EasyTouch.EasyTouch.SwipeStart2FingersHandler), new DelegateCreate(factory.HedgehogTeam_EasyTouch_EasyTouch_SwipeStart2FingersHandler));
        dict.Add(typeof(HedgehogTeam.EasyTouch.EasyTouch.Swipe2FingersHandler), new DelegateCreate(factory.HedgehogTeam_EasyTouch_EasyTouch_Swipe2FingersHandler));
        dict.Add(typeof(HedgehogTeam.EasyTouch.EasyTouch.SwipeEnd2FingersHandler), new DelegateCreate(factory.HedgehogTeam_EasyTouch_EasyTouch_SwipeEnd2FingersHandler));
        // The last three EasyTouch entries fall outside the finger-phase groups.
        // UIElementTouchUpHandler ends this block at 131 Add calls.
        dict.Add(typeof(HedgehogTeam.EasyTouch.EasyTouch.EasyTouchIsReadyHandler), new DelegateCreate(factory.HedgehogTeam_EasyTouch_EasyTouch_EasyTouchIsReadyHandler));
        dict.Add(typeof(HedgehogTeam.EasyTouch.EasyTouch.OverUIElementHandler), new DelegateCreate(factory.HedgehogTeam_EasyTouch_EasyTouch_OverUIElementHandler));
        dict.Add(typeof(HedgehogTeam.EasyTouch.EasyTouch.UIElementTouchUpHandler), new DelegateCreate(factory.HedgehogTeam_EasyTouch_EasyTouch_UIElementTouchUpHandler));
        // The second block passes the same 131 build methods to DelegateTraits<T>.Init, one closed
        // generic per type. Static members of a generic class exist separately for each type
        // argument, so DelegateTraits<System.Action> and
        // DelegateTraits<UnityEngine.Events.UnityAction> hold separate state. This registration
        // does not touch dict.
        DelegateTraits<System.Action>.Init(factory.System_Action);
        // Init receives factory.UnityEngine_Events_UnityAction as a method group, and C# converts
        // it to whatever delegate type Init declares. The factory method's signature therefore has
        // to fit that parameter for the line to compile.
        DelegateTraits<UnityEngine.Events.UnityAction>.Init(factory.UnityEngine_Events_UnityAction);
        DelegateTraits<DG.Tweening.TweenCallback>.Init(factory.DG_Tweening_TweenCallback);
        // DelegateTraits<DOGetter<float>> and DelegateTraits<DOGetter<double>> are two separate
        // classes at run time. Each getter and setter pair again takes two lines, in the same
        // order as the dict block.
        DelegateTraits<DG.Tweening.Core.DOGetter<float>>.Init(factory.DG_Tweening_Core_DOGetter_float);
        DelegateTraits<DG.Tweening.Core.DOSetter<float>>.Init(factory.DG_Tweening_Core_DOSetter_float);
        DelegateTraits<DG.Tweening.Core.DOGetter<double>>.Init(factory.DG_Tweening_Core_DOGetter_double);
        DelegateTraits<DG.Tweening.Core.DOSetter<double>>.Init(factory.DG_Tweening_Core_DOSetter_double);
        DelegateTraits<DG.Tweening.Core.DOGetter<int>>.Init(factory.DG_Tweening_Core_DOGetter_int);
        DelegateTraits<DG.Tweening.Core.DOSetter<int>>.Init(factory.DG_Tweening_Core_DOSetter_int);
        DelegateTraits<DG.Tweening.Core.DOGetter<uint>>.Init(factory.DG_Tweening_Core_DOGetter_uint);
        DelegateTraits<DG.Tweening.Core.DOSetter<uint>>.Init(factory.DG_Tweening_Core_DOSetter_uint);
        DelegateTraits<DG.Tweening.Core.DOGetter<long>>.Init(factory.DG_Tweening_Core_DOGetter_long);
        DelegateTraits<DG.Tweening.Core.DOSetter<long>>.Init(factory.DG_Tweening_Core_DOSetter_long);
        DelegateTraits<DG.Tweening.Core.DOGetter<ulong>>.Init(factory.DG_Tweening_Core_DOGetter_ulong);
        DelegateTraits<DG.Tweening.Core.DOSetter<ulong>>.Init(factory.DG_Tweening_Core_DOSetter_ulong);
        DelegateTraits<DG.Tweening.Core.DOGetter<string>>.Init(factory.DG_Tweening_Core_DOGetter_string);
        DelegateTraits<DG.Tweening.Core.DOSetter<string>>.Init(factory.DG_Tweening_Core_DOSetter_string);
        DelegateTraits<DG.Tweening.Core.DOGetter<UnityEngine.Vector2>>.Init(factory.DG_Tweening_Core_DOGetter_UnityEngine_Vector2);
        DelegateTraits<DG.Tweening.Core.DOSetter<UnityEngine.Vector2>>.Init(factory.DG_Tweening_Core_DOSetter_UnityEngine_Vector2);
        DelegateTraits<DG.Tweening.Core.DOGetter<UnityEngine.Vector3>>.Init(factory.DG_Tweening_Core_DOGetter_UnityEngine_Vector3);
        DelegateTraits<DG.Tweening.Core.DOSetter<UnityEngine.Vector3>>.Init(factory.DG_Tweening_Core_DOSetter_UnityEngine_Vector3);
        DelegateTraits<DG.Tweening.Core.DOGetter<UnityEngine.Vector4>>.Init(factory.DG_Tweening_Core_DOGetter_UnityEngine_Vector4);
        DelegateTraits<DG.Tweening.Core.DOSetter<UnityEngine.Vector4>>.Init(factory.DG_Tweening_Core_DOSetter_UnityEngine_Vector4);
        DelegateTraits<DG.Tweening.Core.DOGetter<UnityEngine.Quaternion>>.Init(factory.DG_Tweening_Core_DOGetter_UnityEngine_Quaternion);
        DelegateTraits<DG.Tweening.Core.DOSetter<UnityEngine.Quaternion>>.Init(factory.DG_Tweening_Core_DOSetter_UnityEngine_Quaternion);
        DelegateTraits<DG.Tweening.Core.DOGetter<UnityEngine.Color>>.Init(factory.DG_Tweening_Core_DOGetter_UnityEngine_Color);
        DelegateTraits<DG.Tweening.Core.DOSetter<UnityEngine.Color>>.Init(factory.DG_Tweening_Core_DOSetter_UnityEngine_Color);
        DelegateTraits<DG.Tweening.Core.DOGetter<UnityEngine.Rect>>.Init(factory.DG_Tweening_Core_DOGetter_UnityEngine_Rect);
        DelegateTraits<DG.Tweening.Core.DOSetter<UnityEngine.Rect>>.Init(factory.DG_Tweening_Core_DOSetter_UnityEngine_Rect);
        DelegateTraits<DG.Tweening.Core.DOGetter<UnityEngine.RectOffset>>.Init(factory.DG_Tweening_Core_DOGetter_UnityEngine_RectOffset);
        DelegateTraits<DG.Tweening.Core.DOSetter<UnityEngine.RectOffset>>.Init(factory.DG_Tweening_Core_DOSetter_UnityEngine_RectOffset);
        // TweenCallback<int> is initialised separately from the non-generic TweenCallback above.
        // The type in angle brackets and the method passed in must name the same delegate as the
        // matching dict entry.
        DelegateTraits<DG.Tweening.TweenCallback<int>>.Init(factory.DG_Tweening_TweenCallback_int);
        DelegateTraits<UnityEngine.Camera.CameraCallback>.Init(factory.UnityEngine_Camera_CameraCallback);
        DelegateTraits<System.Action<UnityEngine.AsyncOperation>>.Init(factory.System_Action_UnityEngine_AsyncOperation);
        DelegateTraits<System.Action<bool>>.Init(factory.System_Action_bool);
        DelegateTraits<System.Action<UnityEngine.AudioClip>>.Init(factory.System_Action_UnityEngine_AudioClip);
        DelegateTraits<System.Action<long>>.Init(factory.System_Action_long);
        DelegateTraits<System.Action<UnityEngine.Object>>.Init(factory.System_Action_UnityEngine_Object);
        // The array form again uses the trailing-s name, System_Action_UnityEngine_Objects, for
        // DelegateTraits<Action<UnityEngine.Object[]>>. This is the same method object that dict
        // received for that key.
        DelegateTraits<System.Action<UnityEngine.Object[]>>.Init(factory.System_Action_UnityEngine_Objects);
        DelegateTraits<System.Action<UnityEngine.TextAsset>>.Init(factory.System_Action_UnityEngine_TextAsset);
        DelegateTraits<System.Action<float>>.Init(factory.System_Action_float);
        DelegateTraits<System.Action<UnityEngine.Texture>>.Init(factory.System_Action_UnityEngine_Texture);
        DelegateTraits<System.Action<bool, float>>.Init(factory.System_Action_bool_float);
        DelegateTraits<System.Action<bool, UnityEngine.Texture>>.Init(factory.System_Action_bool_UnityEngine_Texture);
        // The nested UI delegates reach DelegateTraits in the same order as in dict, starting with
        // the three UIPanel types. The Outer.Inner spelling inside the angle brackets matches the
        // typeof keys above.
        DelegateTraits<UIPanel.OnGeometryUpdated>.Init(factory.UIPanel_OnGeometryUpdated);
        DelegateTraits<UIPanel.OnClippingMoved>.Init(factory.UIPanel_OnClippingMoved);
        DelegateTraits<UIPanel.OnCreateMaterial>.Init(factory.UIPanel_OnCreateMaterial);
        DelegateTraits<UIDrawCall.OnCreateDrawCall>.Init(factory.UIDrawCall_OnCreateDrawCall);
        DelegateTraits<UIWidget.OnDimensionsChanged>.Init(factory.UIWidget_OnDimensionsChanged);
        DelegateTraits<UIWidget.OnPostFillCallback>.Init(factory.UIWidget_OnPostFillCallback);
        DelegateTraits<UIDrawCall.OnRenderCallback>.Init(factory.UIDrawCall_OnRenderCallback);
        DelegateTraits<UIWidget.HitCheck>.Init(factory.UIWidget_HitCheck);
        DelegateTraits<UILabel.ModifierFunc>.Init(factory.UILabel_ModifierFunc);
        DelegateTraits<UIToggle.Validate>.Init(factory.UIToggle_Validate);
        DelegateTraits<UIProgressBar.OnDragFinished>.Init(factory.UIProgressBar_OnDragFinished);
        DelegateTraits<UIGrid.OnReposition>.Init(factory.UIGrid_OnReposition);
        // DelegateTraits<Comparison<Transform>> and DelegateTraits<Comparison<EventDelegate>>
        // further down are independent closed types. Each gets its own build method.
        DelegateTraits<System.Comparison<UnityEngine.Transform>>.Init(factory.System_Comparison_UnityEngine_Transform);
        DelegateTraits<UIInput.OnValidate>.Init(factory.UIInput_OnValidate);
        DelegateTraits<UIScrollView.OnDragNotification>.Init(factory.UIScrollView_OnDragNotification);
        DelegateTraits<UIPopupList.LegacyEvent>.Init(factory.UIPopupList_LegacyEvent);
        DelegateTraits<UIEventListener.VoidDelegate>.Init(factory.UIEventListener_VoidDelegate);
        DelegateTraits<UIEventListener.BoolDelegate>.Init(factory.UIEventListener_BoolDelegate);
        DelegateTraits<UIEventListener.FloatDelegate>.Init(factory.UIEventListener_FloatDelegate);
        DelegateTraits<UIEventListener.VectorDelegate>.Init(factory.UIEventListener_VectorDelegate);
        DelegateTraits<UIEventListener.ObjectDelegate>.Init(factory.UIEventListener_ObjectDelegate);
        DelegateTraits<UIEventListener.KeyCodeDelegate>.Init(factory.UIEventListener_KeyCodeDelegate);
        // EventDelegate.Callback and the three generic delegates over EventDelegate that follow
        // are initialised one by one. Sharing the EventDelegate type gives them no common traits
        // state.
        DelegateTraits<EventDelegate.Callback>.Init(factory.EventDelegate_Callback);
        DelegateTraits<System.Predicate<EventDelegate>>.Init(factory.System_Predicate_EventDelegate);
        DelegateTraits<System.Action<EventDelegate>>.Init(factory.System_Action_EventDelegate);
        DelegateTraits<System.Comparison<EventDelegate>>.Init(factory.System_Comparison_EventDelegate);
        DelegateTraits<SuperScrollListWrapper.OnItemRefresh>.Init(factory.SuperScrollListWrapper_OnItemRefresh);
        DelegateTraits<SuperScrollListWrapper.OnLastLine>.Init(factory.SuperScrollListWrapper_OnLastLine);
        DelegateTraits<SpringPanel.OnFinished>.Init(factory.SpringPanel_OnFinished);
        DelegateTraits<UICenterOnChild.OnCenterCallback>.Init(factory.UICenterOnChild_OnCenterCallback);
        DelegateTraits<UIWrapContent.OnInitializeItem>.Init(factory.UIWrapContent_OnInitializeItem);
        DelegateTraits<UITable.OnReposition>.Init(factory.UITable_OnReposition);
        // Both command-pack Action types are initialised here. Each keeps the factory method whose
        // name carries the full namespace of its argument type.
        DelegateTraits<System.Action<BraveRix.LuaNetCmdPack>>.Init(factory.System_Action_BraveRix_LuaNetCmdPack);
        DelegateTraits<System.Action<BraveRix.NetCmdPack>>.Init(factory.System_Action_BraveRix_NetCmdPack);
        DelegateTraits<System.Action<int>>.Init(factory.System_Action_int);
        DelegateTraits<System.Action<string>>.Init(factory.System_Action_string);
        DelegateTraits<System.Action<UnityEngine.Texture2D>>.Init(factory.System_Action_UnityEngine_Texture2D);
        // The Spine delegates reach DelegateTraits in the same order as in dict, with the nested
        // AnimationState types first and the Spine.Unity types after them.
        DelegateTraits<Spine.AnimationState.TrackEntryDelegate>.Init(factory.Spine_AnimationState_TrackEntryDelegate);
        DelegateTraits<Spine.AnimationState.TrackEntryEventDelegate>.Init(factory.Spine_AnimationState_TrackEntryEventDelegate);
        DelegateTraits<Spine.Unity.UpdateBonesDelegate>.Init(factory.Spine_Unity_UpdateBonesDelegate);
        DelegateTraits<Spine.Unity.SkeletonRenderer.InstructionDelegate>.Init(factory.Spine_Unity_SkeletonRenderer_InstructionDelegate);
        DelegateTraits<Spine.Unity.MeshGeneratorDelegate>.Init(factory.Spine_Unity_MeshGeneratorDelegate);
        DelegateTraits<Spine.Unity.SkeletonRenderer.SkeletonRendererDelegate>.Init(factory.Spine_Unity_SkeletonRenderer_SkeletonRendererDelegate);
        // Func<string, bool> is the only Func handed to DelegateTraits. Its return type bool is
        // part of the closed type and therefore part of what selects this traits class.
        DelegateTraits<System.Func<string, bool>>.Init(factory.System_Func_string_bool);
        DelegateTraits<System.Action<tk2dBaseSprite>>.Init(factory.System_Action_tk2dBaseSprite);
        // DelegateTraits<Action<tk2dSpriteAnimator, tk2dSpriteAnimationClip>> and the
        // three-argument version on the next line are separate classes. Each is given the build
        // method whose name lists exactly its own arguments.
        DelegateTraits<System.Action<tk2dSpriteAnimator, tk2dSpriteAnimationClip>>.Init(factory.System_Action_tk2dSpriteAnimator_tk2dSpriteAnimationClip);
        DelegateTraits<System.Action<tk2dSpriteAnimator, tk2dSpriteAnimationClip, int>>.Init(factory.System_Action_tk2dSpriteAnimator_tk2dSpriteAnimationClip_int);
        DelegateTraits<System.Action<tk2dUIItem>>.Init(factory.System_Action_tk2dUIItem);
        // The EasyTouch handlers fill the last 39 lines of this block, matching the last 39 Add
        // calls. A handler added to one block but left out of this one would get no DelegateTraits
        // Init call from Register.
        DelegateTraits<HedgehogTeam.EasyTouch.EasyTouch.TouchCancelHandler>.Init(factory.HedgehogTeam_EasyTouch_EasyTouch_TouchCancelHandler);
        DelegateTraits<HedgehogTeam.EasyTouch.EasyTouch.Cancel2FingersHandler>.Init(factory.HedgehogTeam_EasyTouch_EasyTouch_Cancel2FingersHandler);
        DelegateTraits<HedgehogTeam.EasyTouch.EasyTouch.TouchStartHandler>.Init(factory.HedgehogTeam_EasyTouch_EasyTouch_TouchStartHandler);
        DelegateTraits<HedgehogTeam.EasyTouch.EasyTouch.TouchDownHandler>.Init(factory.HedgehogTeam_EasyTouch_EasyTouch_TouchDownHandler);
        DelegateTraits<HedgehogTeam.EasyTouch.EasyTouch.TouchUpHandler>.Init(factory.HedgehogTeam_EasyTouch_EasyTouch_TouchUpHandler);
        DelegateTraits<HedgehogTeam.EasyTouch.EasyTouch.SimpleTapHandler>.Init(factory.HedgehogTeam_EasyTouch_EasyTouch_SimpleTapHandler);
        DelegateTraits<HedgehogTeam.EasyTouch.EasyTouch.DoubleTapHandler>.Init(factory.HedgehogTeam_EasyTouch_EasyTouch_DoubleTapHandler);
        DelegateTraits<HedgehogTeam.EasyTouch.EasyTouch.LongTapStartHandler>.Init(factory.HedgehogTeam_EasyTouch_EasyTouch_LongTapStartHandler);
        DelegateTraits<HedgehogTeam.EasyTouch.EasyTouch.LongTapHandler>.Init(factory.HedgehogTeam_EasyTouch_EasyTouch_LongTapHandler);
        DelegateTraits<HedgehogTeam.EasyTouch.EasyTouch.LongTapEndHandler>.Init(factory.HedgehogTeam_EasyTouch_EasyTouch_LongTapEndHandler);
        DelegateTraits<HedgehogTeam.EasyTouch.EasyTouch.DragStartHandler>.Init(factory.HedgehogTeam_EasyTouch_EasyTouch_DragStartHandler);
        DelegateTraits<HedgehogTeam.EasyTouch.EasyTouch.DragHandler>.Init(factory.HedgehogTeam_EasyTouch_EasyTouch_DragHandler);
        DelegateTraits<HedgehogTeam.EasyTouch.EasyTouch.DragEndHandler>.Init(factory.HedgehogTeam_EasyTouch_EasyTouch_DragEndHandler);
        DelegateTraits<HedgehogTeam.EasyTouch.EasyTouch.SwipeStartHandler>.Init(factory.HedgehogTeam_EasyTouch_EasyTouch_SwipeStartHandler);
        DelegateTraits<HedgehogTeam.EasyTouch.EasyTouch.SwipeHandler>.Init(factory.HedgehogTeam_EasyTouch_EasyTouch_SwipeHandler);
        DelegateTraits<HedgehogTeam.EasyTouch.EasyTouch.SwipeEndHandler>.Init(factory.HedgehogTeam_EasyTouch_EasyTouch_SwipeEndHandler);
        DelegateTraits<HedgehogTeam.EasyTouch.EasyTouch.TouchStart2FingersHandler>.Init(factory.HedgehogTeam_EasyTouch_EasyTouch_TouchStart2FingersHandler);
        DelegateTraits<HedgehogTeam.EasyTouch.EasyTouch.TouchDown2FingersHandler>.Init(factory.HedgehogTeam_EasyTouch_EasyTouch_TouchDown2FingersHandler);
        DelegateTraits<HedgehogTeam.EasyTouch.EasyTouch.TouchUp2FingersHandler>.Init(factory.HedgehogTeam_EasyTouch_EasyTouch_TouchUp2FingersHandler);
        DelegateTraits<HedgehogTeam.EasyTouch.EasyTouch.SimpleTap2FingersHandler>.Init(factory.HedgehogTeam_EasyTouch_EasyTouch_SimpleTap2FingersHandler);
        DelegateTraits<HedgehogTeam.EasyTouch.EasyTouch.DoubleTap2FingersHandler>.Init(factory.HedgehogTeam_EasyTouch_EasyTouch_DoubleTap2FingersHandler);
        DelegateTraits<HedgehogTeam.EasyTouch.EasyTouch.LongTapStart2FingersHandler>.Init(factory.HedgehogTeam_EasyTouch_EasyTouch_LongTapStart2FingersHandler);
        DelegateTraits<HedgehogTeam.EasyTouch.EasyTouch.LongTap2FingersHandler>.Init(factory.HedgehogTeam_EasyTouch_EasyTouch_LongTap2FingersHandler);
        DelegateTraits<HedgehogTeam.EasyTouch.EasyTouch.LongTapEnd2FingersHandler>.Init(factory.HedgehogTeam_EasyTouch_EasyTouch_LongTapEnd2FingersHandler);
        DelegateTraits<HedgehogTeam.EasyTouch.EasyTouch.TwistHandler>.Init(factory.HedgehogTeam_EasyTouch_EasyTouch_TwistHandler);
        DelegateTraits<HedgehogTeam.EasyTouch.EasyTouch.TwistEndHandler>.Init(factory.HedgehogTeam_EasyTouch_EasyTouch_TwistEndHandler);
        DelegateTraits<HedgehogTeam.EasyTouch.EasyTouch.PinchHandler>.Init(factory.HedgehogTeam_EasyTouch_EasyTouch_PinchHandler);
        DelegateTraits<HedgehogTeam.EasyTouch.EasyTouch.PinchInHandler>.Init(factory.HedgehogTeam_EasyTouch_EasyTouch_PinchInHandler);
        DelegateTraits<HedgehogTeam.EasyTouch.EasyTouch.PinchOutHandler>.Init(factory.HedgehogTeam_EasyTouch_EasyTouch_PinchOutHandler);
        DelegateTraits<HedgehogTeam.EasyTouch.EasyTouch.PinchEndHandler>.Init(factory.HedgehogTeam_EasyTouch_EasyTouch_PinchEndHandler);
        DelegateTraits<HedgehogTeam.EasyTouch.EasyTouch.DragStart2FingersHandler>.Init(factory.HedgehogTeam_EasyTouch_EasyTouch_DragStart2FingersHandler);
        DelegateTraits<HedgehogTeam.EasyTouch.EasyTouch.Drag2FingersHandler>.Init(factory.HedgehogTeam_EasyTouch_EasyTouch_Drag2FingersHandler);
        DelegateTraits<HedgehogTeam.EasyTouch.EasyTouch.DragEnd2FingersHandler>.Init(factory.HedgehogTeam_EasyTouch_EasyTouch_DragEnd2FingersHandler);
        DelegateTraits<HedgehogTeam.EasyTouch.EasyTouch.SwipeStart2FingersHandler>.Init(factory.HedgehogTeam_EasyTouch_EasyTouch_SwipeStart2FingersHandler);
        DelegateTraits<HedgehogTeam.EasyTouch.EasyTouch.Swipe2FingersHandler>.Init(factory.HedgehogTeam_EasyTouch_EasyTouch_Swipe2FingersHandler);
        DelegateTraits<HedgehogTeam.EasyTouch.EasyTouch.SwipeEnd2FingersHandler>.Init(factory.HedgehogTeam_EasyTouch_EasyTouch_SwipeEnd2FingersHandler);
        DelegateTraits<HedgehogTeam.EasyTouch.EasyTouch.EasyTouchIsReadyHandler>.Init(factory.HedgehogTeam_EasyTouch_EasyTouch_EasyTouchIsReadyHandler);
        DelegateTraits<HedgehogTeam.EasyTouch.EasyTouch.OverUIElementHandler>.Init(factory.HedgehogTeam_EasyTouch_EasyTouch_OverUIElementHandler);
        // UIElementTouchUpHandler is the 131st DelegateTraits call, so after this line every dict
        // key also has its build method passed to DelegateTraits.
        DelegateTraits<HedgehogTeam.EasyTouch.EasyTouch.UIElementTouchUpHandler>.Init(factory.HedgehogTeam_EasyTouch_EasyTouch_UIElementTouchUpHandler);
        // The third block hands TypeTraits<T>.Init a method named Check_ followed by the usual
        // suffix, so TypeTraits<System.Action> gets Check_System_Action. These are separate
        // factory methods from the build methods above, so each type needs a Check_ method on
        // factory as well.
        TypeTraits<System.Action>.Init(factory.Check_System_Action);
        TypeTraits<UnityEngine.Events.UnityAction>.Init(factory.Check_UnityEngine_Events_UnityAction);
        TypeTraits<DG.Tweening.TweenCallback>.Init(factory.Check_DG_Tweening_TweenCallback);
        // Check_DG_Tweening_Core_DOGetter_float is registered only for DOGetter<float>. Check_
        // methods are not shared between type arguments, so all 28 getter and setter lines appear
        // again here.
        TypeTraits<DG.Tweening.Core.DOGetter<float>>.Init(factory.Check_DG_Tweening_Core_DOGetter_float);
        TypeTraits<DG.Tweening.Core.DOSetter<float>>.Init(factory.Check_DG_Tweening_Core_DOSetter_float);
        TypeTraits<DG.Tweening.Core.DOGetter<double>>.Init(factory.Check_DG_Tweening_Core_DOGetter_double);
        TypeTraits<DG.Tweening.Core.DOSetter<double>>.Init(factory.Check_DG_Tweening_Core_DOSetter_double);
        TypeTraits<DG.Tweening.Core.DOGetter<int>>.Init(factory.Check_DG_Tweening_Core_DOGetter_int);
        TypeTraits<DG.Tweening.Core.DOSetter<int>>.Init(factory.Check_DG_Tweening_Core_DOSetter_int);
        TypeTraits<DG.Tweening.Core.DOGetter<uint>>.Init(factory.Check_DG_Tweening_Core_DOGetter_uint);
        TypeTraits<DG.Tweening.Core.DOSetter<uint>>.Init(factory.Check_DG_Tweening_Core_DOSetter_uint);
        TypeTraits<DG.Tweening.Core.DOGetter<long>>.Init(factory.Check_DG_Tweening_Core_DOGetter_long);
        TypeTraits<DG.Tweening.Core.DOSetter<long>>.Init(factory.Check_DG_Tweening_Core_DOSetter_long);
        TypeTraits<DG.Tweening.Core.DOGetter<ulong>>.Init(factory.Check_DG_Tweening_Core_DOGetter_ulong);
        TypeTraits<DG.Tweening.Core.DOSetter<ulong>>.Init(factory.Check_DG_Tweening_Core_DOSetter_ulong);
        TypeTraits<DG.Tweening.Core.DOGetter<string>>.Init(factory.Check_DG_Tweening_Core_DOGetter_string);
        TypeTraits<DG.Tweening.Core.DOSetter<string>>.Init(factory.Check_DG_Tweening_Core_DOSetter_string);
        TypeTraits<DG.Tweening.Core.DOGetter<UnityEngine.Vector2>>.Init(factory.Check_DG_Tweening_Core_DOGetter_UnityEngine_Vector2);
        TypeTraits<DG.Tweening.Core.DOSetter<UnityEngine.Vector2>>.Init(factory.Check_DG_Tweening_Core_DOSetter_UnityEngine_Vector2);
        TypeTraits<DG.Tweening.Core.DOGetter<UnityEngine.Vector3>>.Init(factory.Check_DG_Tweening_Core_DOGetter_UnityEngine_Vector3);
        TypeTraits<DG.Tweening.Core.DOSetter<UnityEngine.Vector3>>.Init(factory.Check_DG_Tweening_Core_DOSetter_UnityEngine_Vector3);
        TypeTraits<DG.Tweening.Core.DOGetter<UnityEngine.Vector4>>.Init(factory.Check_DG_Tweening_Core_DOGetter_UnityEngine_Vector4);
        TypeTraits<DG.Tweening.Core.DOSetter<UnityEngine.Vector4>>.Init(factory.Check_DG_Tweening_Core_DOSetter_UnityEngine_Vector4);
        TypeTraits<DG.Tweening.Core.DOGetter<UnityEngine.Quaternion>>.Init(factory.Check_DG_Tweening_Core_DOGetter_UnityEngine_Quaternion);
        TypeTraits<DG.Tweening.Core.DOSetter<UnityEngine.Quaternion>>.Init(factory.Check_DG_Tweening_Core_DOSetter_UnityEngine_Quaternion);
        TypeTraits<DG.Tweening.Core.DOGetter<UnityEngine.Color>>.Init(factory.Check_DG_Tweening_Core_DOGetter_UnityEngine_Color);
        TypeTraits<DG.Tweening.Core.DOSetter<UnityEngine.Color>>.Init(factory.Check_DG_Tweening_Core_DOSetter_UnityEngine_Color);
        TypeTraits<DG.Tweening.Core.DOGetter<UnityEngine.Rect>>.Init(factory.Check_DG_Tweening_Core_DOGetter_UnityEngine_Rect);
        TypeTraits<DG.Tweening.Core.DOSetter<UnityEngine.Rect>>.Init(factory.Check_DG_Tweening_Core_DOSetter_UnityEngine_Rect);
        TypeTraits<DG.Tweening.Core.DOGetter<UnityEngine.RectOffset>>.Init(factory.Check_DG_Tweening_Core_DOGetter_UnityEngine_RectOffset);
        TypeTraits<DG.Tweening.Core.DOSetter<UnityEngine.RectOffset>>.Init(factory.Check_DG_Tweening_Core_DOSetter_UnityEngine_RectOffset);
        // Check_DG_Tweening_TweenCallback_int and Check_DG_Tweening_TweenCallback are kept apart
        // by the _int suffix, matching the split in the two earlier blocks.
        TypeTraits<DG.Tweening.TweenCallback<int>>.Init(factory.Check_DG_Tweening_TweenCallback_int);
        TypeTraits<UnityEngine.Camera.CameraCallback>.Init(factory.Check_UnityEngine_Camera_CameraCallback);
        TypeTraits<System.Action<UnityEngine.AsyncOperation>>.Init(factory.Check_System_Action_UnityEngine_AsyncOperation);
        TypeTraits<System.Action<bool>>.Init(factory.Check_System_Action_bool);
        TypeTraits<System.Action<UnityEngine.AudioClip>>.Init(factory.Check_System_Action_UnityEngine_AudioClip);
        TypeTraits<System.Action<long>>.Init(factory.Check_System_Action_long);
        TypeTraits<System.Action<UnityEngine.Object>>.Init(factory.Check_System_Action_UnityEngine_Object);
        // Check_System_Action_UnityEngine_Objects keeps the trailing-s array spelling. Searching
        // for the suffix UnityEngine_Objects finds all four registrations of
        // Action<UnityEngine.Object[]>.
        TypeTraits<System.Action<UnityEngine.Object[]>>.Init(factory.Check_System_Action_UnityEngine_Objects);
        TypeTraits<System.Action<UnityEngine.TextAsset>>.Init(factory.Check_System_Action_UnityEngine_TextAsset);
        TypeTraits<System.Action<float>>.Init(factory.Check_System_Action_float);
        TypeTraits<System.Action<UnityEngine.Texture>>.Init(factory.Check_System_Action_UnityEngine_Texture);
        // The two-argument check keeps bool before float, the same order as the type arguments.
        // Action<bool, float> and its Check_ method stay paired by that order.
        TypeTraits<System.Action<bool, float>>.Init(factory.Check_System_Action_bool_float);
        TypeTraits<System.Action<bool, UnityEngine.Texture>>.Init(factory.Check_System_Action_bool_UnityEngine_Texture);
        TypeTraits<UIPanel.OnGeometryUpdated>.Init(factory.Check_UIPanel_OnGeometryUpdated);
        TypeTraits<UIPanel.OnClippingMoved>.Init(factory.Check_UIPanel_OnClippingMoved);
        TypeTraits<UIPanel.OnCreateMaterial>.Init(factory.Check_UIPanel_OnCreateMaterial);
        TypeTraits<UIDrawCall.OnCreateDrawCall>.Init(factory.Check_UIDrawCall_OnCreateDrawCall);
        TypeTraits<UIWidget.OnDimensionsChanged>.Init(factory.Check_UIWidget_OnDimensionsChanged);
        TypeTraits<UIWidget.OnPostFillCallback>.Init(factory.Check_UIWidget_OnPostFillCallback);
        TypeTraits<UIDrawCall.OnRenderCallback>.Init(factory.Check_UIDrawCall_OnRenderCallback);
        TypeTraits<UIWidget.HitCheck>.Init(factory.Check_UIWidget_HitCheck);
        TypeTraits<UILabel.ModifierFunc>.Init(factory.Check_UILabel_ModifierFunc);
        TypeTraits<UIToggle.Validate>.Init(factory.Check_UIToggle_Validate);
        TypeTraits<UIProgressBar.OnDragFinished>.Init(factory.Check_UIProgressBar_OnDragFinished);
        TypeTraits<UIGrid.OnReposition>.Init(factory.Check_UIGrid_OnReposition);
        // Each Comparison type gets its own Check_ method.
        // Check_System_Comparison_UnityEngine_Transform belongs to Transform only.
        TypeTraits<System.Comparison<UnityEngine.Transform>>.Init(factory.Check_System_Comparison_UnityEngine_Transform);
        TypeTraits<UIInput.OnValidate>.Init(factory.Check_UIInput_OnValidate);
        TypeTraits<UIScrollView.OnDragNotification>.Init(factory.Check_UIScrollView_OnDragNotification);
        TypeTraits<UIPopupList.LegacyEvent>.Init(factory.Check_UIPopupList_LegacyEvent);
        TypeTraits<UIEventListener.VoidDelegate>.Init(factory.Check_UIEventListener_VoidDelegate);
        TypeTraits<UIEventListener.BoolDelegate>.Init(factory.Check_UIEventListener_BoolDelegate);
        TypeTraits<UIEventListener.FloatDelegate>.Init(factory.Check_UIEventListener_FloatDelegate);
        TypeTraits<UIEventListener.VectorDelegate>.Init(factory.Check_UIEventListener_VectorDelegate);
        TypeTraits<UIEventListener.ObjectDelegate>.Init(factory.Check_UIEventListener_ObjectDelegate);
        TypeTraits<UIEventListener.KeyCodeDelegate>.Init(factory.Check_UIEventListener_KeyCodeDelegate);
        TypeTraits<EventDelegate.Callback>.Init(factory.Check_EventDelegate_Callback);
        // The Predicate, Action and Comparison checks over EventDelegate are three separate
        // methods, registered with three separate TypeTraits closed types.
        TypeTraits<System.Predicate<EventDelegate>>.Init(factory.Check_System_Predicate_EventDelegate);
        TypeTraits<System.Action<EventDelegate>>.Init(factory.Check_System_Action_EventDelegate);
        TypeTraits<System.Comparison<EventDelegate>>.Init(factory.Check_System_Comparison_EventDelegate);
        TypeTraits<SuperScrollListWrapper.OnItemRefresh>.Init(factory.Check_SuperScrollListWrapper_OnItemRefresh);
        TypeTraits<SuperScrollListWrapper.OnLastLine>.Init(factory.Check_SuperScrollListWrapper_OnLastLine);
        TypeTraits<SpringPanel.OnFinished>.Init(factory.Check_SpringPanel_OnFinished);
        TypeTraits<UICenterOnChild.OnCenterCallback>.Init(factory.Check_UICenterOnChild_OnCenterCallback);
        TypeTraits<UIWrapContent.OnInitializeItem>.Init(factory.Check_UIWrapContent_OnInitializeItem);
        TypeTraits<UITable.OnReposition>.Init(factory.Check_UITable_OnReposition);
        TypeTraits<System.Action<BraveRix.LuaNetCmdPack>>.Init(factory.Check_System_Action_BraveRix_LuaNetCmdPack);
        TypeTraits<System.Action<BraveRix.NetCmdPack>>.Init(factory.Check_System_Action_BraveRix_NetCmdPack);
        // Action<int> keeps the same position in this block that it has in dict and
        // DelegateTraits, after the command-pack actions and before Action<string>.
        TypeTraits<System.Action<int>>.Init(factory.Check_System_Action_int);
        TypeTraits<System.Action<string>>.Init(factory.Check_System_Action_string);
        TypeTraits<System.Action<UnityEngine.Texture2D>>.Init(factory.Check_System_Action_UnityEngine_Texture2D);
        TypeTraits<Spine.AnimationState.TrackEntryDelegate>.Init(factory.Check_Spine_AnimationState_TrackEntryDelegate);
        TypeTraits<Spine.AnimationState.TrackEntryEventDelegate>.Init(factory.Check_Spine_AnimationState_TrackEntryEventDelegate);
        TypeTraits<Spine.Unity.UpdateBonesDelegate>.Init(factory.Check_Spine_Unity_UpdateBonesDelegate);
        TypeTraits<Spine.Unity.SkeletonRenderer.InstructionDelegate>.Init(factory.Check_Spine_Unity_SkeletonRenderer_InstructionDelegate);
        TypeTraits<Spine.Unity.MeshGeneratorDelegate>.Init(factory.Check_Spine_Unity_MeshGeneratorDelegate);
        TypeTraits<Spine.Unity.SkeletonRenderer.SkeletonRendererDelegate>.Init(factory.Check_Spine_Unity_SkeletonRenderer_SkeletonRendererDelegate);
        // Check_System_Func_string_bool is the only Func check. TypeTraits<Func<string, bool>>
        // holds it apart from every Action check.
        TypeTraits<System.Func<string, bool>>.Init(factory.Check_System_Func_string_bool);
        TypeTraits<System.Action<tk2dBaseSprite>>.Init(factory.Check_System_Action_tk2dBaseSprite);
        TypeTraits<System.Action<tk2dSpriteAnimator, tk2dSpriteAnimationClip>>.Init(factory.Check_System_Action_tk2dSpriteAnimator_tk2dSpriteAnimationClip);
        TypeTraits<System.Action<tk2dSpriteAnimator, tk2dSpriteAnimationClip, int>>.Init(factory.Check_System_Action_tk2dSpriteAnimator_tk2dSpriteAnimationClip_int);
        TypeTraits<System.Action<tk2dUIItem>>.Init(factory.Check_System_Action_tk2dUIItem);
        // The 39 EasyTouch checks follow the same order as the other blocks. Each one is named
        // Check_ plus HedgehogTeam_EasyTouch_EasyTouch_ plus the handler type.
        TypeTraits<HedgehogTeam.EasyTouch.EasyTouch.TouchCancelHandler>.Init(factory.Check_HedgehogTeam_EasyTouch_EasyTouch_TouchCancelHandler);
        TypeTraits<HedgehogTeam.EasyTouch.EasyTouch.Cancel2FingersHandler>.Init(factory.Check_HedgehogTeam_EasyTouch_EasyTouch_Cancel2FingersHandler);
        TypeTraits<HedgehogTeam.EasyTouch.EasyTouch.TouchStartHandler>.Init(factory.Check_HedgehogTeam_EasyTouch_EasyTouch_TouchStartHandler);
        TypeTraits<HedgehogTeam.EasyTouch.EasyTouch.TouchDownHandler>.Init(factory.Check_HedgehogTeam_EasyTouch_EasyTouch_TouchDownHandler);
        TypeTraits<HedgehogTeam.EasyTouch.EasyTouch.TouchUpHandler>.Init(factory.Check_HedgehogTeam_EasyTouch_EasyTouch_TouchUpHandler);
        TypeTraits<HedgehogTeam.EasyTouch.EasyTouch.SimpleTapHandler>.Init(factory.Check_HedgehogTeam_EasyTouch_EasyTouch_SimpleTapHandler);
        TypeTraits<HedgehogTeam.EasyTouch.EasyTouch.DoubleTapHandler>.Init(factory.Check_HedgehogTeam_EasyTouch_EasyTouch_DoubleTapHandler);
        TypeTraits<HedgehogTeam.EasyTouch.EasyTouch.LongTapStartHandler>.Init(factory.Check_HedgehogTeam_EasyTouch_EasyTouch_LongTapStartHandler);
        TypeTraits<HedgehogTeam.EasyTouch.EasyTouch.LongTapHandler>.Init(factory.Check_HedgehogTeam_EasyTouch_EasyTouch_LongTapHandler);
        TypeTraits<HedgehogTeam.EasyTouch.EasyTouch.LongTapEndHandler>.Init(factory.Check_HedgehogTeam_EasyTouch_EasyTouch_LongTapEndHandler);
        TypeTraits<HedgehogTeam.EasyTouch.EasyTouch.DragStartHandler>.Init(factory.Check_HedgehogTeam_EasyTouch_EasyTouch_DragStartHandler);
        TypeTraits<HedgehogTeam.EasyTouch.EasyTouch.DragHandler>.Init(factory.Check_HedgehogTeam_EasyTouch_EasyTouch_DragHandler);
        TypeTraits<HedgehogTeam.EasyTouch.EasyTouch.DragEndHandler>.Init(factory.Check_HedgehogTeam_EasyTouch_EasyTouch_DragEndHandler);
        TypeTraits<HedgehogTeam.EasyTouch.EasyTouch.SwipeStartHandler>.Init(factory.Check_HedgehogTeam_EasyTouch_EasyTouch_SwipeStartHandler);
        TypeTraits<HedgehogTeam.EasyTouch.EasyTouch.SwipeHandler>.Init(factory.Check_HedgehogTeam_EasyTouch_EasyTouch_SwipeHandler);
        TypeTraits<HedgehogTeam.EasyTouch.EasyTouch.SwipeEndHandler>.Init(factory.Check_HedgehogTeam_EasyTouch_EasyTouch_SwipeEndHandler);
        TypeTraits<HedgehogTeam.EasyTouch.EasyTouch.TouchStart2FingersHandler>.Init(factory.Check_HedgehogTeam_EasyTouch_EasyTouch_TouchStart2FingersHandler);
        TypeTraits<HedgehogTeam.EasyTouch.EasyTouch.TouchDown2FingersHandler>.Init(factory.Check_HedgehogTeam_EasyTouch_EasyTouch_TouchDown2FingersHandler);
        TypeTraits<HedgehogTeam.EasyTouch.EasyTouch.TouchUp2FingersHandler>.Init(factory.Check_HedgehogTeam_EasyTouch_EasyTouch_TouchUp2FingersHandler);
        TypeTraits<HedgehogTeam.EasyTouch.EasyTouch.SimpleTap2FingersHandler>.Init(factory.Check_HedgehogTeam_EasyTouch_EasyTouch_SimpleTap2FingersHandler);
        TypeTraits<HedgehogTeam.EasyTouch.EasyTouch.DoubleTap2FingersHandler>.Init(factory.Check_HedgehogTeam_EasyTouch_EasyTouch_DoubleTap2FingersHandler);
        TypeTraits<HedgehogTeam.EasyTouch.EasyTouch.LongTapStart2FingersHandler>.Init(factory.Check_HedgehogTeam_EasyTouch_EasyTouch_LongTapStart2FingersHandler);
        TypeTraits<HedgehogTeam.EasyTouch.EasyTouch.LongTap2FingersHandler>.Init(factory.Check_HedgehogTeam_EasyTouch_EasyTouch_LongTap2FingersHandler);
        TypeTraits<HedgehogTeam.EasyTouch.EasyTouch.LongTapEnd2FingersHandler>.Init(factory.Check_HedgehogTeam_EasyTouch_EasyTouch_LongTapEnd2FingersHandler);
        TypeTraits<HedgehogTeam.EasyTouch.EasyTouch.TwistHandler>.Init(factory.Check_HedgehogTeam_EasyTouch_EasyTouch_TwistHandler);
        TypeTraits<HedgehogTeam.EasyTouch.EasyTouch.TwistEndHandler>.Init(factory.Check_HedgehogTeam_EasyTouch_EasyTouch_TwistEndHandler);
        TypeTraits<HedgehogTeam.EasyTouch.EasyTouch.PinchHandler>.Init(factory.Check_HedgehogTeam_EasyTouch_EasyTouch_PinchHandler);
        TypeTraits<HedgehogTeam.EasyTouch.EasyTouch.PinchInHandler>.Init(factory.Check_HedgehogTeam_EasyTouch_EasyTouch_PinchInHandler);
        TypeTraits<HedgehogTeam.EasyTouch.EasyTouch.PinchOutHandler>.Init(factory.Check_HedgehogTeam_EasyTouch_EasyTouch_PinchOutHandler);
        TypeTraits<HedgehogTeam.EasyTouch.EasyTouch.PinchEndHandler>.Init(factory.Check_HedgehogTeam_EasyTouch_EasyTouch_PinchEndHandler);
        TypeTraits<HedgehogTeam.EasyTouch.EasyTouch.DragStart2FingersHandler>.Init(factory.Check_HedgehogTeam_EasyTouch_EasyTouch_DragStart2FingersHandler);
        TypeTraits<HedgehogTeam.EasyTouch.EasyTouch.Drag2FingersHandler>.Init(factory.Check_HedgehogTeam_EasyTouch_EasyTouch_Drag2FingersHandler);
        TypeTraits<HedgehogTeam.EasyTouch.EasyTouch.DragEnd2FingersHandler>.Init(factory.Check_HedgehogTeam_EasyTouch_EasyTouch_DragEnd2FingersHandler);
        TypeTraits<HedgehogTeam.EasyTouch.EasyTouch.SwipeStart2FingersHandler>.Init(factory.Check_HedgehogTeam_EasyTouch_EasyTouch_SwipeStart2FingersHandler);
        TypeTraits<HedgehogTeam.EasyTouch.EasyTouch.Swipe2FingersHandler>.Init(factory.Check_HedgehogTeam_EasyTouch_EasyTouch_Swipe2FingersHandler);
        TypeTraits<HedgehogTeam.EasyTouch.EasyTouch.SwipeEnd2FingersHandler>.Init(factory.Check_HedgehogTeam_EasyTouch_EasyTouch_SwipeEnd2FingersHandler);
        TypeTraits<HedgehogTeam.EasyTouch.EasyTouch.EasyTouchIsReadyHandler>.Init(factory.Check_HedgehogTeam_EasyTouch_EasyTouch_EasyTouchIsReadyHandler);
        TypeTraits<HedgehogTeam.EasyTouch.EasyTouch.OverUIElementHandler>.Init(factory.Check_HedgehogTeam_EasyTouch_EasyTouch_OverUIElementHandler);
        // The 131st TypeTraits call closes the third block. Every type now has a check method
        // registered alongside its build method.
        TypeTraits<HedgehogTeam.EasyTouch.EasyTouch.UIElementTouchUpHandler>.Init(factory.Check_HedgehogTeam_EasyTouch_EasyTouch_UIElementTouchUpHandler);
        // The fourth block differs in form: instead of calling Init, it assigns
        // StackTraits<T>.Push directly, using Push_ plus the usual suffix. An assignment replaces
        // whatever was stored before for that T, so a later Register call leaves one binding in
        // place rather than adding a second.
        StackTraits<System.Action>.Push = factory.Push_System_Action;
        StackTraits<UnityEngine.Events.UnityAction>.Push = factory.Push_UnityEngine_Events_UnityAction;
        StackTraits<DG.Tweening.TweenCallback>.Push = factory.Push_DG_Tweening_TweenCallback;
        // StackTraits<DOGetter<float>>.Push and StackTraits<DOGetter<double>>.Push are separate
        // static members, so each tween getter and setter needs its own Push_ assignment.
        StackTraits<DG.Tweening.Core.DOGetter<float>>.Push = factory.Push_DG_Tweening_Core_DOGetter_float;
        StackTraits<DG.Tweening.Core.DOSetter<float>>.Push = factory.Push_DG_Tweening_Core_DOSetter_float;
        StackTraits<DG.Tweening.Core.DOGetter<double>>.Push = factory.Push_DG_Tweening_Core_DOGetter_double;
        StackTraits<DG.Tweening.Core.DOSetter<double>>.Push = factory.Push_DG_Tweening_Core_DOSetter_double;
        StackTraits<DG.Tweening.Core.DOGetter<int>>.Push = factory.Push_DG_Tweening_Core_DOGetter_int;
        StackTraits<DG.Tweening.Core.DOSetter<int>>.Push = factory.Push_DG_Tweening_Core_DOSetter_int;
        StackTraits<DG.Tweening.Core.DOGetter<uint>>.Push = factory.Push_DG_Tweening_Core_DOGetter_uint;
        StackTraits<DG.Tweening.Core.DOSetter<uint>>.Push = factory.Push_DG_Tweening_Core_DOSetter_uint;
        StackTraits<DG.Tweening.Core.DOGetter<long>>.Push = factory.Push_DG_Tweening_Core_DOGetter_long;
        StackTraits<DG.Tweening.Core.DOSetter<long>>.Push = factory.Push_DG_Tweening_Core_DOSetter_long;
        StackTraits<DG.Tweening.Core.DOGetter<ulong>>.Push = factory.Push_DG_Tweening_Core_DOGetter_ulong;
        StackTraits<DG.Tweening.Core.DOSetter<ulong>>.Push = factory.Push_DG_Tweening_Core_DOSetter_ulong;
        StackTraits<DG.Tweening.Core.DOGetter<string>>.Push = factory.Push_DG_Tweening_Core_DOGetter_string;
        StackTraits<DG.Tweening.Core.DOSetter<string>>.Push = factory.Push_DG_Tweening_Core_DOSetter_string;
        StackTraits<DG.Tweening.Core.DOGetter<UnityEngine.Vector2>>.Push = factory.Push_DG_Tweening_Core_DOGetter_UnityEngine_Vector2;
        StackTraits<DG.Tweening.Core.DOSetter<UnityEngine.Vector2>>.Push = factory.Push_DG_Tweening_Core_DOSetter_UnityEngine_Vector2;
        StackTraits<DG.Tweening.Core.DOGetter<UnityEngine.Vector3>>.Push = factory.Push_DG_Tweening_Core_DOGetter_UnityEngine_Vector3;
        StackTraits<DG.Tweening.Core.DOSetter<UnityEngine.Vector3>>.Push = factory.Push_DG_Tweening_Core_DOSetter_UnityEngine_Vector3;
        StackTraits<DG.Tweening.Core.DOGetter<UnityEngine.Vector4>>.Push = factory.Push_DG_Tweening_Core_DOGetter_UnityEngine_Vector4;
        StackTraits<DG.Tweening.Core.DOSetter<UnityEngine.Vector4>>.Push = factory.Push_DG_Tweening_Core_DOSetter_UnityEngine_Vector4;
        StackTraits<DG.Tweening.Core.DOGetter<UnityEngine.Quaternion>>.Push = factory.Push_DG_Tweening_Core_DOGetter_UnityEngine_Quaternion;
        StackTraits<DG.Tweening.Core.DOSetter<UnityEngine.Quaternion>>.Push = factory.Push_DG_Tweening_Core_DOSetter_UnityEngine_Quaternion;
        StackTraits<DG.Tweening.Core.DOGetter<UnityEngine.Color>>.Push = factory.Push_DG_Tweening_Core_DOGetter_UnityEngine_Color;
        StackTraits<DG.Tweening.Core.DOSetter<UnityEngine.Color>>.Push = factory.Push_DG_Tweening_Core_DOSetter_UnityEngine_Color;
        StackTraits<DG.Tweening.Core.DOGetter<UnityEngine.Rect>>.Push = factory.Push_DG_Tweening_Core_DOGetter_UnityEngine_Rect;
        StackTraits<DG.Tweening.Core.DOSetter<UnityEngine.Rect>>.Push = factory.Push_DG_Tweening_Core_DOSetter_UnityEngine_Rect;
        StackTraits<DG.Tweening.Core.DOGetter<UnityEngine.RectOffset>>.Push = factory.Push_DG_Tweening_Core_DOGetter_UnityEngine_RectOffset;
        StackTraits<DG.Tweening.Core.DOSetter<UnityEngine.RectOffset>>.Push = factory.Push_DG_Tweening_Core_DOSetter_UnityEngine_RectOffset;
        // Push_DG_Tweening_TweenCallback_int is stored only for TweenCallback<int>. The
        // non-generic TweenCallback received its own Push_ method near the top of this block.
        StackTraits<DG.Tweening.TweenCallback<int>>.Push = factory.Push_DG_Tweening_TweenCallback_int;
        StackTraits<UnityEngine.Camera.CameraCallback>.Push = factory.Push_UnityEngine_Camera_CameraCallback;
        StackTraits<System.Action<UnityEngine.AsyncOperation>>.Push = factory.Push_System_Action_UnityEngine_AsyncOperation;
        StackTraits<System.Action<bool>>.Push = factory.Push_System_Action_bool;
        StackTraits<System.Action<UnityEngine.AudioClip>>.Push = factory.Push_System_Action_UnityEngine_AudioClip;
        StackTraits<System.Action<long>>.Push = factory.Push_System_Action_long;
        StackTraits<System.Action<UnityEngine.Object>>.Push = factory.Push_System_Action_UnityEngine_Object;
        // Push_System_Action_UnityEngine_Objects is the push counterpart for the array type. Its
        // name pairs with the dict entry, the DelegateTraits call and the Check_ method that share
        // the same suffix.
        StackTraits<System.Action<UnityEngine.Object[]>>.Push = factory.Push_System_Action_UnityEngine_Objects;
        StackTraits<System.Action<UnityEngine.TextAsset>>.Push = factory.Push_System_Action_UnityEngine_TextAsset;
        StackTraits<System.Action<float>>.Push = factory.Push_System_Action_float;
        StackTraits<System.Action<UnityEngine.Texture>>.Push = factory.Push_System_Action_UnityEngine_Texture;
        // The two-argument push keeps bool before float, so StackTraits<Action<bool, float>> gets
        // a Push_ method named in that order.
        StackTraits<System.Action<bool, float>>.Push = factory.Push_System_Action_bool_float;
        StackTraits<System.Action<bool, UnityEngine.Texture>>.Push = factory.Push_System_Action_bool_UnityEngine_Texture;
        StackTraits<UIPanel.OnGeometryUpdated>.Push = factory.Push_UIPanel_OnGeometryUpdated;
        StackTraits<UIPanel.OnClippingMoved>.Push = factory.Push_UIPanel_OnClippingMoved;
        StackTraits<UIPanel.OnCreateMaterial>.Push = factory.Push_UIPanel_OnCreateMaterial;
        StackTraits<UIDrawCall.OnCreateDrawCall>.Push = factory.Push_UIDrawCall_OnCreateDrawCall;
        StackTraits<UIWidget.OnDimensionsChanged>.Push = factory.Push_UIWidget_OnDimensionsChanged;
        StackTraits<UIWidget.OnPostFillCallback>.Push = factory.Push_UIWidget_OnPostFillCallback;
        StackTraits<UIDrawCall.OnRenderCallback>.Push = factory.Push_UIDrawCall_OnRenderCallback;
        StackTraits<UIWidget.HitCheck>.Push = factory.Push_UIWidget_HitCheck;
        StackTraits<UILabel.ModifierFunc>.Push = factory.Push_UILabel_ModifierFunc;
        StackTraits<UIToggle.Validate>.Push = factory.Push_UIToggle_Validate;
        StackTraits<UIProgressBar.OnDragFinished>.Push = factory.Push_UIProgressBar_OnDragFinished;
        StackTraits<UIGrid.OnReposition>.Push = factory.Push_UIGrid_OnReposition;
        // StackTraits<Comparison<Transform>>.Push takes
        // Push_System_Comparison_UnityEngine_Transform. The EventDelegate comparison has its own
        // assignment further down.
        StackTraits<System.Comparison<UnityEngine.Transform>>.Push = factory.Push_System_Comparison_UnityEngine_Transform;
        StackTraits<UIInput.OnValidate>.Push = factory.Push_UIInput_OnValidate;
        StackTraits<UIScrollView.OnDragNotification>.Push = factory.Push_UIScrollView_OnDragNotification;
        StackTraits<UIPopupList.LegacyEvent>.Push = factory.Push_UIPopupList_LegacyEvent;
        StackTraits<UIEventListener.VoidDelegate>.Push = factory.Push_UIEventListener_VoidDelegate;
        StackTraits<UIEventListener.BoolDelegate>.Push = factory.Push_UIEventListener_BoolDelegate;
        StackTraits<UIEventListener.FloatDelegate>.Push = factory.Push_UIEventListener_FloatDelegate;
        StackTraits<UIEventListener.VectorDelegate>.Push = factory.Push_UIEventListener_VectorDelegate;
        StackTraits<UIEventListener.ObjectDelegate>.Push = factory.Push_UIEventListener_ObjectDelegate;
        StackTraits<UIEventListener.KeyCodeDelegate>.Push = factory.Push_UIEventListener_KeyCodeDelegate;
        StackTraits<EventDelegate.Callback>.Push = factory.Push_EventDelegate_Callback;
        StackTraits<System.Predicate<EventDelegate>>.Push = factory.Push_System_Predicate_EventDelegate;
        StackTraits<System.Action<EventDelegate>>.Push = factory.Push_System_Action_EventDelegate;
        // The Predicate, Action and Comparison push methods over EventDelegate end here. Each is
        // stored in a different StackTraits closed type.
        StackTraits<System.Comparison<EventDelegate>>.Push = factory.Push_System_Comparison_EventDelegate;
        StackTraits<SuperScrollListWrapper.OnItemRefresh>.Push = factory.Push_SuperScrollListWrapper_OnItemRefresh;
        StackTraits<SuperScrollListWrapper.OnLastLine>.Push = factory.Push_SuperScrollListWrapper_OnLastLine;
        StackTraits<SpringPanel.OnFinished>.Push = factory.Push_SpringPanel_OnFinished;
        StackTraits<UICenterOnChild.OnCenterCallback>.Push = factory.Push_UICenterOnChild_OnCenterCallback;
        StackTraits<UIWrapContent.OnInitializeItem>.Push = factory.Push_UIWrapContent_OnInitializeItem;
        StackTraits<UITable.OnReposition>.Push = factory.Push_UITable_OnReposition;
        // Both command-pack actions get Push_ methods whose names carry the full namespace of
        // their argument type, in the same order as the other three blocks.
        StackTraits<System.Action<BraveRix.LuaNetCmdPack>>.Push = factory.Push_System_Action_BraveRix_LuaNetCmdPack;
        StackTraits<System.Action<BraveRix.NetCmdPack>>.Push = factory.Push_System_Action_BraveRix_NetCmdPack;
        StackTraits<System.Action<int>>.Push = factory.Push_System_Action_int;
        StackTraits<System.Action<string>>.Push = factory.Push_System_Action_string;
        // Action<Texture2D> has its own push entry apart from Action<Texture>.
        // StackTraits<Action<Texture2D>> is a different closed type from
        // StackTraits<Action<Texture>>.
        StackTraits<System.Action<UnityEngine.Texture2D>>.Push = factory.Push_System_Action_UnityEngine_Texture2D;
        StackTraits<Spine.AnimationState.TrackEntryDelegate>.Push = factory.Push_Spine_AnimationState_TrackEntryDelegate;
        StackTraits<Spine.AnimationState.TrackEntryEventDelegate>.Push = factory.Push_Spine_AnimationState_TrackEntryEventDelegate;
        StackTraits<Spine.Unity.UpdateBonesDelegate>.Push = factory.Push_Spine_Unity_UpdateBonesDelegate;
        StackTraits<Spine.Unity.SkeletonRenderer.InstructionDelegate>.Push = factory.Push_Spine_Unity_SkeletonRenderer_InstructionDelegate;
        StackTraits<Spine.Unity.MeshGeneratorDelegate>.Push = factory.Push_Spine_Unity_MeshGeneratorDelegate;
        StackTraits<Spine.Unity.SkeletonRenderer.SkeletonRendererDelegate>.Push = factory.Push_Spine_Unity_SkeletonRenderer_SkeletonRendererDelegate;
        // The only Func push assignment. Push_System_Func_string_bool stays tied to Func<string,
        // bool> through both type arguments.
        StackTraits<System.Func<string, bool>>.Push = factory.Push_System_Func_string_bool;
        StackTraits<System.Action<tk2dBaseSprite>>.Push = factory.Push_System_Action_tk2dBaseSprite;
        StackTraits<System.Action<tk2dSpriteAnimator, tk2dSpriteAnimationClip>>.Push = factory.Push_System_Action_tk2dSpriteAnimator_tk2dSpriteAnimationClip;
        // The three-argument tk2d action gets
        // Push_System_Action_tk2dSpriteAnimator_tk2dSpriteAnimationClip_int. The two-argument
        // version on the line before has a separate member.
        StackTraits<System.Action<tk2dSpriteAnimator, tk2dSpriteAnimationClip, int>>.Push = factory.Push_System_Action_tk2dSpriteAnimator_tk2dSpriteAnimationClip_int;
        StackTraits<System.Action<tk2dUIItem>>.Push = factory.Push_System_Action_tk2dUIItem;
        // The EasyTouch handlers fill the last 39 push assignments, one per handler type, in the
        // order used by the dict Add calls.
        StackTraits<HedgehogTeam.EasyTouch.EasyTouch.TouchCancelHandler>.Push = factory.Push_HedgehogTeam_EasyTouch_EasyTouch_TouchCancelHandler;
        StackTraits<HedgehogTeam.EasyTouch.EasyTouch.Cancel2FingersHandler>.Push = factory.Push_HedgehogTeam_EasyTouch_EasyTouch_Cancel2FingersHandler;
        StackTraits<HedgehogTeam.EasyTouch.EasyTouch.TouchStartHandler>.Push = factory.Push_HedgehogTeam_EasyTouch_EasyTouch_TouchStartHandler;
        StackTraits<HedgehogTeam.EasyTouch.EasyTouch.TouchDownHandler>.Push = factory.Push_HedgehogTeam_EasyTouch_EasyTouch_TouchDownHandler;
        StackTraits<HedgehogTeam.EasyTouch.EasyTouch.TouchUpHandler>.Push = factory.Push_HedgehogTeam_EasyTouch_EasyTouch_TouchUpHandler;
        StackTraits<HedgehogTeam.EasyTouch.EasyTouch.SimpleTapHandler>.Push = factory.Push_HedgehogTeam_EasyTouch_EasyTouch_SimpleTapHandler;
        StackTraits<HedgehogTeam.EasyTouch.EasyTouch.DoubleTapHandler>.Push = factory.Push_HedgehogTeam_EasyTouch_EasyTouch_DoubleTapHandler;
        StackTraits<HedgehogTeam.EasyTouch.EasyTouch.LongTapStartHandler>.Push = factory.Push_HedgehogTeam_EasyTouch_EasyTouch_LongTapStartHandler;
        StackTraits<HedgehogTeam.EasyTouch.EasyTouch.LongTapHandler>.Push = factory.Push_HedgehogTeam_EasyTouch_EasyTouch_LongTapHandler;
        StackTraits<HedgehogTeam.EasyTouch.EasyTouch.LongTapEndHandler>.Push = factory.Push_HedgehogTeam_EasyTouch_EasyTouch_LongTapEndHandler;
        StackTraits<HedgehogTeam.EasyTouch.EasyTouch.DragStartHandler>.Push = factory.Push_HedgehogTeam_EasyTouch_EasyTouch_DragStartHandler;
        StackTraits<HedgehogTeam.EasyTouch.EasyTouch.DragHandler>.Push = factory.Push_HedgehogTeam_EasyTouch_EasyTouch_DragHandler;
        StackTraits<HedgehogTeam.EasyTouch.EasyTouch.DragEndHandler>.Push = factory.Push_HedgehogTeam_EasyTouch_EasyTouch_DragEndHandler;
        StackTraits<HedgehogTeam.EasyTouch.EasyTouch.SwipeStartHandler>.Push = factory.Push_HedgehogTeam_EasyTouch_EasyTouch_SwipeStartHandler;
        StackTraits<HedgehogTeam.EasyTouch.EasyTouch.SwipeHandler>.Push = factory.Push_HedgehogTeam_EasyTouch_EasyTouch_SwipeHandler;
        StackTraits<HedgehogTeam.EasyTouch.EasyTouch.SwipeEndHandler>.Push = factory.Push_HedgehogTeam_EasyTouch_EasyTouch_SwipeEndHandler;
        StackTraits<HedgehogTeam.EasyTouch.EasyTouch.TouchStart2FingersHandler>.Push = factory.Push_HedgehogTeam_EasyTouch_EasyTouch_TouchStart2FingersHandler;
        StackTraits<HedgehogTeam.EasyTouch.EasyTouch.TouchDown2FingersHandler>.Push = factory.Push_HedgehogTeam_EasyTouch_EasyTouch_TouchDown2FingersHandler;
        StackTraits<HedgehogTeam.EasyTouch.EasyTouch.TouchUp2FingersHandler>.Push = factory.Push_HedgehogTeam_EasyTouch_EasyTouch_TouchUp2FingersHandler;
        StackTraits<HedgehogTeam.EasyTouch.EasyTouch.SimpleTap2FingersHandler>.Push = factory.Push_HedgehogTeam_EasyTouch_EasyTouch_SimpleTap2FingersHandler;
        StackTraits<HedgehogTeam.EasyTouch.EasyTouch.DoubleTap2FingersHandler>.Push = factory.Push_HedgehogTeam_EasyTouch_EasyTouch_DoubleTap2FingersHandler;
        StackTraits<HedgehogTeam.EasyTouch.EasyTouch.LongTapStart2FingersHandler>.Push = factory.Push_HedgehogTeam_EasyTouch_EasyTouch_LongTapStart2FingersHandler;
        StackTraits<HedgehogTeam.EasyTouch.EasyTouch.LongTap2FingersHandler>.Push = factory.Push_HedgehogTeam_EasyTouch_EasyTouch_LongTap2FingersHandler;
        StackTraits<HedgehogTeam.EasyTouch.EasyTouch.LongTapEnd2FingersHandler>.Push = factory.Push_HedgehogTeam_EasyTouch_EasyTouch_LongTapEnd2FingersHandler;
        // TwistHandler and TwistEndHandler are separate types, so each gets its own Push_
        // assignment, just as they have separate keys and traits entries.
        StackTraits<HedgehogTeam.EasyTouch.EasyTouch.TwistHandler>.Push = factory.Push_HedgehogTeam_EasyTouch_EasyTouch_TwistHandler;
        StackTraits<HedgehogTeam.EasyTouch.EasyTouch.TwistEndHandler>.Push = factory.Push_HedgehogTeam_EasyTouch_EasyTouch_TwistEndHandler;
        StackTraits<HedgehogTeam.EasyTouch.EasyTouch.PinchHandler>.Push = factory.Push_HedgehogTeam_EasyTouch_EasyTouch_PinchHandler;
        StackTraits<HedgehogTeam.EasyTouch.EasyTouch.PinchInHandler>.Push = factory.Push_HedgehogTeam_EasyTouch_EasyTouch_PinchInHandler;
        StackTraits<HedgehogTeam.EasyTouch.EasyTouch.PinchOutHandler>.Push = factory.Push_HedgehogTeam_EasyTouch_EasyTouch_PinchOutHandler;
        StackTraits<HedgehogTeam.EasyTouch.EasyTouch.PinchEndHandler>.Push = factory.Push_HedgehogTeam_EasyTouch_EasyTouch_PinchEndHandler;
        StackTraits<HedgehogTeam.EasyTouch.EasyTouch.DragStart2FingersHandler>.Push = factory.Push_HedgehogTeam_EasyTouch_EasyTouch_DragStart2FingersHandler;
        StackTraits<HedgehogTeam.EasyTouch.EasyTouch.Drag2FingersHandler>.Push = factory.Push_HedgehogTeam_EasyTouch_EasyTouch_Drag2FingersHandler;
        StackTraits<HedgehogTeam.EasyTouch.EasyTouch.DragEnd2FingersHandler>.Push = factory.Push_HedgehogTeam_EasyTouch_EasyTouch_DragEnd2FingersHandler;
        StackTraits<HedgehogTeam.EasyTouch.EasyTouch.SwipeStart2FingersHandler>.Push = factory.Push_HedgehogTeam_EasyTouch_EasyTouch_SwipeStart2FingersHandler;
        StackTraits<HedgehogTeam.EasyTouch.EasyTouch.Swipe2FingersHandler>.Push = factory.Push_HedgehogTeam_EasyTouch_EasyTouch_Swipe2FingersHandler;
        StackTraits<HedgehogTeam.EasyTouch.EasyTouch.SwipeEnd2FingersHandler>.Push = factory.Push_HedgehogTeam_EasyTouch_EasyTouch_SwipeEnd2FingersHandler;
        StackTraits<HedgehogTeam.EasyTouch.EasyTouch.EasyTouchIsReadyHandler>.Push = factory.Push_HedgehogTeam_EasyTouch_EasyTouch_EasyTouchIsReadyHandler;
        StackTraits<HedgehogTeam.EasyTouch.EasyTouch.OverUIElementHandler>.Push = factory.Push_HedgehogTeam_EasyTouch_EasyTouch_OverUIElementHandler;
        // UIElementTouchUpHandler is the 131st Push assignment and closes the last block. Every
        // listed type now has a build method in dict and DelegateTraits, a Check_ method in
        // TypeTraits and a Push_ method in StackTraits. Adding a delegate type means writing all
        // three factory methods and placing one line at the same position in each of the four
        // blocks.
        StackTraits<HedgehogTeam.EasyTouch.EasyTouch.UIElementTouchUpHandler>.Push = factory.Push_HedgehogTeam_EasyTouch_EasyTouch_UIElementTouchUpHandler;
    }
}
