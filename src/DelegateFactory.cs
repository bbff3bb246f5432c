/*
 * Bridges Lua functions and a fixed list of C# delegate types for the LuaInterface runtime. For
 * each delegate type T the class has three instance methods. A creator turns a LuaFunction plus an
 * optional LuaTable into a T through LuaDelegate.Create<T>. A checker asks
 * TypeChecker.CheckDelegateType whether the Lua value at a stack position fits T. A pusher passes
 * a T to ToLua.Push. Every creator fits the DelegateCreate shape, so it can be stored in dict
 * under its Type; Init runs Register, and the static factory instance gives these instance methods
 * a receiver when they are bound as delegates.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using LuaInterface;
public partial class DelegateFactory {
    /// <summary>
    /// Private static slots, one per delegate type handled by the methods below and in the same
    /// order; being reference-typed, each starts null. System.Action here and
    /// UnityEngine.Events.UnityAction on the next line both take no arguments and return nothing,
    /// yet C# treats them as unrelated types. A value of one can't be assigned to the other without
    /// wrapping, which is why each type gets its own creator, checker and pusher.
    /// </summary>
    private static System.Action action;
    private static UnityEngine.Events.UnityAction unityAction;
    /// <summary>
    /// DOTween's parameterless TweenCallback differs from TweenCallback&lt;int&gt; further down
    /// only by generic arity, but that is enough to make them two separate runtime Types, each
    /// needing its own entry.
    /// </summary>
    private static DG.Tweening.TweenCallback tweenCallback;
    /// <summary>
    /// Getter and setter pairs follow DOTween's contract: the getter takes no arguments and returns
    /// the current value, and the setter receives a new value and returns nothing. For a float
    /// tween from 0 to 10 over 2 seconds with linear easing, the setter sees 2.5 at 0.5 seconds and
    /// 10 at the end, so a Lua function bound here must accept that single argument.
    /// </summary>
    private static DG.Tweening.Core.DOGetter<float> floatGetter;
    private static DG.Tweening.Core.DOSetter<float> floatSetter;
    /// <summary>
    /// The double, int, uint, long and ulong slots close the same two generic delegates over
    /// different type arguments. DOGetter&lt;int&gt; and DOGetter&lt;long&gt; are distinct Types,
    /// so a Lua function bound as one still has to produce a value the runtime can turn into that
    /// exact numeric type.
    /// </summary>
    private static DG.Tweening.Core.DOGetter<double> doubleGetter;
    private static DG.Tweening.Core.DOSetter<double> doubleSetter;
    private static DG.Tweening.Core.DOGetter<int> intGetter;
    private static DG.Tweening.Core.DOSetter<int> intSetter;
    private static DG.Tweening.Core.DOGetter<uint> uintGetter;
    private static DG.Tweening.Core.DOSetter<uint> uintSetter;
    private static DG.Tweening.Core.DOGetter<long> longGetter;
    private static DG.Tweening.Core.DOSetter<long> longSetter;
    private static DG.Tweening.Core.DOGetter<ulong> ulongGetter;
    private static DG.Tweening.Core.DOSetter<ulong> ulongSetter;
    /// <summary>
    /// The string pair lets text be tweened: the setter receives each intermediate string, so a
    /// bound Lua function must accept a string argument rather than a number.
    /// </summary>
    private static DG.Tweening.Core.DOGetter<string> stringGetter;
    private static DG.Tweening.Core.DOSetter<string> stringSetter;
    /// <summary>
    /// Vector2, Vector3, Vector4, Quaternion, Color and Rect are Unity value types, so a getter of
    /// any of them returns a copy, and only a call through the matching setter writes a new value
    /// back.
    /// </summary>
    private static DG.Tweening.Core.DOGetter<UnityEngine.Vector2> vector2Getter;
    private static DG.Tweening.Core.DOSetter<UnityEngine.Vector2> vector2Setter;
    private static DG.Tweening.Core.DOGetter<UnityEngine.Vector3> vector3Getter;
    private static DG.Tweening.Core.DOSetter<UnityEngine.Vector3> vector3Setter;
    private static DG.Tweening.Core.DOGetter<UnityEngine.Vector4> vector4Getter;
    private static DG.Tweening.Core.DOSetter<UnityEngine.Vector4> vector4Setter;
    private static DG.Tweening.Core.DOGetter<UnityEngine.Quaternion> quaternionGetter;
    private static DG.Tweening.Core.DOSetter<UnityEngine.Quaternion> quaternionSetter;
    private static DG.Tweening.Core.DOGetter<UnityEngine.Color> colorGetter;
    private static DG.Tweening.Core.DOSetter<UnityEngine.Color> colorSetter;
    private static DG.Tweening.Core.DOGetter<UnityEngine.Rect> rectGetter;
    private static DG.Tweening.Core.DOSetter<UnityEngine.Rect> rectSetter;
    /// <summary>
    /// RectOffset, unlike Rect above it, is a Unity class, so its getter returns a reference that
    /// may be null, and its setter receives a reference rather than a copied value.
    /// </summary>
    private static DG.Tweening.Core.DOGetter<UnityEngine.RectOffset> rectOffsetGetter;
    private static DG.Tweening.Core.DOSetter<UnityEngine.RectOffset> rectOffsetSetter;
    /// <summary>
    /// TweenCallback&lt;int&gt; hands one int argument to the Lua function, whereas the
    /// parameterless TweenCallback earlier hands it none.
    /// </summary>
    private static DG.Tweening.TweenCallback<int> intTweenCallback;
    /// <summary>
    /// Camera.CameraCallback is Unity's delegate that receives the Camera involved, so a bound Lua
    /// function gets that camera as its single argument.
    /// </summary>
    private static UnityEngine.Camera.CameraCallback cameraCallback;
    /// <summary>
    /// Action&lt;AsyncOperation&gt; is the shape of the completion callback on Unity's asynchronous
    /// operations: the Lua function receives the finished AsyncOperation.
    /// </summary>
    private static System.Action<UnityEngine.AsyncOperation> asyncOperationAction;
    /// <summary>
    /// Single-argument System.Action instantiations, each closed over one parameter type.
    /// Action&lt;bool&gt;, Action&lt;long&gt;, Action&lt;float&gt; and the others are separate
    /// runtime Types, so each is listed on its own rather than shared.
    /// </summary>
    private static System.Action<bool> boolAction;
    private static System.Action<UnityEngine.AudioClip> audioClipAction;
    private static System.Action<long> longAction;
    /// <summary>
    /// Action&lt;UnityEngine.Object&gt; and the array form on the next line are different
    /// instantiations; a callback expecting one asset can't receive the array delegate, or the
    /// reverse.
    /// </summary>
    private static System.Action<UnityEngine.Object> objectAction;
    private static System.Action<UnityEngine.Object[]> objectArrayAction;
    private static System.Action<UnityEngine.TextAsset> textAssetAction;
    /// <summary>
    /// Action&lt;float&gt; has the same parameter list as DOSetter&lt;float&gt; above, but the two
    /// are unrelated delegate types, so a Lua function wrapped as one can't be stored where the
    /// other is required.
    /// </summary>
    private static System.Action<float> floatAction;
    /// <summary>
    /// Action&lt;in T&gt; is contravariant and Texture2D derives from Texture, so C# lets an
    /// Action&lt;Texture&gt; stand where an Action&lt;Texture2D&gt; is expected. Both still get
    /// separate entries, because a Dictionary&lt;Type, ...&gt; lookup matches only the exact Type.
    /// </summary>
    private static System.Action<UnityEngine.Texture> textureAction;
    /// <summary>
    /// Two-argument actions pass their arguments in declaration order, so a Lua function bound to
    /// Action&lt;bool, float&gt; receives the bool first and the float second.
    /// </summary>
    private static System.Action<bool, float> boolFloatAction;
    private static System.Action<bool, UnityEngine.Texture> boolTextureAction;
    /// <summary>
    /// Delegate types nested inside UI component classes; the part before the dot is the declaring
    /// class. UIPanel.OnGeometryUpdated and UIPanel.OnClippingMoved are thus two distinct types
    /// from one class, and their argument lists are whatever those declarations specify.
    /// </summary>
    private static UIPanel.OnGeometryUpdated geometryUpdated;
    private static UIPanel.OnClippingMoved clippingMoved;
    private static UIPanel.OnCreateMaterial createMaterial;
    private static UIDrawCall.OnCreateDrawCall createDrawCall;
    private static UIWidget.OnDimensionsChanged dimensionsChanged;
    private static UIWidget.OnPostFillCallback postFillCallback;
    private static UIDrawCall.OnRenderCallback renderCallback;
    /// <summary>
    /// Where one of these UI delegates declares a return type, the Lua function bound to it must
    /// return something convertible to that type, because the caller of the delegate uses that
    /// result.
    /// </summary>
    private static UIWidget.HitCheck hitCheck;
    private static UILabel.ModifierFunc modifierFunc;
    private static UIToggle.Validate toggleValidate;
    private static UIProgressBar.OnDragFinished dragFinished;
    private static UIGrid.OnReposition gridReposition;
    /// <summary>
    /// Comparison&lt;Transform&gt; follows the .NET sign contract: negative puts the first
    /// Transform before the second, zero treats them as equal, positive puts it after. A Lua
    /// comparer returning 1 for (a, b) sorts a after b in an ascending sort.
    /// </summary>
    private static System.Comparison<UnityEngine.Transform> transformComparison;
    private static UIInput.OnValidate inputValidate;
    private static UIScrollView.OnDragNotification dragNotification;
    private static UIPopupList.LegacyEvent popupLegacyEvent;
    /// <summary>
    /// UIEventListener declares one delegate type per argument shape (void, bool, float, vector,
    /// object, key code). Each needs its own triple because C# delegate types don't convert into
    /// one another.
    /// </summary>
    private static UIEventListener.VoidDelegate voidDelegate;
    private static UIEventListener.BoolDelegate boolDelegate;
    private static UIEventListener.FloatDelegate floatDelegate;
    private static UIEventListener.VectorDelegate vectorDelegate;
    private static UIEventListener.ObjectDelegate objectDelegate;
    private static UIEventListener.KeyCodeDelegate keyCodeDelegate;
    /// <summary>
    /// EventDelegate.Callback is a delegate type nested in EventDelegate; the three slots after it
    /// close standard generic delegates over EventDelegate itself.
    /// </summary>
    private static EventDelegate.Callback eventDelegateCallback;
    /// <summary>
    /// Predicate&lt;EventDelegate&gt; must return true for a match and false otherwise, which is
    /// what List&lt;T&gt;.Find or RemoveAll expect when handed such a predicate.
    /// </summary>
    private static System.Predicate<EventDelegate> eventDelegatePredicate;
    private static System.Action<EventDelegate> eventDelegateAction;
    /// <summary>
    /// Comparison&lt;EventDelegate&gt; uses the same sign convention as the Transform comparer
    /// above.
    /// </summary>
    private static System.Comparison<EventDelegate> eventDelegateComparison;
    /// <summary>
    /// Further nested callback types from list, panel, centering, wrapping and table components.
    /// Each is reached only through its declaring class, so the class name is part of what makes
    /// the Type unique.
    /// </summary>
    private static SuperScrollListWrapper.OnItemRefresh itemRefresh;
    private static SuperScrollListWrapper.OnLastLine lastLine;
    private static SpringPanel.OnFinished springFinished;
    private static UICenterOnChild.OnCenterCallback centerCallback;
    private static UIWrapContent.OnInitializeItem initializeItem;
    private static UITable.OnReposition tableReposition;
    /// <summary>
    /// LuaNetCmdPack and NetCmdPack are different type arguments, so
    /// Action&lt;BraveRix.LuaNetCmdPack&gt; and Action&lt;BraveRix.NetCmdPack&gt; are two delegate
    /// types, and a handler for one can't be used for the other.
    /// </summary>
    private static System.Action<BraveRix.LuaNetCmdPack> luaNetCmdPackAction;
    private static System.Action<BraveRix.NetCmdPack> netCmdPackAction;
    private static System.Action<int> intAction;
    private static System.Action<string> stringAction;
    private static System.Action<UnityEngine.Texture2D> texture2DAction;
    /// <summary>
    /// Spine runtime callbacks. TrackEntryDelegate and TrackEntryEventDelegate are both nested in
    /// Spine.AnimationState, the second also carrying the fired event. The bone, instruction, mesh
    /// and renderer delegates below come from Spine.Unity.
    /// </summary>
    private static Spine.AnimationState.TrackEntryDelegate trackEntryDelegate;
    private static Spine.AnimationState.TrackEntryEventDelegate trackEntryEventDelegate;
    private static Spine.Unity.UpdateBonesDelegate updateBonesDelegate;
    private static Spine.Unity.SkeletonRenderer.InstructionDelegate instructionDelegate;
    private static Spine.Unity.MeshGeneratorDelegate meshGeneratorDelegate;
    private static Spine.Unity.SkeletonRenderer.SkeletonRendererDelegate skeletonRendererDelegate;
    /// <summary>
    /// Func&lt;string, bool&gt; is the only System.Func among these slots: the bound Lua function
    /// gets the string and must return a value the runtime can treat as a bool.
    /// </summary>
    private static System.Func<string, bool> stringBoolFunc;
    /// <summary>
    /// tk2d callbacks with one, two and three arguments. The two-argument and the three-argument
    /// form with a trailing int are separate generic instantiations of System.Action, so each
    /// stands alone.
    /// </summary>
    private static System.Action<tk2dBaseSprite> baseSpriteAction;
    private static System.Action<tk2dSpriteAnimator, tk2dSpriteAnimationClip> animationClipAction;
    private static System.Action<tk2dSpriteAnimator, tk2dSpriteAnimationClip, int> animationFrameAction;
    private static System.Action<tk2dUIItem> uiItemAction;
    /// <summary>
    /// Each EasyTouch gesture event has its own handler type nested in the EasyTouch class inside
    /// the HedgehogTeam.EasyTouch namespace, so even handlers with identical signatures are
    /// separate Types. The one-finger set starts here.
    /// </summary>
    private static HedgehogTeam.EasyTouch.EasyTouch.TouchCancelHandler touchCancelHandler;
    private static HedgehogTeam.EasyTouch.EasyTouch.Cancel2FingersHandler cancel2FingersHandler;
    private static HedgehogTeam.EasyTouch.EasyTouch.TouchStartHandler touchStartHandler;
    private static HedgehogTeam.EasyTouch.EasyTouch.TouchDownHandler touchDownHandler;
    private static HedgehogTeam.EasyTouch.EasyTouch.TouchUpHandler touchUpHandler;
    private static HedgehogTeam.EasyTouch.EasyTouch.SimpleTapHandler simpleTapHandler;
    private static HedgehogTeam.EasyTouch.EasyTouch.DoubleTapHandler doubleTapHandler;
    private static HedgehogTeam.EasyTouch.EasyTouch.LongTapStartHandler longTapStartHandler;
    private static HedgehogTeam.EasyTouch.EasyTouch.LongTapHandler longTapHandler;
    private static HedgehogTeam.EasyTouch.EasyTouch.LongTapEndHandler longTapEndHandler;
    private static HedgehogTeam.EasyTouch.EasyTouch.DragStartHandler dragStartHandler;
    private static HedgehogTeam.EasyTouch.EasyTouch.DragHandler dragHandler;
    private static HedgehogTeam.EasyTouch.EasyTouch.DragEndHandler dragEndHandler;
    private static HedgehogTeam.EasyTouch.EasyTouch.SwipeStartHandler swipeStartHandler;
    private static HedgehogTeam.EasyTouch.EasyTouch.SwipeHandler swipeHandler;
    private static HedgehogTeam.EasyTouch.EasyTouch.SwipeEndHandler swipeEndHandler;
    /// <summary>
    /// The two-finger handlers mirror the one-finger list above. TouchStartHandler and
    /// TouchStart2FingersHandler are different types, so a Lua function wrapped for one can't be
    /// assigned to an event expecting the other.
    /// </summary>
    private static HedgehogTeam.EasyTouch.EasyTouch.TouchStart2FingersHandler touchStart2FingersHandler;
    private static HedgehogTeam.EasyTouch.EasyTouch.TouchDown2FingersHandler touchDown2FingersHandler;
    private static HedgehogTeam.EasyTouch.EasyTouch.TouchUp2FingersHandler touchUp2FingersHandler;
    private static HedgehogTeam.EasyTouch.EasyTouch.SimpleTap2FingersHandler simpleTap2FingersHandler;
    private static HedgehogTeam.EasyTouch.EasyTouch.DoubleTap2FingersHandler doubleTap2FingersHandler;
    private static HedgehogTeam.EasyTouch.EasyTouch.LongTapStart2FingersHandler longTapStart2FingersHandler;
    private static HedgehogTeam.EasyTouch.EasyTouch.LongTap2FingersHandler longTap2FingersHandler;
    private static HedgehogTeam.EasyTouch.EasyTouch.LongTapEnd2FingersHandler longTapEnd2FingersHandler;
    /// <summary>
    /// Twist and pinch handlers have no one-finger counterpart in this list; pinch has separate in,
    /// out and end types alongside the general PinchHandler.
    /// </summary>
    private static HedgehogTeam.EasyTouch.EasyTouch.TwistHandler twistHandler;
    private static HedgehogTeam.EasyTouch.EasyTouch.TwistEndHandler twistEndHandler;
    private static HedgehogTeam.EasyTouch.EasyTouch.PinchHandler pinchHandler;
    private static HedgehogTeam.EasyTouch.EasyTouch.PinchInHandler pinchInHandler;
    private static HedgehogTeam.EasyTouch.EasyTouch.PinchOutHandler pinchOutHandler;
    private static HedgehogTeam.EasyTouch.EasyTouch.PinchEndHandler pinchEndHandler;
    private static HedgehogTeam.EasyTouch.EasyTouch.DragStart2FingersHandler dragStart2FingersHandler;
    private static HedgehogTeam.EasyTouch.EasyTouch.Drag2FingersHandler drag2FingersHandler;
    private static HedgehogTeam.EasyTouch.EasyTouch.DragEnd2FingersHandler dragEnd2FingersHandler;
    private static HedgehogTeam.EasyTouch.EasyTouch.SwipeStart2FingersHandler swipeStart2FingersHandler;
    private static HedgehogTeam.EasyTouch.EasyTouch.Swipe2FingersHandler swipe2FingersHandler;
    private static HedgehogTeam.EasyTouch.EasyTouch.SwipeEnd2FingersHandler swipeEnd2FingersHandler;
    /// <summary>
    /// The last three handler slots cover readiness and UI-element events rather than gestures.
    /// </summary>
    private static HedgehogTeam.EasyTouch.EasyTouch.EasyTouchIsReadyHandler easyTouchIsReadyHandler;
    private static HedgehogTeam.EasyTouch.EasyTouch.OverUIElementHandler overUIElementHandler;
    private static HedgehogTeam.EasyTouch.EasyTouch.UIElementTouchUpHandler uiElementTouchUpHandler;
    /// <summary>
    /// Public entry point. Its only statement is the Register call, so any rule about when or how
    /// often registration may run is the one Register keeps.
    /// </summary>
    public static void Init() {
        Register();
    }
    /// <summary>
    /// Shape every creator below shares: a Lua function, an optional receiver table and a bool. A
    /// method returning a specific delegate such as System.Action still converts to DelegateCreate,
    /// because C# method group conversion allows a covariant reference-type return. No creator in
    /// this class reads flag; it is there to fit this signature.
    /// </summary>
    public delegate Delegate DelegateCreate(LuaFunction func, LuaTable self, bool flag);
    /// <summary>
    /// Maps a delegate Type to the DelegateCreate that builds it; being public static, it is one
    /// table shared by every caller. Dictionary.Add throws ArgumentException on a repeated key,
    /// while the indexer setter overwrites it. Reading the indexer with an absent Type throws
    /// KeyNotFoundException, so a caller that may meet an unregistered type should use TryGetValue.
    /// </summary>
    public static Dictionary<Type, DelegateCreate> dict = new Dictionary<Type, DelegateCreate>();
    /// <summary>
    /// The creator, checker and pusher methods are instance members, so turning any of them into a
    /// delegate, for example factory.System_Action as a DelegateCreate, needs a receiver such as
    /// this one. The static initializer creates it before the class's statics are first used.
    /// </summary>
    static DelegateFactory factory = new DelegateFactory();
    /// <summary>
    /// One creator, one checker and one pusher per registered delegate type; Register hands them to
    /// the runtime's traits.
    /// </summary>
    public System.Action System_Action(LuaFunction func, LuaTable self, bool flag) { return LuaDelegate.Create<System.Action>(func, self); }
    /// <summary>
    /// Checkers receive the native Lua state handle L and a stack index pos. They return whatever
    /// CheckDelegateType reports for the given Type at that slot. The typeof here must name the
    /// same type the creator above builds, or a value could pass the check yet be built as another
    /// type.
    /// </summary>
    public bool Check_System_Action(IntPtr L, int pos) { return TypeChecker.CheckDelegateType(typeof(System.Action), L, pos); }
    /// <summary>
    /// The parameter is typed as the exact delegate type, and C# overload resolution then picks the
    /// ToLua.Push overload that best fits that static type. When a type is added, its creator,
    /// checker and pusher must all use the same T.
    /// </summary>
    public void Push_System_Action(IntPtr L, System.Action o) { ToLua.Push(L, o); }
    /// <summary>
    /// UnityAction is Unity's parameterless callback, as used by UnityEvent listeners; the delegate
    /// built here invokes the Lua function with no arguments.
    /// </summary>
    public UnityEngine.Events.UnityAction UnityEngine_Events_UnityAction(LuaFunction func, LuaTable self, bool flag) { return LuaDelegate.Create<UnityEngine.Events.UnityAction>(func, self); }
    public bool Check_UnityEngine_Events_UnityAction(IntPtr L, int pos) { return TypeChecker.CheckDelegateType(typeof(UnityEngine.Events.UnityAction), L, pos); }
    public void Push_UnityEngine_Events_UnityAction(IntPtr L, UnityEngine.Events.UnityAction o) { ToLua.Push(L, o); }
    /// <summary>
    /// TweenCallback is the type DOTween uses for hooks such as OnComplete and OnUpdate; the
    /// delegate built here calls the Lua function with no arguments each time the tween fires that
    /// hook.
    /// </summary>
    public DG.Tweening.TweenCallback DG_Tweening_TweenCallback(LuaFunction func, LuaTable self, bool flag) { return LuaDelegate.Create<DG.Tweening.TweenCallback>(func, self); }
    public bool Check_DG_Tweening_TweenCallback(IntPtr L, int pos) { return TypeChecker.CheckDelegateType(typeof(DG.Tweening.TweenCallback), L, pos); }
    public void Push_DG_Tweening_TweenCallback(IntPtr L, DG.Tweening.TweenCallback o) { ToLua.Push(L, o); }
    /// <summary>
    /// Member names encode the delegate type: dots become underscores and the generic argument
    /// follows. DG.Tweening.Core.DOGetter&lt;float&gt; becomes DG_Tweening_Core_DOGetter_float,
    /// keeping the keyword float rather than System.Single; the checker and pusher add Check_ and
    /// Push_ to the same stem.
    /// </summary>
    public DG.Tweening.Core.DOGetter<float> DG_Tweening_Core_DOGetter_float(LuaFunction func, LuaTable self, bool flag) { return LuaDelegate.Create<DG.Tweening.Core.DOGetter<float>>(func, self); }
    /// <summary>
    /// typeof yields the closed generic Type DOGetter&lt;float&gt;, so the check targets that exact
    /// instantiation; DOGetter&lt;double&gt; is a different Type object with its own checker below.
    /// </summary>
    public bool Check_DG_Tweening_Core_DOGetter_float(IntPtr L, int pos) { return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOGetter<float>), L, pos); }
    public void Push_DG_Tweening_Core_DOGetter_float(IntPtr L, DG.Tweening.Core.DOGetter<float> o) { ToLua.Push(L, o); }
    /// <summary>
    /// DOSetter returns void, so anything the Lua function returns is ignored; only the argument it
    /// receives on each update matters.
    /// </summary>
    public DG.Tweening.Core.DOSetter<float> DG_Tweening_Core_DOSetter_float(LuaFunction func, LuaTable self, bool flag) { return LuaDelegate.Create<DG.Tweening.Core.DOSetter<float>>(func, self); }
    public bool Check_DG_Tweening_Core_DOSetter_float(IntPtr L, int pos) { return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOSetter<float>), L, pos); }
    public void Push_DG_Tweening_Core_DOSetter_float(IntPtr L, DG.Tweening.Core.DOSetter<float> o) { ToLua.Push(L, o); }
    /// <summary>
    /// DOTween calls the getter to learn a tween's starting value, so a Lua function bound here
    /// must return the current double whenever it is asked.
    /// </summary>
    public DG.Tweening.Core.DOGetter<double> DG_Tweening_Core_DOGetter_double(LuaFunction func, LuaTable self, bool flag) { return LuaDelegate.Create<DG.Tweening.Core.DOGetter<double>>(func, self); }
    public bool Check_DG_Tweening_Core_DOGetter_double(IntPtr L, int pos) { return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOGetter<double>), L, pos); }
    public void Push_DG_Tweening_Core_DOGetter_double(IntPtr L, DG.Tweening.Core.DOGetter<double> o) { ToLua.Push(L, o); }
    /// <summary>
    /// With linear easing, a 1-second tween of a double from 0 to 100 passes 25 at 0.25 s, 50 at
    /// 0.5 s and exactly 100 on completion to the Lua function.
    /// </summary>
    public DG.Tweening.Core.DOSetter<double> DG_Tweening_Core_DOSetter_double(LuaFunction func, LuaTable self, bool flag) { return LuaDelegate.Create<DG.Tweening.Core.DOSetter<double>>(func, self); }
    public bool Check_DG_Tweening_Core_DOSetter_double(IntPtr L, int pos) { return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOSetter<double>), L, pos); }
    public void Push_DG_Tweening_Core_DOSetter_double(IntPtr L, DG.Tweening.Core.DOSetter<double> o) { ToLua.Push(L, o); }
    public DG.Tweening.Core.DOGetter<int> DG_Tweening_Core_DOGetter_int(LuaFunction func, LuaTable self, bool flag) { return LuaDelegate.Create<DG.Tweening.Core.DOGetter<int>>(func, self); }
    public bool Check_DG_Tweening_Core_DOGetter_int(IntPtr L, int pos) { return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOGetter<int>), L, pos); }
    public void Push_DG_Tweening_Core_DOGetter_int(IntPtr L, DG.Tweening.Core.DOGetter<int> o) { ToLua.Push(L, o); }
    /// <summary>
    /// An int setter over 4 seconds from 0 to 100 with linear easing receives 25 at the 1-second
    /// mark; the value arrives already typed as int.
    /// </summary>
    public DG.Tweening.Core.DOSetter<int> DG_Tweening_Core_DOSetter_int(LuaFunction func, LuaTable self, bool flag) { return LuaDelegate.Create<DG.Tweening.Core.DOSetter<int>>(func, self); }
    public bool Check_DG_Tweening_Core_DOSetter_int(IntPtr L, int pos) { return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOSetter<int>), L, pos); }
    public void Push_DG_Tweening_Core_DOSetter_int(IntPtr L, DG.Tweening.Core.DOSetter<int> o) { ToLua.Push(L, o); }
    public DG.Tweening.Core.DOGetter<uint> DG_Tweening_Core_DOGetter_uint(LuaFunction func, LuaTable self, bool flag) { return LuaDelegate.Create<DG.Tweening.Core.DOGetter<uint>>(func, self); }
    public bool Check_DG_Tweening_Core_DOGetter_uint(IntPtr L, int pos) { return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOGetter<uint>), L, pos); }
    public void Push_DG_Tweening_Core_DOGetter_uint(IntPtr L, DG.Tweening.Core.DOGetter<uint> o) { ToLua.Push(L, o); }
    public DG.Tweening.Core.DOSetter<uint> DG_Tweening_Core_DOSetter_uint(LuaFunction func, LuaTable self, bool flag) { return LuaDelegate.Create<DG.Tweening.Core.DOSetter<uint>>(func, self); }
    public bool Check_DG_Tweening_Core_DOSetter_uint(IntPtr L, int pos) { return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOSetter<uint>), L, pos); }
    public void Push_DG_Tweening_Core_DOSetter_uint(IntPtr L, DG.Tweening.Core.DOSetter<uint> o) { ToLua.Push(L, o); }
    public DG.Tweening.Core.DOGetter<long> DG_Tweening_Core_DOGetter_long(LuaFunction func, LuaTable self, bool flag) { return LuaDelegate.Create<DG.Tweening.Core.DOGetter<long>>(func, self); }
    public bool Check_DG_Tweening_Core_DOGetter_long(IntPtr L, int pos) { return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOGetter<long>), L, pos); }
    public void Push_DG_Tweening_Core_DOGetter_long(IntPtr L, DG.Tweening.Core.DOGetter<long> o) { ToLua.Push(L, o); }
    /// <summary>
    /// The 64-bit range lets a tween run past int.MaxValue, for example from 0 to 3,000,000,000,
    /// which the int setter above could not carry.
    /// </summary>
    public DG.Tweening.Core.DOSetter<long> DG_Tweening_Core_DOSetter_long(LuaFunction func, LuaTable self, bool flag) { return LuaDelegate.Create<DG.Tweening.Core.DOSetter<long>>(func, self); }
    public bool Check_DG_Tweening_Core_DOSetter_long(IntPtr L, int pos) { return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOSetter<long>), L, pos); }
    public void Push_DG_Tweening_Core_DOSetter_long(IntPtr L, DG.Tweening.Core.DOSetter<long> o) { ToLua.Push(L, o); }
    public DG.Tweening.Core.DOGetter<ulong> DG_Tweening_Core_DOGetter_ulong(LuaFunction func, LuaTable self, bool flag) { return LuaDelegate.Create<DG.Tweening.Core.DOGetter<ulong>>(func, self); }
    public bool Check_DG_Tweening_Core_DOGetter_ulong(IntPtr L, int pos) { return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOGetter<ulong>), L, pos); }
    public void Push_DG_Tweening_Core_DOGetter_ulong(IntPtr L, DG.Tweening.Core.DOGetter<ulong> o) { ToLua.Push(L, o); }
    public DG.Tweening.Core.DOSetter<ulong> DG_Tweening_Core_DOSetter_ulong(LuaFunction func, LuaTable self, bool flag) { return LuaDelegate.Create<DG.Tweening.Core.DOSetter<ulong>>(func, self); }
    public bool Check_DG_Tweening_Core_DOSetter_ulong(IntPtr L, int pos) { return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOSetter<ulong>), L, pos); }
    public void Push_DG_Tweening_Core_DOSetter_ulong(IntPtr L, DG.Tweening.Core.DOSetter<ulong> o) { ToLua.Push(L, o); }
    /// <summary>
    /// For text tweens the getter supplies the starting string; the setter on the next triple then
    /// receives each step from that start toward the target.
    /// </summary>
    public DG.Tweening.Core.DOGetter<string> DG_Tweening_Core_DOGetter_string(LuaFunction func, LuaTable self, bool flag) { return LuaDelegate.Create<DG.Tweening.Core.DOGetter<string>>(func, self); }
    public bool Check_DG_Tweening_Core_DOGetter_string(IntPtr L, int pos) { return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOGetter<string>), L, pos); }
    public void Push_DG_Tweening_Core_DOGetter_string(IntPtr L, DG.Tweening.Core.DOGetter<string> o) { ToLua.Push(L, o); }
    /// <summary>
    /// Each update hands the setter a complete string, not a single character, so a Lua function
    /// can assign it straight to a label.
    /// </summary>
    public DG.Tweening.Core.DOSetter<string> DG_Tweening_Core_DOSetter_string(LuaFunction func, LuaTable self, bool flag) { return LuaDelegate.Create<DG.Tweening.Core.DOSetter<string>>(func, self); }
    public bool Check_DG_Tweening_Core_DOSetter_string(IntPtr L, int pos) { return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOSetter<string>), L, pos); }
    public void Push_DG_Tweening_Core_DOSetter_string(IntPtr L, DG.Tweening.Core.DOSetter<string> o) { ToLua.Push(L, o); }
    /// <summary>
    /// Vector2 tweens move both components together: from (0, 0) to (4, 8) with linear easing, the
    /// setter sees (1, 2) a quarter of the way through.
    /// </summary>
    public DG.Tweening.Core.DOGetter<UnityEngine.Vector2> DG_Tweening_Core_DOGetter_UnityEngine_Vector2(LuaFunction func, LuaTable self, bool flag) { return LuaDelegate.Create<DG.Tweening.Core.DOGetter<UnityEngine.Vector2>>(func, self); }
    public bool Check_DG_Tweening_Core_DOGetter_UnityEngine_Vector2(IntPtr L, int pos) { return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOGetter<UnityEngine.Vector2>), L, pos); }
    public void Push_DG_Tweening_Core_DOGetter_UnityEngine_Vector2(IntPtr L, DG.Tweening.Core.DOGetter<UnityEngine.Vector2> o) { ToLua.Push(L, o); }
    public DG.Tweening.Core.DOSetter<UnityEngine.Vector2> DG_Tweening_Core_DOSetter_UnityEngine_Vector2(LuaFunction func, LuaTable self, bool flag) { return LuaDelegate.Create<DG.Tweening.Core.DOSetter<UnityEngine.Vector2>>(func, self); }
    public bool Check_DG_Tweening_Core_DOSetter_UnityEngine_Vector2(IntPtr L, int pos) { return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOSetter<UnityEngine.Vector2>), L, pos); }
    public void Push_DG_Tweening_Core_DOSetter_UnityEngine_Vector2(IntPtr L, DG.Tweening.Core.DOSetter<UnityEngine.Vector2> o) { ToLua.Push(L, o); }
    /// <summary>
    /// A Vector3 tween from (0, 0, 0) to (10, 0, 4) with linear easing hands the setter (5, 0, 2)
    /// at the halfway point.
    /// </summary>
    public DG.Tweening.Core.DOGetter<UnityEngine.Vector3> DG_Tweening_Core_DOGetter_UnityEngine_Vector3(LuaFunction func, LuaTable self, bool flag) { return LuaDelegate.Create<DG.Tweening.Core.DOGetter<UnityEngine.Vector3>>(func, self); }
    public bool Check_DG_Tweening_Core_DOGetter_UnityEngine_Vector3(IntPtr L, int pos) { return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOGetter<UnityEngine.Vector3>), L, pos); }
    public void Push_DG_Tweening_Core_DOGetter_UnityEngine_Vector3(IntPtr L, DG.Tweening.Core.DOGetter<UnityEngine.Vector3> o) { ToLua.Push(L, o); }
    /// <summary>
    /// The setter receives the whole Vector3 on every update, not separate axes, so a Lua function
    /// that only cares about one axis still takes the full value.
    /// </summary>
    public DG.Tweening.Core.DOSetter<UnityEngine.Vector3> DG_Tweening_Core_DOSetter_UnityEngine_Vector3(LuaFunction func, LuaTable self, bool flag) { return LuaDelegate.Create<DG.Tweening.Core.DOSetter<UnityEngine.Vector3>>(func, self); }
    public bool Check_DG_Tweening_Core_DOSetter_UnityEngine_Vector3(IntPtr L, int pos) { return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOSetter<UnityEngine.Vector3>), L, pos); }
    public void Push_DG_Tweening_Core_DOSetter_UnityEngine_Vector3(IntPtr L, DG.Tweening.Core.DOSetter<UnityEngine.Vector3> o) { ToLua.Push(L, o); }
    /// <summary>
    /// Vector4 follows the same encoding as the other Unity structs: UnityEngine.Vector4 becomes
    /// UnityEngine_Vector4 after the DOGetter stem.
    /// </summary>
    public DG.Tweening.Core.DOGetter<UnityEngine.Vector4> DG_Tweening_Core_DOGetter_UnityEngine_Vector4(LuaFunction func, LuaTable self, bool flag) { return LuaDelegate.Create<DG.Tweening.Core.DOGetter<UnityEngine.Vector4>>(func, self); }
    public bool Check_DG_Tweening_Core_DOGetter_UnityEngine_Vector4(IntPtr L, int pos) { return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOGetter<UnityEngine.Vector4>), L, pos); }
    public void Push_DG_Tweening_Core_DOGetter_UnityEngine_Vector4(IntPtr L, DG.Tweening.Core.DOGetter<UnityEngine.Vector4> o) { ToLua.Push(L, o); }
    public DG.Tweening.Core.DOSetter<UnityEngine.Vector4> DG_Tweening_Core_DOSetter_UnityEngine_Vector4(LuaFunction func, LuaTable self, bool flag) { return LuaDelegate.Create<DG.Tweening.Core.DOSetter<UnityEngine.Vector4>>(func, self); }
    public bool Check_DG_Tweening_Core_DOSetter_UnityEngine_Vector4(IntPtr L, int pos) { return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOSetter<UnityEngine.Vector4>), L, pos); }
    public void Push_DG_Tweening_Core_DOSetter_UnityEngine_Vector4(IntPtr L, DG.Tweening.Core.DOSetter<UnityEngine.Vector4> o) { ToLua.Push(L, o); }
    /// <summary>
    /// A Quaternion getter must return a full rotation value; a Lua function here supplies the
    /// start rotation the tween reads.
    /// </summary>
    public DG.Tweening.Core.DOGetter<UnityEngine.Quaternion> DG_Tweening_Core_DOGetter_UnityEngine_Quaternion(LuaFunction func, LuaTable self, bool flag) { return LuaDelegate.Create<DG.Tweening.Core.DOGetter<UnityEngine.Quaternion>>(func, self); }
    public bool Check_DG_Tweening_Core_DOGetter_UnityEngine_Quaternion(IntPtr L, int pos) { return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOGetter<UnityEngine.Quaternion>), L, pos); }
    public void Push_DG_Tweening_Core_DOGetter_UnityEngine_Quaternion(IntPtr L, DG.Tweening.Core.DOGetter<UnityEngine.Quaternion> o) { ToLua.Push(L, o); }
    /// <summary>
    /// Each update passes a complete Quaternion to the setter, which applies it as one value rather
    /// than as separate angles.
    /// </summary>
    public DG.Tweening.Core.DOSetter<UnityEngine.Quaternion> DG_Tweening_Core_DOSetter_UnityEngine_Quaternion(LuaFunction func, LuaTable self, bool flag) { return LuaDelegate.Create<DG.Tweening.Core.DOSetter<UnityEngine.Quaternion>>(func, self); }
    public bool Check_DG_Tweening_Core_DOSetter_UnityEngine_Quaternion(IntPtr L, int pos) { return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOSetter<UnityEngine.Quaternion>), L, pos); }
    public void Push_DG_Tweening_Core_DOSetter_UnityEngine_Quaternion(IntPtr L, DG.Tweening.Core.DOSetter<UnityEngine.Quaternion> o) { ToLua.Push(L, o); }
    /// <summary>
    /// A Color tween from black (0, 0, 0, 1) to white (1, 1, 1, 1) with linear easing passes (0.5,
    /// 0.5, 0.5, 1) at the halfway point; alpha stays 1 because both ends share it.
    /// </summary>
    public DG.Tweening.Core.DOGetter<UnityEngine.Color> DG_Tweening_Core_DOGetter_UnityEngine_Color(LuaFunction func, LuaTable self, bool flag) { return LuaDelegate.Create<DG.Tweening.Core.DOGetter<UnityEngine.Color>>(func, self); }
    public bool Check_DG_Tweening_Core_DOGetter_UnityEngine_Color(IntPtr L, int pos) { return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOGetter<UnityEngine.Color>), L, pos); }
    public void Push_DG_Tweening_Core_DOGetter_UnityEngine_Color(IntPtr L, DG.Tweening.Core.DOGetter<UnityEngine.Color> o) { ToLua.Push(L, o); }
    public DG.Tweening.Core.DOSetter<UnityEngine.Color> DG_Tweening_Core_DOSetter_UnityEngine_Color(LuaFunction func, LuaTable self, bool flag) { return LuaDelegate.Create<DG.Tweening.Core.DOSetter<UnityEngine.Color>>(func, self); }
    public bool Check_DG_Tweening_Core_DOSetter_UnityEngine_Color(IntPtr L, int pos) { return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOSetter<UnityEngine.Color>), L, pos); }
    public void Push_DG_Tweening_Core_DOSetter_UnityEngine_Color(IntPtr L, DG.Tweening.Core.DOSetter<UnityEngine.Color> o) { ToLua.Push(L, o); }
    /// <summary>
    /// Rect is a struct, so the Lua getter's result is copied into the tween; the Rect getter and
    /// setter are still two separate delegate types with their own triples.
    /// </summary>
    public DG.Tweening.Core.DOGetter<UnityEngine.Rect> DG_Tweening_Core_DOGetter_UnityEngine_Rect(LuaFunction func, LuaTable self, bool flag) { return LuaDelegate.Create<DG.Tweening.Core.DOGetter<UnityEngine.Rect>>(func, self); }
    public bool Check_DG_Tweening_Core_DOGetter_UnityEngine_Rect(IntPtr L, int pos) { return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOGetter<UnityEngine.Rect>), L, pos); }
    public void Push_DG_Tweening_Core_DOGetter_UnityEngine_Rect(IntPtr L, DG.Tweening.Core.DOGetter<UnityEngine.Rect> o) { ToLua.Push(L, o); }
    public DG.Tweening.Core.DOSetter<UnityEngine.Rect> DG_Tweening_Core_DOSetter_UnityEngine_Rect(LuaFunction func, LuaTable self, bool flag) { return LuaDelegate.Create<DG.Tweening.Core.DOSetter<UnityEngine.Rect>>(func, self); }
    public bool Check_DG_Tweening_Core_DOSetter_UnityEngine_Rect(IntPtr L, int pos) { return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOSetter<UnityEngine.Rect>), L, pos); }
    public void Push_DG_Tweening_Core_DOSetter_UnityEngine_Rect(IntPtr L, DG.Tweening.Core.DOSetter<UnityEngine.Rect> o) { ToLua.Push(L, o); }
    /// <summary>
    /// RectOffset is a class; the getter returns a reference, and the setter receives a reference
    /// whose fields the tween has filled in.
    /// </summary>
    public DG.Tweening.Core.DOGetter<UnityEngine.RectOffset> DG_Tweening_Core_DOGetter_UnityEngine_RectOffset(LuaFunction func, LuaTable self, bool flag) { return LuaDelegate.Create<DG.Tweening.Core.DOGetter<UnityEngine.RectOffset>>(func, self); }
    public bool Check_DG_Tweening_Core_DOGetter_UnityEngine_RectOffset(IntPtr L, int pos) { return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOGetter<UnityEngine.RectOffset>), L, pos); }
    public void Push_DG_Tweening_Core_DOGetter_UnityEngine_RectOffset(IntPtr L, DG.Tweening.Core.DOGetter<UnityEngine.RectOffset> o) { ToLua.Push(L, o); }
    public DG.Tweening.Core.DOSetter<UnityEngine.RectOffset> DG_Tweening_Core_DOSetter_UnityEngine_RectOffset(LuaFunction func, LuaTable self, bool flag) { return LuaDelegate.Create<DG.Tweening.Core.DOSetter<UnityEngine.RectOffset>>(func, self); }
    public bool Check_DG_Tweening_Core_DOSetter_UnityEngine_RectOffset(IntPtr L, int pos) { return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOSetter<UnityEngine.RectOffset>), L, pos); }
    public void Push_DG_Tweening_Core_DOSetter_UnityEngine_RectOffset(IntPtr L, DG.Tweening.Core.DOSetter<UnityEngine.RectOffset> o) { ToLua.Push(L, o); }
    /// <summary>
    /// The generic argument is appended to the stem, giving DG_Tweening_TweenCallback_int; the
    /// parameterless TweenCallback has no suffix, so the two names differ only by _int.
    /// </summary>
    public DG.Tweening.TweenCallback<int> DG_Tweening_TweenCallback_int(LuaFunction func, LuaTable self, bool flag) { return LuaDelegate.Create<DG.Tweening.TweenCallback<int>>(func, self); }
    public bool Check_DG_Tweening_TweenCallback_int(IntPtr L, int pos) { return TypeChecker.CheckDelegateType(typeof(DG.Tweening.TweenCallback<int>), L, pos); }
    public void Push_DG_Tweening_TweenCallback_int(IntPtr L, DG.Tweening.TweenCallback<int> o) { ToLua.Push(L, o); }
    /// <summary>
    /// A nested type keeps its declaring class in the name: Camera.CameraCallback becomes
    /// UnityEngine_Camera_CameraCallback.
    /// </summary>
    public UnityEngine.Camera.CameraCallback UnityEngine_Camera_CameraCallback(LuaFunction func, LuaTable self, bool flag) { return LuaDelegate.Create<UnityEngine.Camera.CameraCallback>(func, self); }
    public bool Check_UnityEngine_Camera_CameraCallback(IntPtr L, int pos) { return TypeChecker.CheckDelegateType(typeof(UnityEngine.Camera.CameraCallback), L, pos); }
    public void Push_UnityEngine_Camera_CameraCallback(IntPtr L, UnityEngine.Camera.CameraCallback o) { ToLua.Push(L, o); }
    /// <summary>
    /// The Lua function built here receives the AsyncOperation that finished, so it can read state
    /// such as progress from that object.
    /// </summary>
    public System.Action<UnityEngine.AsyncOperation> System_Action_UnityEngine_AsyncOperation(LuaFunction func, LuaTable self, bool flag) { return LuaDelegate.Create<System.Action<UnityEngine.AsyncOperation>>(func, self); }
    public bool Check_System_Action_UnityEngine_AsyncOperation(IntPtr L, int pos) { return TypeChecker.CheckDelegateType(typeof(System.Action<UnityEngine.AsyncOperation>), L, pos); }
    public void Push_System_Action_UnityEngine_AsyncOperation(IntPtr L, System.Action<UnityEngine.AsyncOperation> o) { ToLua.Push(L, o); }
    /// <summary>
    /// Action&lt;bool&gt; passes one boolean to the Lua function and ignores any value it returns.
    /// </summary>
    public System.Action<bool> System_Action_bool(LuaFunction func, LuaTable self, bool flag) { return LuaDelegate.Create<System.Action<bool>>(func, self); }
    public bool Check_System_Action_bool(IntPtr L, int pos) { return TypeChecker.CheckDelegateType(typeof(System.Action<bool>), L, pos); }
    public void Push_System_Action_bool(IntPtr L, System.Action<bool> o) { ToLua.Push(L, o); }
    public System.Action<UnityEngine.AudioClip> System_Action_UnityEngine_AudioClip(LuaFunction func, LuaTable self, bool flag) { return LuaDelegate.Create<System.Action<UnityEngine.AudioClip>>(func, self); }
    public bool Check_System_Action_UnityEngine_AudioClip(IntPtr L, int pos) { return TypeChecker.CheckDelegateType(typeof(System.Action<UnityEngine.AudioClip>), L, pos); }
    public void Push_System_Action_UnityEngine_AudioClip(IntPtr L, System.Action<UnityEngine.AudioClip> o) { ToLua.Push(L, o); }
    /// <summary>
    /// Action&lt;long&gt; carries a 64-bit integer argument, separate from the int action further
    /// down.
    /// </summary>
    public System.Action<long> System_Action_long(LuaFunction func, LuaTable self, bool flag) { return LuaDelegate.Create<System.Action<long>>(func, self); }
    public bool Check_System_Action_long(IntPtr L, int pos) { return TypeChecker.CheckDelegateType(typeof(System.Action<long>), L, pos); }
    public void Push_System_Action_long(IntPtr L, System.Action<long> o) { ToLua.Push(L, o); }
    public System.Action<UnityEngine.Object> System_Action_UnityEngine_Object(LuaFunction func, LuaTable self, bool flag) { return LuaDelegate.Create<System.Action<UnityEngine.Object>>(func, self); }
    public bool Check_System_Action_UnityEngine_Object(IntPtr L, int pos) { return TypeChecker.CheckDelegateType(typeof(System.Action<UnityEngine.Object>), L, pos); }
    public void Push_System_Action_UnityEngine_Object(IntPtr L, System.Action<UnityEngine.Object> o) { ToLua.Push(L, o); }
    /// <summary>
    /// Arrays break the plain encoding: UnityEngine.Object[] appears as UnityEngine_Objects, with a
    /// trailing s in place of brackets, so this stem differs from the single-object one above only
    /// by that letter.
    /// </summary>
    public System.Action<UnityEngine.Object[]> System_Action_UnityEngine_Objects(LuaFunction func, LuaTable self, bool flag) { return LuaDelegate.Create<System.Action<UnityEngine.Object[]>>(func, self); }
    public bool Check_System_Action_UnityEngine_Objects(IntPtr L, int pos) { return TypeChecker.CheckDelegateType(typeof(System.Action<UnityEngine.Object[]>), L, pos); }
    public void Push_System_Action_UnityEngine_Objects(IntPtr L, System.Action<UnityEngine.Object[]> o) { ToLua.Push(L, o); }
    /// <summary>
    /// Action&lt;TextAsset&gt; hands the Lua function one TextAsset; it is a different Type from
    /// Action&lt;UnityEngine.Object&gt; even though TextAsset derives from Object.
    /// </summary>
    public System.Action<UnityEngine.TextAsset> System_Action_UnityEngine_TextAsset(LuaFunction func, LuaTable self, bool flag) { return LuaDelegate.Create<System.Action<UnityEngine.TextAsset>>(func, self); }
    public bool Check_System_Action_UnityEngine_TextAsset(IntPtr L, int pos) { return TypeChecker.CheckDelegateType(typeof(System.Action<UnityEngine.TextAsset>), L, pos); }
    public void Push_System_Action_UnityEngine_TextAsset(IntPtr L, System.Action<UnityEngine.TextAsset> o) { ToLua.Push(L, o); }
    public System.Action<float> System_Action_float(LuaFunction func, LuaTable self, bool flag) { return LuaDelegate.Create<System.Action<float>>(func, self); }
    public bool Check_System_Action_float(IntPtr L, int pos) { return TypeChecker.CheckDelegateType(typeof(System.Action<float>), L, pos); }
    public void Push_System_Action_float(IntPtr L, System.Action<float> o) { ToLua.Push(L, o); }
    /// <summary>
    /// Action&lt;Texture&gt; gets its own stem here, separate from the Texture2D action further
    /// down, because each closed instantiation is a separate Type.
    /// </summary>
    public System.Action<UnityEngine.Texture> System_Action_UnityEngine_Texture(LuaFunction func, LuaTable self, bool flag) { return LuaDelegate.Create<System.Action<UnityEngine.Texture>>(func, self); }
    public bool Check_System_Action_UnityEngine_Texture(IntPtr L, int pos) { return TypeChecker.CheckDelegateType(typeof(System.Action<UnityEngine.Texture>), L, pos); }
    public void Push_System_Action_UnityEngine_Texture(IntPtr L, System.Action<UnityEngine.Texture> o) { ToLua.Push(L, o); }
    /// <summary>
    /// Multiple generic arguments are joined in order, so Action&lt;bool, float&gt; becomes
    /// System_Action_bool_float and the float always follows the bool.
    /// </summary>
    public System.Action<bool, float> System_Action_bool_float(LuaFunction func, LuaTable self, bool flag) { return LuaDelegate.Create<System.Action<bool, float>>(func, self); }
    public bool Check_System_Action_bool_float(IntPtr L, int pos) { return TypeChecker.CheckDelegateType(typeof(System.Action<bool, float>), L, pos); }
    public void Push_System_Action_bool_float(IntPtr L, System.Action<bool, float> o) { ToLua.Push(L, o); }
    /// <summary>
    /// System_Action_bool_UnityEngine_Texture shows the full namespace kept in each argument while
    /// the bool keyword stays short.
    /// </summary>
    public System.Action<bool, UnityEngine.Texture> System_Action_bool_UnityEngine_Texture(LuaFunction func, LuaTable self, bool flag) { return LuaDelegate.Create<System.Action<bool, UnityEngine.Texture>>(func, self); }
    public bool Check_System_Action_bool_UnityEngine_Texture(IntPtr L, int pos) { return TypeChecker.CheckDelegateType(typeof(System.Action<bool, UnityEngine.Texture>), L, pos); }
    public void Push_System_Action_bool_UnityEngine_Texture(IntPtr L, System.Action<bool, UnityEngine.Texture> o) { ToLua.Push(L, o); }
    /// <summary>
    /// UIPanel.OnGeometryUpdated becomes UIPanel_OnGeometryUpdated: the declaring class and the
    /// nested delegate name joined by an underscore.
    /// </summary>
    public UIPanel.OnGeometryUpdated UIPanel_OnGeometryUpdated(LuaFunction func, LuaTable self, bool flag) { return LuaDelegate.Create<UIPanel.OnGeometryUpdated>(func, self); }
    public bool Check_UIPanel_OnGeometryUpdated(IntPtr L, int pos) { return TypeChecker.CheckDelegateType(typeof(UIPanel.OnGeometryUpdated), L, pos); }
    public void Push_UIPanel_OnGeometryUpdated(IntPtr L, UIPanel.OnGeometryUpdated o) { ToLua.Push(L, o); }
    public UIPanel.OnClippingMoved UIPanel_OnClippingMoved(LuaFunction func, LuaTable self, bool flag) { return LuaDelegate.Create<UIPanel.OnClippingMoved>(func, self); }
    public bool Check_UIPanel_OnClippingMoved(IntPtr L, int pos) { return TypeChecker.CheckDelegateType(typeof(UIPanel.OnClippingMoved), L, pos); }
    public void Push_UIPanel_OnClippingMoved(IntPtr L, UIPanel.OnClippingMoved o) { ToLua.Push(L, o); }
    public UIPanel.OnCreateMaterial UIPanel_OnCreateMaterial(LuaFunction func, LuaTable self, bool flag) { return LuaDelegate.Create<UIPanel.OnCreateMaterial>(func, self); }
    public bool Check_UIPanel_OnCreateMaterial(IntPtr L, int pos) { return TypeChecker.CheckDelegateType(typeof(UIPanel.OnCreateMaterial), L, pos); }
    public void Push_UIPanel_OnCreateMaterial(IntPtr L, UIPanel.OnCreateMaterial o) { ToLua.Push(L, o); }
    /// <summary>
    /// OnCreateDrawCall is declared by UIDrawCall, not UIPanel, so its stem starts with UIDrawCall
    /// even though it sits among the panel delegates.
    /// </summary>
    public UIDrawCall.OnCreateDrawCall UIDrawCall_OnCreateDrawCall(LuaFunction func, LuaTable self, bool flag) { return LuaDelegate.Create<UIDrawCall.OnCreateDrawCall>(func, self); }
    public bool Check_UIDrawCall_OnCreateDrawCall(IntPtr L, int pos) { return TypeChecker.CheckDelegateType(typeof(UIDrawCall.OnCreateDrawCall), L, pos); }
    public void Push_UIDrawCall_OnCreateDrawCall(IntPtr L, UIDrawCall.OnCreateDrawCall o) { ToLua.Push(L, o); }
    public UIWidget.OnDimensionsChanged UIWidget_OnDimensionsChanged(LuaFunction func, LuaTable self, bool flag) { return LuaDelegate.Create<UIWidget.OnDimensionsChanged>(func, self); }
    public bool Check_UIWidget_OnDimensionsChanged(IntPtr L, int pos) { return TypeChecker.CheckDelegateType(typeof(UIWidget.OnDimensionsChanged), L, pos); }
    public void Push_UIWidget_OnDimensionsChanged(IntPtr L, UIWidget.OnDimensionsChanged o) { ToLua.Push(L, o); }
    public UIWidget.OnPostFillCallback UIWidget_OnPostFillCallback(LuaFunction func, LuaTable self, bool flag) { return LuaDelegate.Create<UIWidget.OnPostFillCallback>(func, self); }
    public bool Check_UIWidget_OnPostFillCallback(IntPtr L, int pos) { return TypeChecker.CheckDelegateType(typeof(UIWidget.OnPostFillCallback), L, pos); }
    public void Push_UIWidget_OnPostFillCallback(IntPtr L, UIWidget.OnPostFillCallback o) { ToLua.Push(L, o); }
    public UIDrawCall.OnRenderCallback UIDrawCall_OnRenderCallback(LuaFunction func, LuaTable self, bool flag) { return LuaDelegate.Create<UIDrawCall.OnRenderCallback>(func, self); }
    public bool Check_UIDrawCall_OnRenderCallback(IntPtr L, int pos) { return TypeChecker.CheckDelegateType(typeof(UIDrawCall.OnRenderCallback), L, pos); }
    public void Push_UIDrawCall_OnRenderCallback(IntPtr L, UIDrawCall.OnRenderCallback o) { ToLua.Push(L, o); }
    /// <summary>
    /// If HitCheck declares a return value, the Lua function's result becomes the answer the widget
    /// receives, so returning nothing is not a usable reply.
    /// </summary>
    public UIWidget.HitCheck UIWidget_HitCheck(LuaFunction func, LuaTable self, bool flag) { return LuaDelegate.Create<UIWidget.HitCheck>(func, self); }
    public bool Check_UIWidget_HitCheck(IntPtr L, int pos) { return TypeChecker.CheckDelegateType(typeof(UIWidget.HitCheck), L, pos); }
    public void Push_UIWidget_HitCheck(IntPtr L, UIWidget.HitCheck o) { ToLua.Push(L, o); }
    public UILabel.ModifierFunc UILabel_ModifierFunc(LuaFunction func, LuaTable self, bool flag) { return LuaDelegate.Create<UILabel.ModifierFunc>(func, self); }
    public bool Check_UILabel_ModifierFunc(IntPtr L, int pos) { return TypeChecker.CheckDelegateType(typeof(UILabel.ModifierFunc), L, pos); }
    public void Push_UILabel_ModifierFunc(IntPtr L, UILabel.ModifierFunc o) { ToLua.Push(L, o); }
    public UIToggle.Validate UIToggle_Validate(LuaFunction func, LuaTable self, bool flag) { return LuaDelegate.Create<UIToggle.Validate>(func, self); }
    public bool Check_UIToggle_Validate(IntPtr L, int pos) { return TypeChecker.CheckDelegateType(typeof(UIToggle.Validate), L, pos); }
    public void Push_UIToggle_Validate(IntPtr L, UIToggle.Validate o) { ToLua.Push(L, o); }
    public UIProgressBar.OnDragFinished UIProgressBar_OnDragFinished(LuaFunction func, LuaTable self, bool flag) { return LuaDelegate.Create<UIProgressBar.OnDragFinished>(func, self); }
    public bool Check_UIProgressBar_OnDragFinished(IntPtr L, int pos) { return TypeChecker.CheckDelegateType(typeof(UIProgressBar.OnDragFinished), L, pos); }
    public void Push_UIProgressBar_OnDragFinished(IntPtr L, UIProgressBar.OnDragFinished o) { ToLua.Push(L, o); }
    /// <summary>
    /// UIGrid.OnReposition is keyed by its declaring class; the same-named delegate in UITable
    /// below is a different Type.
    /// </summary>
    public UIGrid.OnReposition UIGrid_OnReposition(LuaFunction func, LuaTable self, bool flag) { return LuaDelegate.Create<UIGrid.OnReposition>(func, self); }
    public bool Check_UIGrid_OnReposition(IntPtr L, int pos) { return TypeChecker.CheckDelegateType(typeof(UIGrid.OnReposition), L, pos); }
    public void Push_UIGrid_OnReposition(IntPtr L, UIGrid.OnReposition o) { ToLua.Push(L, o); }
    /// <summary>
    /// System.Comparison&lt;UnityEngine.Transform&gt; becomes
    /// System_Comparison_UnityEngine_Transform, with the generic argument's full namespace kept.
    /// </summary>
    public System.Comparison<UnityEngine.Transform> System_Comparison_UnityEngine_Transform(LuaFunction func, LuaTable self, bool flag) { return LuaDelegate.Create<System.Comparison<UnityEngine.Transform>>(func, self); }
    public bool Check_System_Comparison_UnityEngine_Transform(IntPtr L, int pos) { return TypeChecker.CheckDelegateType(typeof(System.Comparison<UnityEngine.Transform>), L, pos); }
    public void Push_System_Comparison_UnityEngine_Transform(IntPtr L, System.Comparison<UnityEngine.Transform> o) { ToLua.Push(L, o); }
    /// <summary>
    /// UIInput.OnValidate and UIToggle.Validate have different names and declaring classes, so they
    /// are unrelated Types with separate triples.
    /// </summary>
    public UIInput.OnValidate UIInput_OnValidate(LuaFunction func, LuaTable self, bool flag) { return LuaDelegate.Create<UIInput.OnValidate>(func, self); }
    public bool Check_UIInput_OnValidate(IntPtr L, int pos) { return TypeChecker.CheckDelegateType(typeof(UIInput.OnValidate), L, pos); }
    public void Push_UIInput_OnValidate(IntPtr L, UIInput.OnValidate o) { ToLua.Push(L, o); }
    public UIScrollView.OnDragNotification UIScrollView_OnDragNotification(LuaFunction func, LuaTable self, bool flag) { return LuaDelegate.Create<UIScrollView.OnDragNotification>(func, self); }
    public bool Check_UIScrollView_OnDragNotification(IntPtr L, int pos) { return TypeChecker.CheckDelegateType(typeof(UIScrollView.OnDragNotification), L, pos); }
    public void Push_UIScrollView_OnDragNotification(IntPtr L, UIScrollView.OnDragNotification o) { ToLua.Push(L, o); }
    public UIPopupList.LegacyEvent UIPopupList_LegacyEvent(LuaFunction func, LuaTable self, bool flag) { return LuaDelegate.Create<UIPopupList.LegacyEvent>(func, self); }
    public bool Check_UIPopupList_LegacyEvent(IntPtr L, int pos) { return TypeChecker.CheckDelegateType(typeof(UIPopupList.LegacyEvent), L, pos); }
    public void Push_UIPopupList_LegacyEvent(IntPtr L, UIPopupList.LegacyEvent o) { ToLua.Push(L, o); }
    public UIEventListener.VoidDelegate UIEventListener_VoidDelegate(LuaFunction func, LuaTable self, bool flag) { return LuaDelegate.Create<UIEventListener.VoidDelegate>(func, self); }
    public bool Check_UIEventListener_VoidDelegate(IntPtr L, int pos) { return TypeChecker.CheckDelegateType(typeof(UIEventListener.VoidDelegate), L, pos); }
    public void Push_UIEventListener_VoidDelegate(IntPtr L, UIEventListener.VoidDelegate o) { ToLua.Push(L, o); }
    public UIEventListener.BoolDelegate UIEventListener_BoolDelegate(LuaFunction func, LuaTable self, bool flag) { return LuaDelegate.Create<UIEventListener.BoolDelegate>(func, self); }
    public bool Check_UIEventListener_BoolDelegate(IntPtr L, int pos) { return TypeChecker.CheckDelegateType(typeof(UIEventListener.BoolDelegate), L, pos); }
    public void Push_UIEventListener_BoolDelegate(IntPtr L, UIEventListener.BoolDelegate o) { ToLua.Push(L, o); }
    public UIEventListener.FloatDelegate UIEventListener_FloatDelegate(LuaFunction func, LuaTable self, bool flag) { return LuaDelegate.Create<UIEventListener.FloatDelegate>(func, self); }
    public bool Check_UIEventListener_FloatDelegate(IntPtr L, int pos) { return TypeChecker.CheckDelegateType(typeof(UIEventListener.FloatDelegate), L, pos); }
    public void Push_UIEventListener_FloatDelegate(IntPtr L, UIEventListener.FloatDelegate o) { ToLua.Push(L, o); }
    public UIEventListener.VectorDelegate UIEventListener_VectorDelegate(LuaFunction func, LuaTable self, bool flag) { return LuaDelegate.Create<UIEventListener.VectorDelegate>(func, self); }
    public bool Check_UIEventListener_VectorDelegate(IntPtr L, int pos) { return TypeChecker.CheckDelegateType(typeof(UIEventListener.VectorDelegate), L, pos); }
    public void Push_UIEventListener_VectorDelegate(IntPtr L, UIEventListener.VectorDelegate o) { ToLua.Push(L, o); }
    public UIEventListener.ObjectDelegate UIEventListener_ObjectDelegate(LuaFunction func, LuaTable self, bool flag) { return LuaDelegate.Create<UIEventListener.ObjectDelegate>(func, self); }
    public bool Check_UIEventListener_ObjectDelegate(IntPtr L, int pos) { return TypeChecker.CheckDelegateType(typeof(UIEventListener.ObjectDelegate), L, pos); }
    public void Push_UIEventListener_ObjectDelegate(IntPtr L, UIEventListener.ObjectDelegate o) { ToLua.Push(L, o); }
    public UIEventListener.KeyCodeDelegate UIEventListener_KeyCodeDelegate(LuaFunction func, LuaTable self, bool flag) { return LuaDelegate.Create<UIEventListener.KeyCodeDelegate>(func, self); }
    public bool Check_UIEventListener_KeyCodeDelegate(IntPtr L, int pos) { return TypeChecker.CheckDelegateType(typeof(UIEventListener.KeyCodeDelegate), L, pos); }
    public void Push_UIEventListener_KeyCodeDelegate(IntPtr L, UIEventListener.KeyCodeDelegate o) { ToLua.Push(L, o); }
    /// <summary>
    /// EventDelegate.Callback is nested in EventDelegate, so its stem is EventDelegate_Callback and
    /// sits apart from the generic delegates over EventDelegate that follow.
    /// </summary>
    public EventDelegate.Callback EventDelegate_Callback(LuaFunction func, LuaTable self, bool flag) { return LuaDelegate.Create<EventDelegate.Callback>(func, self); }
    public bool Check_EventDelegate_Callback(IntPtr L, int pos) { return TypeChecker.CheckDelegateType(typeof(EventDelegate.Callback), L, pos); }
    public void Push_EventDelegate_Callback(IntPtr L, EventDelegate.Callback o) { ToLua.Push(L, o); }
    /// <summary>
    /// A Lua predicate returning true for a given EventDelegate marks it as a match; for example,
    /// List&lt;EventDelegate&gt;.RemoveAll with this predicate drops every entry for which it
    /// returns true.
    /// </summary>
    public System.Predicate<EventDelegate> System_Predicate_EventDelegate(LuaFunction func, LuaTable self, bool flag) { return LuaDelegate.Create<System.Predicate<EventDelegate>>(func, self); }
    public bool Check_System_Predicate_EventDelegate(IntPtr L, int pos) { return TypeChecker.CheckDelegateType(typeof(System.Predicate<EventDelegate>), L, pos); }
    public void Push_System_Predicate_EventDelegate(IntPtr L, System.Predicate<EventDelegate> o) { ToLua.Push(L, o); }
    /// <summary>
    /// Action&lt;EventDelegate&gt; receives one EventDelegate per call, as
    /// List&lt;EventDelegate&gt;.ForEach would supply them in list order.
    /// </summary>
    public System.Action<EventDelegate> System_Action_EventDelegate(LuaFunction func, LuaTable self, bool flag) { return LuaDelegate.Create<System.Action<EventDelegate>>(func, self); }
    public bool Check_System_Action_EventDelegate(IntPtr L, int pos) { return TypeChecker.CheckDelegateType(typeof(System.Action<EventDelegate>), L, pos); }
    public void Push_System_Action_EventDelegate(IntPtr L, System.Action<EventDelegate> o) { ToLua.Push(L, o); }
    /// <summary>
    /// A Lua comparer returning -1 for (a, b) puts a first; returning 0 leaves their relative order
    /// to the sorting algorithm, which List&lt;T&gt;.Sort does not keep stable.
    /// </summary>
    public System.Comparison<EventDelegate> System_Comparison_EventDelegate(LuaFunction func, LuaTable self, bool flag) { return LuaDelegate.Create<System.Comparison<EventDelegate>>(func, self); }
    public bool Check_System_Comparison_EventDelegate(IntPtr L, int pos) { return TypeChecker.CheckDelegateType(typeof(System.Comparison<EventDelegate>), L, pos); }
    public void Push_System_Comparison_EventDelegate(IntPtr L, System.Comparison<EventDelegate> o) { ToLua.Push(L, o); }
    /// <summary>
    /// SuperScrollListWrapper.OnItemRefresh and OnLastLine are two nested types of one class, each
    /// with its own stem.
    /// </summary>
    public SuperScrollListWrapper.OnItemRefresh SuperScrollListWrapper_OnItemRefresh(LuaFunction func, LuaTable self, bool flag) { return LuaDelegate.Create<SuperScrollListWrapper.OnItemRefresh>(func, self); }
    public bool Check_SuperScrollListWrapper_OnItemRefresh(IntPtr L, int pos) { return TypeChecker.CheckDelegateType(typeof(SuperScrollListWrapper.OnItemRefresh), L, pos); }
    public void Push_SuperScrollListWrapper_OnItemRefresh(IntPtr L, SuperScrollListWrapper.OnItemRefresh o) { ToLua.Push(L, o); }
    public SuperScrollListWrapper.OnLastLine SuperScrollListWrapper_OnLastLine(LuaFunction func, LuaTable self, bool flag) { return LuaDelegate.Create<SuperScrollListWrapper.OnLastLine>(func, self); }
    public bool Check_SuperScrollListWrapper_OnLastLine(IntPtr L, int pos) { return TypeChecker.CheckDelegateType(typeof(SuperScrollListWrapper.OnLastLine), L, pos); }
    public void Push_SuperScrollListWrapper_OnLastLine(IntPtr L, SuperScrollListWrapper.OnLastLine o) { ToLua.Push(L, o); }
    /// <summary>
    /// SpringPanel.OnFinished is nested in SpringPanel, so its stem is SpringPanel_OnFinished.
    /// </summary>
    public SpringPanel.OnFinished SpringPanel_OnFinished(LuaFunction func, LuaTable self, bool flag) { return LuaDelegate.Create<SpringPanel.OnFinished>(func, self); }
    public bool Check_SpringPanel_OnFinished(IntPtr L, int pos) { return TypeChecker.CheckDelegateType(typeof(SpringPanel.OnFinished), L, pos); }
    public void Push_SpringPanel_OnFinished(IntPtr L, SpringPanel.OnFinished o) { ToLua.Push(L, o); }
    public UICenterOnChild.OnCenterCallback UICenterOnChild_OnCenterCallback(LuaFunction func, LuaTable self, bool flag) { return LuaDelegate.Create<UICenterOnChild.OnCenterCallback>(func, self); }
    public bool Check_UICenterOnChild_OnCenterCallback(IntPtr L, int pos) { return TypeChecker.CheckDelegateType(typeof(UICenterOnChild.OnCenterCallback), L, pos); }
    public void Push_UICenterOnChild_OnCenterCallback(IntPtr L, UICenterOnChild.OnCenterCallback o) { ToLua.Push(L, o); }
    public UIWrapContent.OnInitializeItem UIWrapContent_OnInitializeItem(LuaFunction func, LuaTable self, bool flag) { return LuaDelegate.Create<UIWrapContent.OnInitializeItem>(func, self); }
    public bool Check_UIWrapContent_OnInitializeItem(IntPtr L, int pos) { return TypeChecker.CheckDelegateType(typeof(UIWrapContent.OnInitializeItem), L, pos); }
    public void Push_UIWrapContent_OnInitializeItem(IntPtr L, UIWrapContent.OnInitializeItem o) { ToLua.Push(L, o); }
    /// <summary>
    /// UITable.OnReposition shares its simple name with UIGrid.OnReposition above, but the
    /// declaring class differs, so it is a separate Type with a separate stem.
    /// </summary>
    public UITable.OnReposition UITable_OnReposition(LuaFunction func, LuaTable self, bool flag) { return LuaDelegate.Create<UITable.OnReposition>(func, self); }
    public bool Check_UITable_OnReposition(IntPtr L, int pos) { return TypeChecker.CheckDelegateType(typeof(UITable.OnReposition), L, pos); }
    public void Push_UITable_OnReposition(IntPtr L, UITable.OnReposition o) { ToLua.Push(L, o); }
    /// <summary>
    /// The BraveRix namespace is kept in the stem, giving System_Action_BraveRix_LuaNetCmdPack,
    /// distinct from the NetCmdPack stem below by the Lua prefix.
    /// </summary>
    public System.Action<BraveRix.LuaNetCmdPack> System_Action_BraveRix_LuaNetCmdPack(LuaFunction func, LuaTable self, bool flag) { return LuaDelegate.Create<System.Action<BraveRix.LuaNetCmdPack>>(func, self); }
    public bool Check_System_Action_BraveRix_LuaNetCmdPack(IntPtr L, int pos) { return TypeChecker.CheckDelegateType(typeof(System.Action<BraveRix.LuaNetCmdPack>), L, pos); }
    public void Push_System_Action_BraveRix_LuaNetCmdPack(IntPtr L, System.Action<BraveRix.LuaNetCmdPack> o) { ToLua.Push(L, o); }
    public System.Action<BraveRix.NetCmdPack> System_Action_BraveRix_NetCmdPack(LuaFunction func, LuaTable self, bool flag) { return LuaDelegate.Create<System.Action<BraveRix.NetCmdPack>>(func, self); }
    public bool Check_System_Action_BraveRix_NetCmdPack(IntPtr L, int pos) { return TypeChecker.CheckDelegateType(typeof(System.Action<BraveRix.NetCmdPack>), L, pos); }
    public void Push_System_Action_BraveRix_NetCmdPack(IntPtr L, System.Action<BraveRix.NetCmdPack> o) { ToLua.Push(L, o); }
    /// <summary>
    /// Action&lt;int&gt; and TweenCallback&lt;int&gt; both take one int, yet they are unrelated
    /// delegate types and can't be substituted for each other.
    /// </summary>
    public System.Action<int> System_Action_int(LuaFunction func, LuaTable self, bool flag) { return LuaDelegate.Create<System.Action<int>>(func, self); }
    public bool Check_System_Action_int(IntPtr L, int pos) { return TypeChecker.CheckDelegateType(typeof(System.Action<int>), L, pos); }
    public void Push_System_Action_int(IntPtr L, System.Action<int> o) { ToLua.Push(L, o); }
    /// <summary>
    /// Action&lt;string&gt; has the same parameter list as DOSetter&lt;string&gt; above; the
    /// separate Types need separate creators.
    /// </summary>
    public System.Action<string> System_Action_string(LuaFunction func, LuaTable self, bool flag) { return LuaDelegate.Create<System.Action<string>>(func, self); }
    public bool Check_System_Action_string(IntPtr L, int pos) { return TypeChecker.CheckDelegateType(typeof(System.Action<string>), L, pos); }
    public void Push_System_Action_string(IntPtr L, System.Action<string> o) { ToLua.Push(L, o); }
    /// <summary>
    /// An Action&lt;Texture&gt; value would also fit an Action&lt;Texture2D&gt; slot through
    /// contravariance, but this creator builds the Texture2D instantiation directly.
    /// </summary>
    public System.Action<UnityEngine.Texture2D> System_Action_UnityEngine_Texture2D(LuaFunction func, LuaTable self, bool flag) { return LuaDelegate.Create<System.Action<UnityEngine.Texture2D>>(func, self); }
    public bool Check_System_Action_UnityEngine_Texture2D(IntPtr L, int pos) { return TypeChecker.CheckDelegateType(typeof(System.Action<UnityEngine.Texture2D>), L, pos); }
    public void Push_System_Action_UnityEngine_Texture2D(IntPtr L, System.Action<UnityEngine.Texture2D> o) { ToLua.Push(L, o); }
    /// <summary>
    /// Spine.AnimationState.TrackEntryDelegate becomes Spine_AnimationState_TrackEntryDelegate:
    /// namespace, declaring class and delegate name joined by underscores.
    /// </summary>
    public Spine.AnimationState.TrackEntryDelegate Spine_AnimationState_TrackEntryDelegate(LuaFunction func, LuaTable self, bool flag) { return LuaDelegate.Create<Spine.AnimationState.TrackEntryDelegate>(func, self); }
    public bool Check_Spine_AnimationState_TrackEntryDelegate(IntPtr L, int pos) { return TypeChecker.CheckDelegateType(typeof(Spine.AnimationState.TrackEntryDelegate), L, pos); }
    public void Push_Spine_AnimationState_TrackEntryDelegate(IntPtr L, Spine.AnimationState.TrackEntryDelegate o) { ToLua.Push(L, o); }
    /// <summary>
    /// TrackEntryEventDelegate also hands the Lua function the fired event alongside the track
    /// entry.
    /// </summary>
    public Spine.AnimationState.TrackEntryEventDelegate Spine_AnimationState_TrackEntryEventDelegate(LuaFunction func, LuaTable self, bool flag) { return LuaDelegate.Create<Spine.AnimationState.TrackEntryEventDelegate>(func, self); }
    public bool Check_Spine_AnimationState_TrackEntryEventDelegate(IntPtr L, int pos) { return TypeChecker.CheckDelegateType(typeof(Spine.AnimationState.TrackEntryEventDelegate), L, pos); }
    public void Push_Spine_AnimationState_TrackEntryEventDelegate(IntPtr L, Spine.AnimationState.TrackEntryEventDelegate o) { ToLua.Push(L, o); }
    /// <summary>
    /// UpdateBonesDelegate sits directly in the Spine.Unity namespace rather than in a class, so
    /// its stem has one segment fewer than the renderer delegates.
    /// </summary>
    public Spine.Unity.UpdateBonesDelegate Spine_Unity_UpdateBonesDelegate(LuaFunction func, LuaTable self, bool flag) { return LuaDelegate.Create<Spine.Unity.UpdateBonesDelegate>(func, self); }
    public bool Check_Spine_Unity_UpdateBonesDelegate(IntPtr L, int pos) { return TypeChecker.CheckDelegateType(typeof(Spine.Unity.UpdateBonesDelegate), L, pos); }
    public void Push_Spine_Unity_UpdateBonesDelegate(IntPtr L, Spine.Unity.UpdateBonesDelegate o) { ToLua.Push(L, o); }
    public Spine.Unity.SkeletonRenderer.InstructionDelegate Spine_Unity_SkeletonRenderer_InstructionDelegate(LuaFunction func, LuaTable self, bool flag) { return LuaDelegate.Create<Spine.Unity.SkeletonRenderer.InstructionDelegate>(func, self); }
    public bool Check_Spine_Unity_SkeletonRenderer_InstructionDelegate(IntPtr L, int pos) { return TypeChecker.CheckDelegateType(typeof(Spine.Unity.SkeletonRenderer.InstructionDelegate), L, pos); }
    public void Push_Spine_Unity_SkeletonRenderer_InstructionDelegate(IntPtr L, Spine.Unity.SkeletonRenderer.InstructionDelegate o) { ToLua.Push(L, o); }
    public Spine.Unity.MeshGeneratorDelegate Spine_Unity_MeshGeneratorDelegate(LuaFunction func, LuaTable self, bool flag) { return LuaDelegate.Create<Spine.Unity.MeshGeneratorDelegate>(func, self); }
    public bool Check_Spine_Unity_MeshGeneratorDelegate(IntPtr L, int pos) { return TypeChecker.CheckDelegateType(typeof(Spine.Unity.MeshGeneratorDelegate), L, pos); }
    public void Push_Spine_Unity_MeshGeneratorDelegate(IntPtr L, Spine.Unity.MeshGeneratorDelegate o) { ToLua.Push(L, o); }
    /// <summary>
    /// SkeletonRendererDelegate is nested in SkeletonRenderer, like InstructionDelegate above, so
    /// both stems carry SkeletonRenderer before the delegate name.
    /// </summary>
    public Spine.Unity.SkeletonRenderer.SkeletonRendererDelegate Spine_Unity_SkeletonRenderer_SkeletonRendererDelegate(LuaFunction func, LuaTable self, bool flag) { return LuaDelegate.Create<Spine.Unity.SkeletonRenderer.SkeletonRendererDelegate>(func, self); }
    public bool Check_Spine_Unity_SkeletonRenderer_SkeletonRendererDelegate(IntPtr L, int pos) { return TypeChecker.CheckDelegateType(typeof(Spine.Unity.SkeletonRenderer.SkeletonRendererDelegate), L, pos); }
    public void Push_Spine_Unity_SkeletonRenderer_SkeletonRendererDelegate(IntPtr L, Spine.Unity.SkeletonRenderer.SkeletonRendererDelegate o) { ToLua.Push(L, o); }
    /// <summary>
    /// The Lua function receives the string and its return value becomes the bool result; returning
    /// nil gives the caller no true or false to act on.
    /// </summary>
    public System.Func<string, bool> System_Func_string_bool(LuaFunction func, LuaTable self, bool flag) { return LuaDelegate.Create<System.Func<string, bool>>(func, self); }
    public bool Check_System_Func_string_bool(IntPtr L, int pos) { return TypeChecker.CheckDelegateType(typeof(System.Func<string, bool>), L, pos); }
    public void Push_System_Func_string_bool(IntPtr L, System.Func<string, bool> o) { ToLua.Push(L, o); }
    /// <summary>
    /// Action&lt;tk2dBaseSprite&gt; passes one sprite; tk2d types have no namespace here, so the
    /// stem uses the bare type name.
    /// </summary>
    public System.Action<tk2dBaseSprite> System_Action_tk2dBaseSprite(LuaFunction func, LuaTable self, bool flag) { return LuaDelegate.Create<System.Action<tk2dBaseSprite>>(func, self); }
    public bool Check_System_Action_tk2dBaseSprite(IntPtr L, int pos) { return TypeChecker.CheckDelegateType(typeof(System.Action<tk2dBaseSprite>), L, pos); }
    public void Push_System_Action_tk2dBaseSprite(IntPtr L, System.Action<tk2dBaseSprite> o) { ToLua.Push(L, o); }
    public System.Action<tk2dSpriteAnimator, tk2dSpriteAnimationClip> System_Action_tk2dSpriteAnimator_tk2dSpriteAnimationClip(LuaFunction func, LuaTable self, bool flag) { return LuaDelegate.Create<System.Action<tk2dSpriteAnimator, tk2dSpriteAnimationClip>>(func, self); }
    public bool Check_System_Action_tk2dSpriteAnimator_tk2dSpriteAnimationClip(IntPtr L, int pos) { return TypeChecker.CheckDelegateType(typeof(System.Action<tk2dSpriteAnimator, tk2dSpriteAnimationClip>), L, pos); }
    public void Push_System_Action_tk2dSpriteAnimator_tk2dSpriteAnimationClip(IntPtr L, System.Action<tk2dSpriteAnimator, tk2dSpriteAnimationClip> o) { ToLua.Push(L, o); }
    /// <summary>
    /// Three generic arguments are joined in order, producing a stem ending in
    /// _tk2dSpriteAnimationClip_int, so the Lua function receives animator, clip and then the int.
    /// </summary>
    public System.Action<tk2dSpriteAnimator, tk2dSpriteAnimationClip, int> System_Action_tk2dSpriteAnimator_tk2dSpriteAnimationClip_int(LuaFunction func, LuaTable self, bool flag) { return LuaDelegate.Create<System.Action<tk2dSpriteAnimator, tk2dSpriteAnimationClip, int>>(func, self); }
    public bool Check_System_Action_tk2dSpriteAnimator_tk2dSpriteAnimationClip_int(IntPtr L, int pos) { return TypeChecker.CheckDelegateType(typeof(System.Action<tk2dSpriteAnimator, tk2dSpriteAnimationClip, int>), L, pos); }
    public void Push_System_Action_tk2dSpriteAnimator_tk2dSpriteAnimationClip_int(IntPtr L, System.Action<tk2dSpriteAnimator, tk2dSpriteAnimationClip, int> o) { ToLua.Push(L, o); }
    public System.Action<tk2dUIItem> System_Action_tk2dUIItem(LuaFunction func, LuaTable self, bool flag) { return LuaDelegate.Create<System.Action<tk2dUIItem>>(func, self); }
    public bool Check_System_Action_tk2dUIItem(IntPtr L, int pos) { return TypeChecker.CheckDelegateType(typeof(System.Action<tk2dUIItem>), L, pos); }
    public void Push_System_Action_tk2dUIItem(IntPtr L, System.Action<tk2dUIItem> o) { ToLua.Push(L, o); }
    /// <summary>
    /// HedgehogTeam.EasyTouch.EasyTouch.TouchCancelHandler becomes
    /// HedgehogTeam_EasyTouch_EasyTouch_TouchCancelHandler, so EasyTouch appears twice: once as
    /// namespace, once as class.
    /// </summary>
    public HedgehogTeam.EasyTouch.EasyTouch.TouchCancelHandler HedgehogTeam_EasyTouch_EasyTouch_TouchCancelHandler(LuaFunction func, LuaTable self, bool flag) { return LuaDelegate.Create<HedgehogTeam.EasyTouch.EasyTouch.TouchCancelHandler>(func, self); }
    public bool Check_HedgehogTeam_EasyTouch_EasyTouch_TouchCancelHandler(IntPtr L, int pos) { return TypeChecker.CheckDelegateType(typeof(HedgehogTeam.EasyTouch.EasyTouch.TouchCancelHandler), L, pos); }
    public void Push_HedgehogTeam_EasyTouch_EasyTouch_TouchCancelHandler(IntPtr L, HedgehogTeam.EasyTouch.EasyTouch.TouchCancelHandler o) { ToLua.Push(L, o); }
    /// <summary>
    /// Cancel2FingersHandler is the two-finger cancel type; its name places 2Fingers before
    /// Handler, unlike the other two-finger names that put it after the gesture.
    /// </summary>
    public HedgehogTeam.EasyTouch.EasyTouch.Cancel2FingersHandler HedgehogTeam_EasyTouch_EasyTouch_Cancel2FingersHandler(LuaFunction func, LuaTable self, bool flag) { return LuaDelegate.Create<HedgehogTeam.EasyTouch.EasyTouch.Cancel2FingersHandler>(func, self); }
    public bool Check_HedgehogTeam_EasyTouch_EasyTouch_Cancel2FingersHandler(IntPtr L, int pos) { return TypeChecker.CheckDelegateType(typeof(HedgehogTeam.EasyTouch.EasyTouch.Cancel2FingersHandler), L, pos); }
    public void Push_HedgehogTeam_EasyTouch_EasyTouch_Cancel2FingersHandler(IntPtr L, HedgehogTeam.EasyTouch.EasyTouch.Cancel2FingersHandler o) { ToLua.Push(L, o); }
    public HedgehogTeam.EasyTouch.EasyTouch.TouchStartHandler HedgehogTeam_EasyTouch_EasyTouch_TouchStartHandler(LuaFunction func, LuaTable self, bool flag) { return LuaDelegate.Create<HedgehogTeam.EasyTouch.EasyTouch.TouchStartHandler>(func, self); }
    public bool Check_HedgehogTeam_EasyTouch_EasyTouch_TouchStartHandler(IntPtr L, int pos) { return TypeChecker.CheckDelegateType(typeof(HedgehogTeam.EasyTouch.EasyTouch.TouchStartHandler), L, pos); }
    public void Push_HedgehogTeam_EasyTouch_EasyTouch_TouchStartHandler(IntPtr L, HedgehogTeam.EasyTouch.EasyTouch.TouchStartHandler o) { ToLua.Push(L, o); }
    public HedgehogTeam.EasyTouch.EasyTouch.TouchDownHandler HedgehogTeam_EasyTouch_EasyTouch_TouchDownHandler(LuaFunction func, LuaTable self, bool flag) { return LuaDelegate.Create<HedgehogTeam.EasyTouch.EasyTouch.TouchDownHandler>(func, self); }
    public bool Check_HedgehogTeam_EasyTouch_EasyTouch_TouchDownHandler(IntPtr L, int pos) { return TypeChecker.CheckDelegateType(typeof(HedgehogTeam.EasyTouch.EasyTouch.TouchDownHandler), L, pos); }
    public void Push_HedgehogTeam_EasyTouch_EasyTouch_TouchDownHandler(IntPtr L, HedgehogTeam.EasyTouch.EasyTouch.TouchDownHandler o) { ToLua.Push(L, o); }
    public HedgehogTeam.EasyTouch.EasyTouch.TouchUpHandler HedgehogTeam_EasyTouch_EasyTouch_TouchUpHandler(LuaFunction func, LuaTable self, bool flag) { return LuaDelegate.Create<HedgehogTeam.EasyTouch.EasyTouch.TouchUpHandler>(func, self); }
    public bool Check_HedgehogTeam_EasyTouch_EasyTouch_TouchUpHandler(IntPtr L, int pos) { return TypeChecker.CheckDelegateType(typeof(HedgehogTeam.EasyTouch.EasyTouch.TouchUpHandler), L, pos); }
    public void Push_HedgehogTeam_EasyTouch_EasyTouch_TouchUpHandler(IntPtr L, HedgehogTeam.EasyTouch.EasyTouch.TouchUpHandler o) { ToLua.Push(L, o); }
    /// <summary>
    /// SimpleTapHandler and DoubleTapHandler are separate types even where the gesture data they
    /// carry has the same shape.
    /// </summary>
    public HedgehogTeam.EasyTouch.EasyTouch.SimpleTapHandler HedgehogTeam_EasyTouch_EasyTouch_SimpleTapHandler(LuaFunction func, LuaTable self, bool flag) { return LuaDelegate.Create<HedgehogTeam.EasyTouch.EasyTouch.SimpleTapHandler>(func, self); }
    public bool Check_HedgehogTeam_EasyTouch_EasyTouch_SimpleTapHandler(IntPtr L, int pos) { return TypeChecker.CheckDelegateType(typeof(HedgehogTeam.EasyTouch.EasyTouch.SimpleTapHandler), L, pos); }
    public void Push_HedgehogTeam_EasyTouch_EasyTouch_SimpleTapHandler(IntPtr L, HedgehogTeam.EasyTouch.EasyTouch.SimpleTapHandler o) { ToLua.Push(L, o); }
    public HedgehogTeam.EasyTouch.EasyTouch.DoubleTapHandler HedgehogTeam_EasyTouch_EasyTouch_DoubleTapHandler(LuaFunction func, LuaTable self, bool flag) { return LuaDelegate.Create<HedgehogTeam.EasyTouch.EasyTouch.DoubleTapHandler>(func, self); }
    public bool Check_HedgehogTeam_EasyTouch_EasyTouch_DoubleTapHandler(IntPtr L, int pos) { return TypeChecker.CheckDelegateType(typeof(HedgehogTeam.EasyTouch.EasyTouch.DoubleTapHandler), L, pos); }
    public void Push_HedgehogTeam_EasyTouch_EasyTouch_DoubleTapHandler(IntPtr L, HedgehogTeam.EasyTouch.EasyTouch.DoubleTapHandler o) { ToLua.Push(L, o); }
    public HedgehogTeam.EasyTouch.EasyTouch.LongTapStartHandler HedgehogTeam_EasyTouch_EasyTouch_LongTapStartHandler(LuaFunction func, LuaTable self, bool flag) { return LuaDelegate.Create<HedgehogTeam.EasyTouch.EasyTouch.LongTapStartHandler>(func, self); }
    public bool Check_HedgehogTeam_EasyTouch_EasyTouch_LongTapStartHandler(IntPtr L, int pos) { return TypeChecker.CheckDelegateType(typeof(HedgehogTeam.EasyTouch.EasyTouch.LongTapStartHandler), L, pos); }
    public void Push_HedgehogTeam_EasyTouch_EasyTouch_LongTapStartHandler(IntPtr L, HedgehogTeam.EasyTouch.EasyTouch.LongTapStartHandler o) { ToLua.Push(L, o); }
    public HedgehogTeam.EasyTouch.EasyTouch.LongTapHandler HedgehogTeam_EasyTouch_EasyTouch_LongTapHandler(LuaFunction func, LuaTable self, bool flag) { return LuaDelegate.Create<HedgehogTeam.EasyTouch.EasyTouch.LongTapHandler>(func, self); }
    public bool Check_HedgehogTeam_EasyTouch_EasyTouch_LongTapHandler(IntPtr L, int pos) { return TypeChecker.CheckDelegateType(typeof(HedgehogTeam.EasyTouch.EasyTouch.LongTapHandler), L, pos); }
    public void Push_HedgehogTeam_EasyTouch_EasyTouch_LongTapHandler(IntPtr L, HedgehogTeam.EasyTouch.EasyTouch.LongTapHandler o) { ToLua.Push(L, o); }
    public HedgehogTeam.EasyTouch.EasyTouch.LongTapEndHandler HedgehogTeam_EasyTouch_EasyTouch_LongTapEndHandler(LuaFunction func, LuaTable self, bool flag) { return LuaDelegate.Create<HedgehogTeam.EasyTouch.EasyTouch.LongTapEndHandler>(func, self); }
    public bool Check_HedgehogTeam_EasyTouch_EasyTouch_LongTapEndHandler(IntPtr L, int pos) { return TypeChecker.CheckDelegateType(typeof(HedgehogTeam.EasyTouch.EasyTouch.LongTapEndHandler), L, pos); }
    public void Push_HedgehogTeam_EasyTouch_EasyTouch_LongTapEndHandler(IntPtr L, HedgehogTeam.EasyTouch.EasyTouch.LongTapEndHandler o) { ToLua.Push(L, o); }
    public HedgehogTeam.EasyTouch.EasyTouch.DragStartHandler HedgehogTeam_EasyTouch_EasyTouch_DragStartHandler(LuaFunction func, LuaTable self, bool flag) { return LuaDelegate.Create<HedgehogTeam.EasyTouch.EasyTouch.DragStartHandler>(func, self); }
    public bool Check_HedgehogTeam_EasyTouch_EasyTouch_DragStartHandler(IntPtr L, int pos) { return TypeChecker.CheckDelegateType(typeof(HedgehogTeam.EasyTouch.EasyTouch.DragStartHandler), L, pos); }
    public void Push_HedgehogTeam_EasyTouch_EasyTouch_DragStartHandler(IntPtr L, HedgehogTeam.EasyTouch.EasyTouch.DragStartHandler o) { ToLua.Push(L, o); }
    public HedgehogTeam.EasyTouch.EasyTouch.DragHandler HedgehogTeam_EasyTouch_EasyTouch_DragHandler(LuaFunction func, LuaTable self, bool flag) { return LuaDelegate.Create<HedgehogTeam.EasyTouch.EasyTouch.DragHandler>(func, self); }
    public bool Check_HedgehogTeam_EasyTouch_EasyTouch_DragHandler(IntPtr L, int pos) { return TypeChecker.CheckDelegateType(typeof(HedgehogTeam.EasyTouch.EasyTouch.DragHandler), L, pos); }
    public void Push_HedgehogTeam_EasyTouch_EasyTouch_DragHandler(IntPtr L, HedgehogTeam.EasyTouch.EasyTouch.DragHandler o) { ToLua.Push(L, o); }
    public HedgehogTeam.EasyTouch.EasyTouch.DragEndHandler HedgehogTeam_EasyTouch_EasyTouch_DragEndHandler(LuaFunction func, LuaTable self, bool flag) { return LuaDelegate.Create<HedgehogTeam.EasyTouch.EasyTouch.DragEndHandler>(func, self); }
    public bool Check_HedgehogTeam_EasyTouch_EasyTouch_DragEndHandler(IntPtr L, int pos) { return TypeChecker.CheckDelegateType(typeof(HedgehogTeam.EasyTouch.EasyTouch.DragEndHandler), L, pos); }
    public void Push_HedgehogTeam_EasyTouch_EasyTouch_DragEndHandler(IntPtr L, HedgehogTeam.EasyTouch.EasyTouch.DragEndHandler o) { ToLua.Push(L, o); }
    /// <summary>
    /// Swipe has start, ongoing and end handler types, each needing its own creator so a Lua
    /// function can follow a swipe through all three phases.
    /// </summary>
    public HedgehogTeam.EasyTouch.EasyTouch.SwipeStartHandler HedgehogTeam_EasyTouch_EasyTouch_SwipeStartHandler(LuaFunction func, LuaTable self, bool flag) { return LuaDelegate.Create<HedgehogTeam.EasyTouch.EasyTouch.SwipeStartHandler>(func, self); }
    public bool Check_HedgehogTeam_EasyTouch_EasyTouch_SwipeStartHandler(IntPtr L, int pos) { return TypeChecker.CheckDelegateType(typeof(HedgehogTeam.EasyTouch.EasyTouch.SwipeStartHandler), L, pos); }
    public void Push_HedgehogTeam_EasyTouch_EasyTouch_SwipeStartHandler(IntPtr L, HedgehogTeam.EasyTouch.EasyTouch.SwipeStartHandler o) { ToLua.Push(L, o); }
    public HedgehogTeam.EasyTouch.EasyTouch.SwipeHandler HedgehogTeam_EasyTouch_EasyTouch_SwipeHandler(LuaFunction func, LuaTable self, bool flag) { return LuaDelegate.Create<HedgehogTeam.EasyTouch.EasyTouch.SwipeHandler>(func, self); }
    public bool Check_HedgehogTeam_EasyTouch_EasyTouch_SwipeHandler(IntPtr L, int pos) { return TypeChecker.CheckDelegateType(typeof(HedgehogTeam.EasyTouch.EasyTouch.SwipeHandler), L, pos); }
    public void Push_HedgehogTeam_EasyTouch_EasyTouch_SwipeHandler(IntPtr L, HedgehogTeam.EasyTouch.EasyTouch.SwipeHandler o) { ToLua.Push(L, o); }
    public HedgehogTeam.EasyTouch.EasyTouch.SwipeEndHandler HedgehogTeam_EasyTouch_EasyTouch_SwipeEndHandler(LuaFunction func, LuaTable self, bool flag) { return LuaDelegate.Create<HedgehogTeam.EasyTouch.EasyTouch.SwipeEndHandler>(func, self); }
    public bool Check_HedgehogTeam_EasyTouch_EasyTouch_SwipeEndHandler(IntPtr L, int pos) { return TypeChecker.CheckDelegateType(typeof(HedgehogTeam.EasyTouch.EasyTouch.SwipeEndHandler), L, pos); }
    public void Push_HedgehogTeam_EasyTouch_EasyTouch_SwipeEndHandler(IntPtr L, HedgehogTeam.EasyTouch.EasyTouch.SwipeEndHandler o) { ToLua.Push(L, o); }
    /// <summary>
    /// The two-finger set starts here and repeats the touch, tap, long-tap, drag and swipe phases
    /// of the one-finger set.
    /// </summary>
    public HedgehogTeam.EasyTouch.EasyTouch.TouchStart2FingersHandler HedgehogTeam_EasyTouch_EasyTouch_TouchStart2FingersHandler(LuaFunction func, LuaTable self, bool flag) { return LuaDelegate.Create<HedgehogTeam.EasyTouch.EasyTouch.TouchStart2FingersHandler>(func, self); }
    public bool Check_HedgehogTeam_EasyTouch_EasyTouch_TouchStart2FingersHandler(IntPtr L, int pos) { return TypeChecker.CheckDelegateType(typeof(HedgehogTeam.EasyTouch.EasyTouch.TouchStart2FingersHandler), L, pos); }
    public void Push_HedgehogTeam_EasyTouch_EasyTouch_TouchStart2FingersHandler(IntPtr L, HedgehogTeam.EasyTouch.EasyTouch.TouchStart2FingersHandler o) { ToLua.Push(L, o); }
    public HedgehogTeam.EasyTouch.EasyTouch.TouchDown2FingersHandler HedgehogTeam_EasyTouch_EasyTouch_TouchDown2FingersHandler(LuaFunction func, LuaTable self, bool flag) { return LuaDelegate.Create<HedgehogTeam.EasyTouch.EasyTouch.TouchDown2FingersHandler>(func, self); }
    public bool Check_HedgehogTeam_EasyTouch_EasyTouch_TouchDown2FingersHandler(IntPtr L, int pos) { return TypeChecker.CheckDelegateType(typeof(HedgehogTeam.EasyTouch.EasyTouch.TouchDown2FingersHandler), L, pos); }
    public void Push_HedgehogTeam_EasyTouch_EasyTouch_TouchDown2FingersHandler(IntPtr L, HedgehogTeam.EasyTouch.EasyTouch.TouchDown2FingersHandler o) { ToLua.Push(L, o); }
    public HedgehogTeam.EasyTouch.EasyTouch.TouchUp2FingersHandler HedgehogTeam_EasyTouch_EasyTouch_TouchUp2FingersHandler(LuaFunction func, LuaTable self, bool flag) { return LuaDelegate.Create<HedgehogTeam.EasyTouch.EasyTouch.TouchUp2FingersHandler>(func, self); }
    public bool Check_HedgehogTeam_EasyTouch_EasyTouch_TouchUp2FingersHandler(IntPtr L, int pos) { return TypeChecker.CheckDelegateType(typeof(HedgehogTeam.EasyTouch.EasyTouch.TouchUp2FingersHandler), L, pos); }
    public void Push_HedgehogTeam_EasyTouch_EasyTouch_TouchUp2FingersHandler(IntPtr L, HedgehogTeam.EasyTouch.EasyTouch.TouchUp2FingersHandler o) { ToLua.Push(L, o); }
    public HedgehogTeam.EasyTouch.EasyTouch.SimpleTap2FingersHandler HedgehogTeam_EasyTouch_EasyTouch_SimpleTap2FingersHandler(LuaFunction func, LuaTable self, bool flag) { return LuaDelegate.Create<HedgehogTeam.EasyTouch.EasyTouch.SimpleTap2FingersHandler>(func, self); }
    public bool Check_HedgehogTeam_EasyTouch_EasyTouch_SimpleTap2FingersHandler(IntPtr L, int pos) { return TypeChecker.CheckDelegateType(typeof(HedgehogTeam.EasyTouch.EasyTouch.SimpleTap2FingersHandler), L, pos); }
    public void Push_HedgehogTeam_EasyTouch_EasyTouch_SimpleTap2FingersHandler(IntPtr L, HedgehogTeam.EasyTouch.EasyTouch.SimpleTap2FingersHandler o) { ToLua.Push(L, o); }
    public HedgehogTeam.EasyTouch.EasyTouch.DoubleTap2FingersHandler HedgehogTeam_EasyTouch_EasyTouch_DoubleTap2FingersHandler(LuaFunction func, LuaTable self, bool flag) { return LuaDelegate.Create<HedgehogTeam.EasyTouch.EasyTouch.DoubleTap2FingersHandler>(func, self); }
    public bool Check_HedgehogTeam_EasyTouch_EasyTouch_DoubleTap2FingersHandler(IntPtr L, int pos) { return TypeChecker.CheckDelegateType(typeof(HedgehogTeam.EasyTouch.EasyTouch.DoubleTap2FingersHandler), L, pos); }
    public void Push_HedgehogTeam_EasyTouch_EasyTouch_DoubleTap2FingersHandler(IntPtr L, HedgehogTeam.EasyTouch.EasyTouch.DoubleTap2FingersHandler o) { ToLua.Push(L, o); }
    public HedgehogTeam.EasyTouch.EasyTouch.LongTapStart2FingersHandler HedgehogTeam_EasyTouch_EasyTouch_LongTapStart2FingersHandler(LuaFunction func, LuaTable self, bool flag) { return LuaDelegate.Create<HedgehogTeam.EasyTouch.EasyTouch.LongTapStart2FingersHandler>(func, self); }
    public bool Check_HedgehogTeam_EasyTouch_EasyTouch_LongTapStart2FingersHandler(IntPtr L, int pos) { return TypeChecker.CheckDelegateType(typeof(HedgehogTeam.EasyTouch.EasyTouch.LongTapStart2FingersHandler), L, pos); }
    public void Push_HedgehogTeam_EasyTouch_EasyTouch_LongTapStart2FingersHandler(IntPtr L, HedgehogTeam.EasyTouch.EasyTouch.LongTapStart2FingersHandler o) { ToLua.Push(L, o); }
    public HedgehogTeam.EasyTouch.EasyTouch.LongTap2FingersHandler HedgehogTeam_EasyTouch_EasyTouch_LongTap2FingersHandler(LuaFunction func, LuaTable self, bool flag) { return LuaDelegate.Create<HedgehogTeam.EasyTouch.EasyTouch.LongTap2FingersHandler>(func, self); }
    public bool Check_HedgehogTeam_EasyTouch_EasyTouch_LongTap2FingersHandler(IntPtr L, int pos) { return TypeChecker.CheckDelegateType(typeof(HedgehogTeam.EasyTouch.EasyTouch.LongTap2FingersHandler), L, pos); }
    public void Push_HedgehogTeam_EasyTouch_EasyTouch_LongTap2FingersHandler(IntPtr L, HedgehogTeam.EasyTouch.EasyTouch.LongTap2FingersHandler o) { ToLua.Push(L, o); }
    public HedgehogTeam.EasyTouch.EasyTouch.LongTapEnd2FingersHandler HedgehogTeam_EasyTouch_EasyTouch_LongTapEnd2FingersHandler(LuaFunction func, LuaTable self, bool flag) { return LuaDelegate.Create<HedgehogTeam.EasyTouch.EasyTouch.LongTapEnd2FingersHandler>(func, self); }
    public bool Check_HedgehogTeam_EasyTouch_EasyTouch_LongTapEnd2FingersHandler(IntPtr L, int pos) { return TypeChecker.CheckDelegateType(typeof(HedgehogTeam.EasyTouch.EasyTouch.LongTapEnd2FingersHandler), L, pos); }
    public void Push_HedgehogTeam_EasyTouch_EasyTouch_LongTapEnd2FingersHandler(IntPtr L, HedgehogTeam.EasyTouch.EasyTouch.LongTapEnd2FingersHandler o) { ToLua.Push(L, o); }
    public HedgehogTeam.EasyTouch.EasyTouch.TwistHandler HedgehogTeam_EasyTouch_EasyTouch_TwistHandler(LuaFunction func, LuaTable self, bool flag) { return LuaDelegate.Create<HedgehogTeam.EasyTouch.EasyTouch.TwistHandler>(func, self); }
    public bool Check_HedgehogTeam_EasyTouch_EasyTouch_TwistHandler(IntPtr L, int pos) { return TypeChecker.CheckDelegateType(typeof(HedgehogTeam.EasyTouch.EasyTouch.TwistHandler), L, pos); }
    public void Push_HedgehogTeam_EasyTouch_EasyTouch_TwistHandler(IntPtr L, HedgehogTeam.EasyTouch.EasyTouch.TwistHandler o) { ToLua.Push(L, o); }
    public HedgehogTeam.EasyTouch.EasyTouch.TwistEndHandler HedgehogTeam_EasyTouch_EasyTouch_TwistEndHandler(LuaFunction func, LuaTable self, bool flag) { return LuaDelegate.Create<HedgehogTeam.EasyTouch.EasyTouch.TwistEndHandler>(func, self); }
    public bool Check_HedgehogTeam_EasyTouch_EasyTouch_TwistEndHandler(IntPtr L, int pos) { return TypeChecker.CheckDelegateType(typeof(HedgehogTeam.EasyTouch.EasyTouch.TwistEndHandler), L, pos); }
    public void Push_HedgehogTeam_EasyTouch_EasyTouch_TwistEndHandler(IntPtr L, HedgehogTeam.EasyTouch.EasyTouch.TwistEndHandler o) { ToLua.Push(L, o); }
    /// <summary>
    /// PinchHandler, PinchInHandler, PinchOutHandler and PinchEndHandler each get a triple, letting
    /// Lua react to pinching in either direction or to its end.
    /// </summary>
    public HedgehogTeam.EasyTouch.EasyTouch.PinchHandler HedgehogTeam_EasyTouch_EasyTouch_PinchHandler(LuaFunction func, LuaTable self, bool flag) { return LuaDelegate.Create<HedgehogTeam.EasyTouch.EasyTouch.PinchHandler>(func, self); }
    public bool Check_HedgehogTeam_EasyTouch_EasyTouch_PinchHandler(IntPtr L, int pos) { return TypeChecker.CheckDelegateType(typeof(HedgehogTeam.EasyTouch.EasyTouch.PinchHandler), L, pos); }
    public void Push_HedgehogTeam_EasyTouch_EasyTouch_PinchHandler(IntPtr L, HedgehogTeam.EasyTouch.EasyTouch.PinchHandler o) { ToLua.Push(L, o); }
    public HedgehogTeam.EasyTouch.EasyTouch.PinchInHandler HedgehogTeam_EasyTouch_EasyTouch_PinchInHandler(LuaFunction func, LuaTable self, bool flag) { return LuaDelegate.Create<HedgehogTeam.EasyTouch.EasyTouch.PinchInHandler>(func, self); }
    public bool Check_HedgehogTeam_EasyTouch_EasyTouch_PinchInHandler(IntPtr L, int pos) { return TypeChecker.CheckDelegateType(typeof(HedgehogTeam.EasyTouch.EasyTouch.PinchInHandler), L, pos); }
    public void Push_HedgehogTeam_EasyTouch_EasyTouch_PinchInHandler(IntPtr L, HedgehogTeam.EasyTouch.EasyTouch.PinchInHandler o) { ToLua.Push(L, o); }
    public HedgehogTeam.EasyTouch.EasyTouch.PinchOutHandler HedgehogTeam_EasyTouch_EasyTouch_PinchOutHandler(LuaFunction func, LuaTable self, bool flag) { return LuaDelegate.Create<HedgehogTeam.EasyTouch.EasyTouch.PinchOutHandler>(func, self); }
    public bool Check_HedgehogTeam_EasyTouch_EasyTouch_PinchOutHandler(IntPtr L, int pos) { return TypeChecker.CheckDelegateType(typeof(HedgehogTeam.EasyTouch.EasyTouch.PinchOutHandler), L, pos); }
    public void Push_HedgehogTeam_EasyTouch_EasyTouch_PinchOutHandler(IntPtr L, HedgehogTeam.EasyTouch.EasyTouch.PinchOutHandler o) { ToLua.Push(L, o); }
    public HedgehogTeam.EasyTouch.EasyTouch.PinchEndHandler HedgehogTeam_EasyTouch_EasyTouch_PinchEndHandler(LuaFunction func, LuaTable self, bool flag) { return LuaDelegate.Create<HedgehogTeam.EasyTouch.EasyTouch.PinchEndHandler>(func, self); }
    public bool Check_HedgehogTeam_EasyTouch_EasyTouch_PinchEndHandler(IntPtr L, int pos) { return TypeChecker.CheckDelegateType(typeof(HedgehogTeam.EasyTouch.EasyTouch.PinchEndHandler), L, pos); }
    public void Push_HedgehogTeam_EasyTouch_EasyTouch_PinchEndHandler(IntPtr L, HedgehogTeam.EasyTouch.EasyTouch.PinchEndHandler o) { ToLua.Push(L, o); }
    public HedgehogTeam.EasyTouch.EasyTouch.DragStart2FingersHandler HedgehogTeam_EasyTouch_EasyTouch_DragStart2FingersHandler(LuaFunction func, LuaTable self, bool flag) { return LuaDelegate.Create<HedgehogTeam.EasyTouch.EasyTouch.DragStart2FingersHandler>(func, self); }
    public bool Check_HedgehogTeam_EasyTouch_EasyTouch_DragStart2FingersHandler(IntPtr L, int pos) { return TypeChecker.CheckDelegateType(typeof(HedgehogTeam.EasyTouch.EasyTouch.DragStart2FingersHandler), L, pos); }
    public void Push_HedgehogTeam_EasyTouch_EasyTouch_DragStart2FingersHandler(IntPtr L, HedgehogTeam.EasyTouch.EasyTouch.DragStart2FingersHandler o) { ToLua.Push(L, o); }
    public HedgehogTeam.EasyTouch.EasyTouch.Drag2FingersHandler HedgehogTeam_EasyTouch_EasyTouch_Drag2FingersHandler(LuaFunction func, LuaTable self, bool flag) { return LuaDelegate.Create<HedgehogTeam.EasyTouch.EasyTouch.Drag2FingersHandler>(func, self); }
    public bool Check_HedgehogTeam_EasyTouch_EasyTouch_Drag2FingersHandler(IntPtr L, int pos) { return TypeChecker.CheckDelegateType(typeof(HedgehogTeam.EasyTouch.EasyTouch.Drag2FingersHandler), L, pos); }
    public void Push_HedgehogTeam_EasyTouch_EasyTouch_Drag2FingersHandler(IntPtr L, HedgehogTeam.EasyTouch.EasyTouch.Drag2FingersHandler o) { ToLua.Push(L, o); }
    public HedgehogTeam.EasyTouch.EasyTouch.DragEnd2FingersHandler HedgehogTeam_EasyTouch_EasyTouch_DragEnd2FingersHandler(LuaFunction func, LuaTable self, bool flag) { return LuaDelegate.Create<HedgehogTeam.EasyTouch.EasyTouch.DragEnd2FingersHandler>(func, self); }
    public bool Check_HedgehogTeam_EasyTouch_EasyTouch_DragEnd2FingersHandler(IntPtr L, int pos) { return TypeChecker.CheckDelegateType(typeof(HedgehogTeam.EasyTouch.EasyTouch.DragEnd2FingersHandler), L, pos); }
    public void Push_HedgehogTeam_EasyTouch_EasyTouch_DragEnd2FingersHandler(IntPtr L, HedgehogTeam.EasyTouch.EasyTouch.DragEnd2FingersHandler o) { ToLua.Push(L, o); }
    public HedgehogTeam.EasyTouch.EasyTouch.SwipeStart2FingersHandler HedgehogTeam_EasyTouch_EasyTouch_SwipeStart2FingersHandler(LuaFunction func, LuaTable self, bool flag) { return LuaDelegate.Create<HedgehogTeam.EasyTouch.EasyTouch.SwipeStart2FingersHandler>(func, self); }
    public bool Check_HedgehogTeam_EasyTouch_EasyTouch_SwipeStart2FingersHandler(IntPtr L, int pos) { return TypeChecker.CheckDelegateType(typeof(HedgehogTeam.EasyTouch.EasyTouch.SwipeStart2FingersHandler), L, pos); }
    public void Push_HedgehogTeam_EasyTouch_EasyTouch_SwipeStart2FingersHandler(IntPtr L, HedgehogTeam.EasyTouch.EasyTouch.SwipeStart2FingersHandler o) { ToLua.Push(L, o); }
    public HedgehogTeam.EasyTouch.EasyTouch.Swipe2FingersHandler HedgehogTeam_EasyTouch_EasyTouch_Swipe2FingersHandler(LuaFunction func, LuaTable self, bool flag) { return LuaDelegate.Create<HedgehogTeam.EasyTouch.EasyTouch.Swipe2FingersHandler>(func, self); }
    public bool Check_HedgehogTeam_EasyTouch_EasyTouch_Swipe2FingersHandler(IntPtr L, int pos) { return TypeChecker.CheckDelegateType(typeof(HedgehogTeam.EasyTouch.EasyTouch.Swipe2FingersHandler), L, pos); }
    public void Push_HedgehogTeam_EasyTouch_EasyTouch_Swipe2FingersHandler(IntPtr L, HedgehogTeam.EasyTouch.EasyTouch.Swipe2FingersHandler o) { ToLua.Push(L, o); }
    public HedgehogTeam.EasyTouch.EasyTouch.SwipeEnd2FingersHandler HedgehogTeam_EasyTouch_EasyTouch_SwipeEnd2FingersHandler(LuaFunction func, LuaTable self, bool flag) { return LuaDelegate.Create<HedgehogTeam.EasyTouch.EasyTouch.SwipeEnd2FingersHandler>(func, self); }
    public bool Check_HedgehogTeam_EasyTouch_EasyTouch_SwipeEnd2FingersHandler(IntPtr L, int pos) { return TypeChecker.CheckDelegateType(typeof(HedgehogTeam.EasyTouch.EasyTouch.SwipeEnd2FingersHandler), L, pos); }
    public void Push_HedgehogTeam_EasyTouch_EasyTouch_SwipeEnd2FingersHandler(IntPtr L, HedgehogTeam.EasyTouch.EasyTouch.SwipeEnd2FingersHandler o) { ToLua.Push(L, o); }
    /// <summary>
    /// EasyTouchIsReadyHandler is a readiness callback rather than a gesture, yet it is wrapped the
    /// same way as the gesture handlers.
    /// </summary>
    public HedgehogTeam.EasyTouch.EasyTouch.EasyTouchIsReadyHandler HedgehogTeam_EasyTouch_EasyTouch_EasyTouchIsReadyHandler(LuaFunction func, LuaTable self, bool flag) { return LuaDelegate.Create<HedgehogTeam.EasyTouch.EasyTouch.EasyTouchIsReadyHandler>(func, self); }
    public bool Check_HedgehogTeam_EasyTouch_EasyTouch_EasyTouchIsReadyHandler(IntPtr L, int pos) { return TypeChecker.CheckDelegateType(typeof(HedgehogTeam.EasyTouch.EasyTouch.EasyTouchIsReadyHandler), L, pos); }
    public void Push_HedgehogTeam_EasyTouch_EasyTouch_EasyTouchIsReadyHandler(IntPtr L, HedgehogTeam.EasyTouch.EasyTouch.EasyTouchIsReadyHandler o) { ToLua.Push(L, o); }
    public HedgehogTeam.EasyTouch.EasyTouch.OverUIElementHandler HedgehogTeam_EasyTouch_EasyTouch_OverUIElementHandler(LuaFunction func, LuaTable self, bool flag) { return LuaDelegate.Create<HedgehogTeam.EasyTouch.EasyTouch.OverUIElementHandler>(func, self); }
    public bool Check_HedgehogTeam_EasyTouch_EasyTouch_OverUIElementHandler(IntPtr L, int pos) { return TypeChecker.CheckDelegateType(typeof(HedgehogTeam.EasyTouch.EasyTouch.OverUIElementHandler), L, pos); }
    public void Push_HedgehogTeam_EasyTouch_EasyTouch_OverUIElementHandler(IntPtr L, HedgehogTeam.EasyTouch.EasyTouch.OverUIElementHandler o) { ToLua.Push(L, o); }
    /// <summary>
    /// OverUIElementHandler above and UIElementTouchUpHandler here handle touches over UI elements;
    /// each is a separate nested type.
    /// </summary>
    public HedgehogTeam.EasyTouch.EasyTouch.UIElementTouchUpHandler HedgehogTeam_EasyTouch_EasyTouch_UIElementTouchUpHandler(LuaFunction func, LuaTable self, bool flag) { return LuaDelegate.Create<HedgehogTeam.EasyTouch.EasyTouch.UIElementTouchUpHandler>(func, self); }
    public bool Check_HedgehogTeam_EasyTouch_EasyTouch_UIElementTouchUpHandler(IntPtr L, int pos) { return TypeChecker.CheckDelegateType(typeof(HedgehogTeam.EasyTouch.EasyTouch.UIElementTouchUpHandler), L, pos); }
    /// <summary>
    /// A new delegate type is added by writing a creator, checker and pusher with the same T, using
    /// the same name stem with Check_ and Push_ prefixes.
    /// </summary>
    public void Push_HedgehogTeam_EasyTouch_EasyTouch_UIElementTouchUpHandler(IntPtr L, HedgehogTeam.EasyTouch.EasyTouch.UIElementTouchUpHandler o) { ToLua.Push(L, o); }
}
