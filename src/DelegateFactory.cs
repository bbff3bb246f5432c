using System;
using UnityEngine;
public partial class DelegateFactory {
    /// <summary>
    /// Each slot is static, so it is shared by the whole program and holds at most one delegate at
    /// a time. It stays null until something assigns it, and assigning again replaces the previous
    /// value. Callers must allow for null.
    /// </summary>
    private static System.Action action;
    /// <summary>
    /// This needs its own slot even though it has the same parameterless shape as System.Action. C#
    /// never converts between distinct delegate types, so a UnityAction cannot be stored in or read
    /// from the Action slot.
    /// </summary>
    private static UnityEngine.Events.UnityAction unityAction;
    /// <summary>
    /// TweenCallback is also parameterless but is a separate DOTween type, so it is kept apart from
    /// action and unityAction for the same reason.
    /// </summary>
    private static DG.Tweening.TweenCallback tweenCallback;
    /// <summary>
    /// The DOGetter and DOSetter fields come in pairs, one pair per value type. DOTween tweens a
    /// value by reading it through the getter and writing it through the setter, so a pair is only
    /// usable when both of its slots are filled for the same type.
    /// </summary>
    private static DG.Tweening.Core.DOGetter<float> floatGetter;
    private static DG.Tweening.Core.DOSetter<float> floatSetter;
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
    private static DG.Tweening.Core.DOGetter<string> stringGetter;
    private static DG.Tweening.Core.DOSetter<string> stringSetter;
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
    /// RectOffset is a reference type, unlike the struct types above. A getter here can return
    /// null, which the value-type getters never can.
    /// </summary>
    private static DG.Tweening.Core.DOGetter<UnityEngine.RectOffset> rectOffsetGetter;
    private static DG.Tweening.Core.DOSetter<UnityEngine.RectOffset> rectOffsetSetter;
    /// <summary>
    /// This slot holds the generic TweenCallback&lt;int&gt; and is separate from tweenCallback,
    /// because a delegate with an int argument is a different type from the parameterless one.
    /// </summary>
    private static DG.Tweening.TweenCallback<int> intTweenCallback;
    private static UnityEngine.Camera.CameraCallback cameraCallback;
    private static System.Action<UnityEngine.AsyncOperation> asyncOperationAction;
    private static System.Action<bool> boolAction;
    private static System.Action<UnityEngine.AudioClip> audioClipAction;
    private static System.Action<long> longAction;
    private static System.Action<UnityEngine.Object> objectAction;
    private static System.Action<UnityEngine.Object[]> objectArrayAction;
    private static System.Action<UnityEngine.TextAsset> textAssetAction;
    private static System.Action<float> floatAction;
    private static System.Action<UnityEngine.Texture> textureAction;
    /// <summary>
    /// Multi-argument Action slots are keyed by their full argument list and its order.
    /// Action&lt;bool, float&gt; and Action&lt;float, bool&gt; would need different slots.
    /// </summary>
    private static System.Action<bool, float> boolFloatAction;
    private static System.Action<bool, UnityEngine.Texture> boolTextureAction;
    private static UIPanel.OnGeometryUpdated geometryUpdated;
    private static UIPanel.OnClippingMoved clippingMoved;
    private static UIPanel.OnCreateMaterial createMaterial;
    private static UIDrawCall.OnCreateDrawCall createDrawCall;
    private static UIWidget.OnDimensionsChanged dimensionsChanged;
    private static UIWidget.OnPostFillCallback postFillCallback;
    private static UIDrawCall.OnRenderCallback renderCallback;
    private static UIWidget.HitCheck hitCheck;
    private static UILabel.ModifierFunc modifierFunc;
    private static UIToggle.Validate toggleValidate;
    private static UIProgressBar.OnDragFinished dragFinished;
    private static UIGrid.OnReposition gridReposition;
    /// <summary>
    /// System.Comparison delegates must return a negative, zero or positive int. The sign alone
    /// decides the sort order of the two Transforms.
    /// </summary>
    private static System.Comparison<UnityEngine.Transform> transformComparison;
    private static UIInput.OnValidate inputValidate;
    private static UIScrollView.OnDragNotification dragNotification;
    private static UIPopupList.LegacyEvent popupLegacyEvent;
    private static UIEventListener.VoidDelegate voidDelegate;
    private static UIEventListener.BoolDelegate boolDelegate;
    private static UIEventListener.FloatDelegate floatDelegate;
    private static UIEventListener.VectorDelegate vectorDelegate;
    private static UIEventListener.ObjectDelegate objectDelegate;
    private static UIEventListener.KeyCodeDelegate keyCodeDelegate;
    private static EventDelegate.Callback eventDelegateCallback;
    /// <summary>
    /// Predicate, Action and Comparison over EventDelegate match the shapes that
    /// List&lt;EventDelegate&gt; methods such as Find, ForEach and Sort take.
    /// </summary>
    private static System.Predicate<EventDelegate> eventDelegatePredicate;
    private static System.Action<EventDelegate> eventDelegateAction;
    private static System.Comparison<EventDelegate> eventDelegateComparison;
    private static SuperScrollListWrapper.OnItemRefresh itemRefresh;
    private static SuperScrollListWrapper.OnLastLine lastLine;
    private static SpringPanel.OnFinished springFinished;
    private static UICenterOnChild.OnCenterCallback centerCallback;
    private static UIWrapContent.OnInitializeItem initializeItem;
    private static UITable.OnReposition tableReposition;
    /// <summary>
    /// The two command-pack actions are distinct types. A handler written for NetCmdPack cannot sit
    /// in the LuaNetCmdPack slot, even if one type derives from the other, because the field types
    /// differ.
    /// </summary>
    private static System.Action<BraveRix.LuaNetCmdPack> luaNetCmdPackAction;
    private static System.Action<BraveRix.NetCmdPack> netCmdPackAction;
    private static System.Action<int> intAction;
    private static System.Action<string> stringAction;
    private static System.Action<UnityEngine.Texture2D> texture2DAction;
    private static Spine.AnimationState.TrackEntryDelegate trackEntryDelegate;
    private static Spine.AnimationState.TrackEntryEventDelegate trackEntryEventDelegate;
    private static Spine.Unity.UpdateBonesDelegate updateBonesDelegate;
    private static Spine.Unity.SkeletonRenderer.InstructionDelegate instructionDelegate;
    private static Spine.Unity.MeshGeneratorDelegate meshGeneratorDelegate;
    private static Spine.Unity.SkeletonRenderer.SkeletonRendererDelegate skeletonRendererDelegate;
    private static System.Func<string, bool> stringBoolFunc;
    private static System.Action<tk2dBaseSprite> baseSpriteAction;
    private static System.Action<tk2dSpriteAnimator, tk2dSpriteAnimationClip> animationClipAction;
    /// <summary>
    /// This differs from animationClipAction only by its trailing int argument. It is still a
    /// separate delegate type and needs its own slot.
    /// </summary>
    private static System.Action<tk2dSpriteAnimator, tk2dSpriteAnimationClip, int> animationFrameAction;
    private static System.Action<tk2dUIItem> uiItemAction;
    /// <summary>
    /// The EasyTouch handlers below are all nested delegate types of EasyTouch. They are not
    /// interchangeable with each other, even where their signatures match, so each touch, tap,
    /// drag, swipe, twist and pinch event has its own slot.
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
    private static HedgehogTeam.EasyTouch.EasyTouch.TouchStart2FingersHandler touchStart2FingersHandler;
    private static HedgehogTeam.EasyTouch.EasyTouch.TouchDown2FingersHandler touchDown2FingersHandler;
    private static HedgehogTeam.EasyTouch.EasyTouch.TouchUp2FingersHandler touchUp2FingersHandler;
    private static HedgehogTeam.EasyTouch.EasyTouch.SimpleTap2FingersHandler simpleTap2FingersHandler;
    private static HedgehogTeam.EasyTouch.EasyTouch.DoubleTap2FingersHandler doubleTap2FingersHandler;
    private static HedgehogTeam.EasyTouch.EasyTouch.LongTapStart2FingersHandler longTapStart2FingersHandler;
    private static HedgehogTeam.EasyTouch.EasyTouch.LongTap2FingersHandler longTap2FingersHandler;
    private static HedgehogTeam.EasyTouch.EasyTouch.LongTapEnd2FingersHandler longTapEnd2FingersHandler;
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
    private static HedgehogTeam.EasyTouch.EasyTouch.EasyTouchIsReadyHandler easyTouchIsReadyHandler;
    private static HedgehogTeam.EasyTouch.EasyTouch.OverUIElementHandler overUIElementHandler;
    private static HedgehogTeam.EasyTouch.EasyTouch.UIElementTouchUpHandler uiElementTouchUpHandler;
    /// <summary>
    /// Init does nothing but call Register, so all setup work happens there. Calling Init more than
    /// once runs Register again each time, since nothing here guards against repeats.
    /// </summary>
    public static void Init() {
        Register();
    }
}
