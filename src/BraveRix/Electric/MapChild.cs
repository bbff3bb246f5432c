/*
 * Builds and skins the tiles of a path map. A shared set of static sprites is loaded once per
 * style through the Lua resource manager, and each MapChild tile decides which of its child pieces
 * to show from its own type and the type of the tile before it. LoadSprites must finish, through
 * its callback, before any tile calls SetType, because SetType ends in SetSprite, which reads the
 * static sprites. SetScale, ShowText and GetRotateByType then depend on the child dictionary that
 * SetType builds. Tiles count themselves in a static counter so the shared sprites are released
 * when the last tile is destroyed, and MapCorner and MapJumpBorder restyle separate pieces with
 * the same static sprites.
 */
using LuaFramework;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
namespace BraveRix.Electric
{
    /// <summary>
    /// One path tile: allChildren are its alternative shapes, of which SetType activates at most
    /// one, alongside optional text boxes and attached corner, jump-end and trash objects.
    /// </summary>
    public class MapChild : MonoBehaviour
    {
        /// <summary>
        /// Static sprite slots filled by FillMapSprites from the loaded set and read by every tile,
        /// MapCorner and MapJumpBorder; a slot is null, or its array empty, when no loaded sprite
        /// name matches its pattern, and Unload resets all of them to null.
        /// </summary>
        public static Sprite starSprite;
        public static Sprite[] normalSprites;
        public static Sprite[] connerSprites;
        public static Sprite[] trashSprites;
        public static Sprite startSprites;
        public static Sprite jumpStartSprites;
        public static Sprite jumpEndSprites;
        public static Sprite actionSprites;
        public static Sprite smallSprites;
        public static Sprite smallStartSprites;
        public static Sprite smallEndSprites;

        /// <summary>
        /// Every Sprite from the last completed load; it is non-null only between a finished load
        /// and the next Unload, and Unload checks it before releasing assets.
        /// </summary>
        static Sprite[] allSprites;

        /// <summary>
        /// Style name of the loaded set. LoadSprites uses it as the cache key and FillMapSprites
        /// uses it, lowercased, as the name prefix; Unload sets it to null so any later LoadSprites
        /// call reloads.
        /// </summary>
        public static string currentSpriteName;

        /// <summary>
        /// Looks up the "Electric" resource manager again on every access; any exception from the
        /// lookup is swallowed with a warning and becomes null, which LoadSprites reports as an
        /// error.
        /// </summary>
        static ResourceManager resourceManager
        {
            get
            {
                try
                {
                    return LuaHelper.GetResourceManager("Electric");
                }
                catch
                {
                    Debug.LogWarning("ResourceManager is null!");
                    return null;
                }
            }
        }

        /// <summary>
        /// 加载地图精灵
        /// </summary>
        /// <param name="name"></param>
        /// <param name="onLoadDone"></param>
        public static void LoadSprites(string name, Action onLoadDone)
        {
            // When the requested style is already current, the callback runs at once and the
            // resource manager is not touched.
            if (currentSpriteName == name)
            {
                onLoadDone?.Invoke();
                return;
            }
            // Releases the previous style's sprites and clears every static slot before switching
            // styles.
            Unload();
            // Set before loading finishes, so a repeat call with the same name while an
            // asynchronous load is pending takes the early-return path above.
            currentSpriteName = name;
            if (resourceManager != null)
            {
                // An already-loaded group is handled synchronously. Only when the lookup returns
                // null does an asynchronous load of all Sprite assets under the name start, using
                // the same handler as its callback.
                var objs = resourceManager.GetAssetObjectGroup(name);
                Action<UnityEngine.Object[]> OnLoadAsset = (objs) =>
                {
                    // Keeps only objects whose runtime type is exactly Sprite, caches them, and
                    // fills the named slots before the caller's callback runs.
                    var sprites = objs.Where(x => x.GetType() == typeof(UnityEngine.Sprite)).Select(x => x as Sprite);
                    allSprites = sprites.ToArray();
                    FillMapSprites();
                    onLoadDone?.Invoke();
                };
                if (objs == null)
                    resourceManager.LoadAllAssets(name, true, typeof(Sprite), OnLoadAsset);
                else
                    OnLoadAsset?.Invoke(objs);
            }
            else
                Debug.LogError("ResourceManager is null !");
        }
        /// <summary>
        /// 填充地图风格精灵
        /// </summary>
        static void FillMapSprites()
        {
            // Style-specific slots match the lowercased style name plus a suffix; for example,
            // style "Forest" picks the first sprite whose name contains "forest_base_star".
            // Contains is case-sensitive, so sprite names need the lowercase prefix, while the
            // unprefixed patterns match any loaded sprite.
            starSprite = allSprites.FirstOrDefault(x => x.name.Contains(currentSpriteName.ToLower() + "_base_star"));
            normalSprites = allSprites.Where(x => x.name.Contains(currentSpriteName.ToLower() + "_normal")).ToArray();
            // Array slots keep every match in load order; SetSprite indexes connerSprites by
            // position, so this order decides which image each corner type gets.
            connerSprites = allSprites.Where(x => x.name.Contains("conner")).ToArray();
            trashSprites = allSprites.Where(x => x.name.Contains("trash")).ToArray();
            startSprites = allSprites.FirstOrDefault(x => x.name.Contains(currentSpriteName.ToLower() + "_start"));
            actionSprites = allSprites.FirstOrDefault(x => x.name.Contains("action"));
            jumpStartSprites = allSprites.FirstOrDefault(x => x.name.Contains("jump_start"));
            jumpEndSprites = allSprites.FirstOrDefault(x => x.name.Contains("jump_end"));
            smallSprites = allSprites.FirstOrDefault(x => x.name.Contains("small_center"));
            smallEndSprites = allSprites.FirstOrDefault(x => x.name.Contains("small_end"));
            smallStartSprites = allSprites.FirstOrDefault(x => x.name.Contains("small_start"));
        }

        /// <summary>
        /// Clears every static slot and unloads each cached sprite with Resources.UnloadAsset, but
        /// only when a set is loaded. The cache and the style name are reset in every case, so a
        /// second call does nothing further.
        /// </summary>
        static void Unload()
        {
            if (allSprites != null)
            {
                starSprite = null;
                normalSprites = null;
                connerSprites = null;
                trashSprites = null;
                startSprites = null;
                actionSprites = null;
                jumpStartSprites = null;
                jumpEndSprites = null;
                smallSprites = null;
                smallEndSprites = null;
                smallStartSprites = null;
                foreach (var item in allSprites)
                    Resources.UnloadAsset(item);
            }
            allSprites = null;
            currentSpriteName = null;
        }
        #region Base

        /// <summary>
        /// 真实类型
        /// </summary>
        MapType actualType;

        /// <summary>
        /// 玩家状态
        /// </summary>
        public PlayerState playerState = new PlayerState();

        /// <summary>
        /// 看图片地图
        /// </summary>
        public GameObject action;

        /// <summary>
        /// 星星
        /// </summary>
        public GameObject star;

        /// <summary>
        /// 上右文本框
        /// </summary>
        public GameObject uprightTap;

        /// <summary>
        /// 上左文本框
        /// </summary>
        public GameObject upleftTap;

        /// <summary>
        /// 右上文本框
        /// </summary>
        public GameObject rightupTap;

        /// <summary>
        /// 左上文本框
        /// </summary>
        public GameObject leftupTap;

        /// <summary>
        /// jump文本框
        /// </summary>
        public GameObject jumpTap;

        /// <summary>
        /// 所有子对象
        /// </summary>
        public GameObject[] allChildren;

        /// <summary>
        /// 拐角
        /// </summary>
        [HideInInspector]
        public GameObject corner;

        /// <summary>
        /// 跳河终点
        /// </summary>
        [HideInInspector]
        public GameObject jumpEnd;

        /// <summary>
        /// 垃圾
        /// </summary>
        [HideInInspector]
        public TrashChild trash;

        /// <summary>
        /// 所有子对象字典
        /// </summary>
        Dictionary<string, GameObject> childrenDic;

        /// <summary>
        /// 正常路计数
        /// </summary>
        public static int normalRoadCount = 0;

        /// <summary>
        /// Blanks the tile before SetType chooses pieces: it hides the action object, the star and
        /// every child, and calls SetRotation2D(0) and SetScale(1). The trash, corner and jump-end
        /// references are only dropped here; those objects are neither hidden nor destroyed.
        /// </summary>
        void Reset()
        {
            action.SetActive(false);
            star.SetActive(false);
            foreach (var item in allChildren)
                item.SetActive(false);
            transform.SetRotation2D(0);
            transform.SetScale(1);
            // Unity's object truth check is false for unassigned or destroyed objects, so missing
            // text boxes are skipped.
            if (upleftTap) upleftTap.SetActive(false);
            if (uprightTap) uprightTap.SetActive(false);
            if (leftupTap) leftupTap.SetActive(false);
            if (rightupTap) rightupTap.SetActive(false);
            if (jumpTap) jumpTap.SetActive(false);

            trash = null;
            corner = null;
            jumpEnd = null;
        }

        /// <summary>
        /// Number of MapChild instances that have run Awake but not yet OnDestroy; it is shared
        /// across styles and decides when OnDestroy releases the static sprites.
        /// </summary>
        static int liveTileCount = 0;

        void Awake()
        {
            liveTileCount++;
        }

        void OnDestroy()
        {
            // The sprite fields are static, so they are cleared only when the last live tile is
            // destroyed. The next LoadSprites call reloads them, even for the same name.
            if (--liveTileCount <= 0)
                Unload();
        }

        /// <summary>
        /// 运作
        /// </summary>
        /// <param name="active"></param>
        /// <param name="animate"></param>
        public void Run(bool active, bool animate)
        {
            // Shows or hides the tile together with its attached corner, jump-end and trash
            // objects so they stay in step; each attachment is optional and skipped when null.
            gameObject.SetActive(active);
            if (corner != null)
                corner.SetActive(active);
            if (jumpEnd != null)
                jumpEnd.SetActive(active);
            if (trash != null)
                trash.SetActive(active);

        }

        /// <summary>
        /// 设置类型
        /// </summary>
        /// <param name="code"></param>
        /// <param name="preType"></param>
        public void SetType(PlayerState code, MapType preType)
        {
            //重置前一次路
            childrenDic = new Dictionary<string, GameObject>();
            // The lookup is rebuilt from allChildren on every call. Dictionary.Add throws if two
            // children share a name, and each later lookup of a fixed name such as "normal" or
            // "upleft" throws when reached if no child has that name.
            foreach (var item in allChildren)
            {
                childrenDic.Add(item.name, item);
            }
            // Reset runs after the lookup is built and before any piece is turned on, so among the
            // children only the pieces activated below end up visible.
            Reset();

            //设置状态
            this.playerState.mapType = code.mapType;
            // Fields are copied one by one into the tile's own PlayerState instead of keeping the
            // caller's object, and isStar is always cleared for a fresh tile.
            this.playerState.isJump = code.isJump;
            this.playerState.atTime = code.atTime;
            this.playerState.isSmall = code.isSmall;
            this.playerState.isCamera = code.isCamera;

            this.playerState.isStar = false;
            // The action object is shown for any map type whose underlying enum value is 2 or
            // more; SetSprite fills its sprite only while it is active.
            action.SetActive((int)playerState.mapType >= 2);
            // START and END show their own pieces. A straight piece (jump when isJump, else
            // normal) appears for NORMAL, for UP after NORMAL or UP, and for a repeated LEFTUP or
            // RIGHTUP. UP after LEFTUP or RIGHTUP shows that corner. LEFTUP or RIGHTUP after
            // NORMAL or UP shows the upleft or upright corner. Any other pairing activates nothing
            // and leaves actualType as the previous SetType call set it.
            if (playerState.mapType == MapType.START)
            {
                childrenDic["start"].SetActive(true);
                actualType = MapType.START;
            }
            else if (playerState.mapType == MapType.END)
            {
                childrenDic["end"].SetActive(true);
                actualType = MapType.END;
            }
            else if (playerState.mapType == MapType.NORMAL)
            {
                //判断正常路还是跳河路
                if (playerState.isJump && isNewVersion())
                {
                    childrenDic["jump"].SetActive(true);
                    actualType = MapType.JUMP;
                }
                else
                {
                    childrenDic["normal"].SetActive(true);
                    actualType = MapType.NORMAL;
                }
                //根据前一个状态，是否需要旋转正常路
                switch (preType)
                {
                    case MapType.NORMAL:
                    case MapType.UP:
                        {
                            transform.SetRotation2D(0);
                        }
                        break;
                    case MapType.LEFTUP:
                        {
                            transform.SetRotation2D(45);
                        }
                        break;
                    case MapType.RIGHTUP:
                        {
                            transform.SetRotation2D(-45);
                        }
                        break;
                }

            }
            else if (playerState.mapType == MapType.UP)
            {
                //根据前一个阶段，选择上左，上右，正常路
                switch (preType)
                {
                    case MapType.NORMAL:
                    case MapType.UP:
                        {
                            if (playerState.isJump && isNewVersion())
                            {
                                childrenDic["jump"].SetActive(true);
                                actualType = MapType.JUMP;
                            }
                            else
                            {
                                childrenDic["normal"].SetActive(true);
                                actualType = MapType.NORMAL;
                            }
                            transform.SetRotation2D(0);
                        }
                        break;
                    case MapType.LEFTUP:
                        {
                            childrenDic["leftup"].SetActive(true);
                            actualType = MapType.LEFTUP;
                        }
                        break;
                    case MapType.RIGHTUP:
                        {
                            childrenDic["rightup"].SetActive(true);
                            actualType = MapType.RIGHTUP;
                        }
                        break;
                }
            }
            else if (playerState.mapType == MapType.RIGHTUP)
            {
                switch (preType)
                {
                    case MapType.RIGHTUP:
                        {
                            if (playerState.isJump && isNewVersion())
                            {
                                childrenDic["jump"].SetActive(true);
                                actualType = MapType.JUMP;
                            }
                            else
                            {
                                childrenDic["normal"].SetActive(true);
                                actualType = MapType.NORMAL;
                            }
                            transform.SetRotation2D(-45);
                        }
                        break;
                    case MapType.NORMAL:
                    case MapType.UP:
                        {
                            childrenDic["upright"].SetActive(true);
                            // Recorded as RIGHT rather than RIGHTUP, so SetSprite gives this
                            // corner connerSprites index 2 and GetRotateByType returns -22.5 for
                            // it.
                            actualType = MapType.RIGHT;
                        }
                        break;
                }
            }
            else if (playerState.mapType == MapType.LEFTUP)
            {
                switch (preType)
                {
                    case MapType.LEFTUP:
                        {
                            if (playerState.isJump && isNewVersion())
                            {
                                childrenDic["jump"].SetActive(true);
                                actualType = MapType.JUMP;
                            }
                            else
                            {
                                childrenDic["normal"].SetActive(true);
                                actualType = MapType.NORMAL;
                            }

                            transform.SetRotation2D(45);
                        }
                        break;
                    case MapType.NORMAL:
                    case MapType.UP:
                        {
                            childrenDic["upleft"].SetActive(true);
                            // Recorded as LEFT, so SetSprite uses connerSprites index 0 and
                            // GetRotateByType returns 22.5.
                            actualType = MapType.LEFT;
                        }
                        break;
                }
            }

            //设置对应精灵
            SetSprite();

            //移除不需要的子对象
            if (actualType == MapType.NORMAL)
                return;
            // For every type except NORMAL, all inactive children are destroyed; for example, UP
            // after LEFTUP keeps only "leftup". NORMAL tiles keep "normal" and "small" because
            // SetScale still chooses between them and does this cleanup itself. Unity defers
            // Destroy to the end of the frame, and childrenDic keeps the destroyed entries.
            var tempList = new List<GameObject>();
            foreach (var item in allChildren)
            {
                if (!item.activeSelf)
                    tempList.Add(item);
            }
            foreach (var item in tempList)
                Destroy(item);
        }
        #endregion


        #region Text

        /// <summary>
        /// 显示文本
        /// </summary>
        /// <param name="text"></param>
        public void ShowText(string text)
        {
            // Only the first assigned text box, in the order upleft, upright, leftup, rightup,
            // jump, receives the text. It is shown only while its matching piece is active.
            // SetType must have run first, because childrenDic is built there.
            if (upleftTap)
            {
                upleftTap.SetActive(childrenDic["upleft"].activeSelf);
                upleftTap.GetComponent<TextMesh>().text = text;
            }
            else if (uprightTap)
            {
                uprightTap.SetActive(childrenDic["upright"].activeSelf);
                uprightTap.GetComponent<TextMesh>().text = text;
            }
            else if (leftupTap)
            {
                leftupTap.SetActive(childrenDic["leftup"].activeSelf);
                leftupTap.GetComponent<TextMesh>().text = text;
            }
            else if (rightupTap)
            {
                rightupTap.SetActive(childrenDic["rightup"].activeSelf);
                rightupTap.GetComponent<TextMesh>().text = text;
            }
            else if (jumpTap)
            {
                jumpTap.SetActive(childrenDic["jump"].activeSelf);
                jumpTap.GetComponent<TextMesh>().text = text;
            }
            //回收
            if (trash != null)
            {
                // Showing text also recycles this tile's trash and drops the reference, so a
                // second call finds nothing to recycle.
                trash.Recycle();
                trash = null;
            }
        }

        /// <summary>
        /// 获取旋转度
        /// </summary>
        /// <returns></returns>
        public float GetRotateByType()
        {
            // Straight tiles report their real 2D rotation (0, 45 or -45 from SetType). A
            // left-leaning corner reports half a diagonal, 22.5, and every other case falls
            // through to -22.5.
            if (childrenDic["normal"].activeSelf)
                return transform.GetRotation2D();
            else if (childrenDic["leftup"].activeSelf || childrenDic["upleft"].activeSelf)
                return 22.5f;
            else return -22.5f;
        }

        #endregion

        /// <summary>
        /// The constant result makes every isNewVersion check in SetType pass.
        /// </summary>
        public bool isNewVersion()
        {
            return true;
        }

        #region Set



        /// <summary>
        /// 设置缩放
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        public void SetScale(float x, float y)
        {
            // An x below 1 selects the "small" piece and hides "normal", and an x of 1 or more
            // does the reverse; x serves only this choice.
            childrenDic["small"].SetActive(x < 1);
            childrenDic["normal"].SetActive(x >= 1);
            if (x < 1)
            {
                // Small path: child 0's renderer takes height y while keeping its width, and child
                // 1 keeps its x scale and takes y as its y scale. The tile is then recorded as
                // SMALL.
                var sprite = childrenDic["small"].transform.GetChild(0).GetComponent<SpriteRenderer>();
                var jumpEnd=childrenDic["small"].transform.GetChild(1);
                var spriteSize = sprite.size;
                spriteSize.y = y;
                float tempX = jumpEnd.GetScaleX();
                sprite.sprite =smallSprites;
                sprite.size = spriteSize;
                jumpEnd.SetScale(tempX, y);
                actualType = MapType.SMALL;
            }
            else
            {
                // Normal path: child 0 takes y as its y scale. With exactly two children the road
                // renderer, child 1, is y tall. With more, the road is split; for example, y = 4
                // gives children 1 and 2 a height of 2 each, moves child 2 to local y 4, and
                // mirrors both on x by the same random sign of 1 or -1.
                var firstTrans = childrenDic["normal"].transform.GetChild(0);
                float tempX = firstTrans.GetScaleX();
                firstTrans.SetScale(tempX, y);
                var spriteRenderer = childrenDic["normal"].transform.GetChild(1).GetComponent<SpriteRenderer>();
                if (childrenDic["normal"].transform.childCount == 2)
                {
                    spriteRenderer.SetSizeY(y);
                }
                else
                {
                    spriteRenderer.SetSizeY(y * 0.5f);
                    var spriteRenderer1 = childrenDic["normal"].transform.GetChild(2).GetComponent<SpriteRenderer>();
                    spriteRenderer1.SetSizeY(y * 0.5f);
                    spriteRenderer1.transform.SetLocalY(y);
                    int temp = UnityEngine.Random.Range(0, 2) == 0 ? 1 : -1;
                    spriteRenderer.transform.SetScaleX(temp);
                    spriteRenderer1.transform.SetScaleX(temp);
                }
            }
            // This cleanup runs only for tiles still recorded as NORMAL, which SetType left
            // untouched, and it happens after the small or normal piece is chosen; a small tile is
            // SMALL by now and keeps its inactive children.
            if (actualType != MapType.NORMAL)
                return;
            var tempList = new List<GameObject>();
            foreach (var item in allChildren)
            {
                if (!item.activeSelf)
                    tempList.Add(item);
            }
            foreach (var item in tempList)
                Destroy(item);
        }

        /// <summary>
        /// 设置精灵
        /// </summary>
        public void SetSprite()
        {
            //不同路精灵
            if (star) star.GetComponent<SpriteRenderer>().sprite = starSprite;
            // The star renderer, when present, always gets starSprite, which is null if nothing
            // matched; the action sprite is set only while SetType leaves the action object shown.
            if(action.activeSelf)action.GetComponent<SpriteRenderer>().sprite=actionSprites;
            // Each case writes to a fixed child index under the piece SetType activated, so every
            // piece's child order in the prefab must match these indices.
            switch (actualType)
            {
                // UP and DOWN keep whatever sprites the prefab already has.
                case MapType.UP:
                case MapType.DOWN:
                    {

                    }
                    break;
                case MapType.NORMAL:
                    {
                        // A static counter shared by all tiles cycles the normal sprites; with 3
                        // sprites, successive straight tiles get indices 0, 1, 2, 0 and so on.
                        // Both halves of a split road get the same sprite, and the counter
                        // advances once per tile, so at least one normal sprite must be loaded.
                        int i = normalRoadCount % normalSprites.Length;
                        childrenDic["normal"].transform.GetChild(1).GetComponent<SpriteRenderer>().sprite = normalSprites[i];
                        if (childrenDic["normal"].transform.childCount >= 3)
                            childrenDic["normal"].transform.GetChild(2).GetComponent<SpriteRenderer>().sprite = normalSprites[i];
                        normalRoadCount++;
                    }
                    break;
                case MapType.START:
                    {
                        childrenDic["start"].transform.GetChild(1).GetComponent<SpriteRenderer>().sprite = startSprites;
                    }
                    break;
                case MapType.END:
                    {
                        childrenDic["end"].transform.GetChild(1).GetComponent<SpriteRenderer>().sprite =startSprites;
                    }
                    break;
                case MapType.SMALL:
                    {
                        childrenDic["small"].transform.GetChild(0).GetComponent<SpriteRenderer>().sprite =smallSprites;
                    }
                    break;
                case MapType.JUMP:
                    {
                        // A jump tile gets jumpStartSprites on child 0; the landing sprite is
                        // applied separately by MapJumpBorder.SetSize.
                        childrenDic["jump"].transform.GetChild(0).GetComponent<SpriteRenderer>().sprite =jumpStartSprites;
                    }
                    break;
                case MapType.LEFT:
                    {
                        // Corner sprites are picked by position (LEFT 0, LEFTUP 1, RIGHT 2,
                        // RIGHTUP 3), each capped at the last index; with two corner sprites,
                        // RIGHT and RIGHTUP both use index 1.
                        childrenDic["upleft"].transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = connerSprites[Mathf.Min(0, connerSprites.Length - 1)];
                    }
                    break;
                case MapType.LEFTUP:
                    {
                        childrenDic["leftup"].transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = connerSprites[Mathf.Min(1, connerSprites.Length - 1)];
                    }
                    break;
                case MapType.RIGHT:
                    {
                        childrenDic["upright"].transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = connerSprites[Mathf.Min(2, connerSprites.Length - 1)];
                    }
                    break;
                case MapType.RIGHTUP:
                    {
                        childrenDic["rightup"].transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = connerSprites[Mathf.Min(3, connerSprites.Length - 1)];
                    }
                    break;
            }
        }
        #endregion





    }
    /// <summary>
    /// 地图拐角
    /// </summary>
    public class MapCorner : MonoBehaviour
    {
        /// <summary>
        /// Lower end of the corner; SetSize restyles the renderer on its first child and places it
        /// at local y 0.
        /// </summary>
        public Transform bottom;
        /// <summary>
        /// Upper end, placed by SetSize at a local y equal to the given size.
        /// </summary>
        public Transform top;
        /// <summary>
        /// 设置大小
        /// </summary>
        /// <param name="size"></param>
        public void SetSize(float size)
        {
            // Renderer sizes are read before the sprites are swapped and written back afterwards,
            // so the small start and end sprites draw at the sizes the prefab had; the style must
            // be loaded or the renderers receive null sprites.
            var bottomSr = bottom.transform.GetChild(0).GetComponent<SpriteRenderer>();
            var topSr = top.transform.GetChild(0).GetComponent<SpriteRenderer>();
            var bottomSize = bottomSr.size;
            var topSize = topSr.size;
            //设置精灵
            bottomSr.sprite = MapChild.smallStartSprites;
            bottomSr.size = bottomSize;
            topSr.sprite = MapChild.smallEndSprites;
            topSr.size = topSize;
            //设置位置
            bottom.SetLocalY(0);
            top.SetLocalY(size);
        }

    }
    /// <summary>
    /// 地图跳河
    /// </summary>
    public class MapJumpBorder : MonoBehaviour
    {
        /// <summary>
        /// Landing marker; SetSize gives it the shared jump-end sprite and moves it to a local y
        /// equal to the size.
        /// </summary>
        public Transform child;
        /// <summary>
        /// 设置大小
        /// </summary>
        /// <param name="size"></param>
        public void SetSize(float size)
        {
            // Reads MapChild.jumpEndSprites at call time, so the style must be loaded first; a
            // null slot clears the renderer's sprite.
            child.GetComponent<SpriteRenderer>().sprite = MapChild.jumpEndSprites;
            child.SetLocalY(size);
        }
    }
    /// <summary>
    /// 地图预制
    /// </summary>
    [System.Serializable]
    public class MapPrefab
    {
        /// <summary>
        /// 风格名称
        /// </summary>
        public string name;
        /// <summary>
        /// 普通地图预制
        /// </summary>
        public MapChild childPrefab;
        /// <summary>
        /// 拐角地图
        /// </summary>
        public MapCorner cornerPrefab;
        /// <summary>
        /// 跳河地图
        /// </summary>
        public MapJumpBorder jumpPrefab;
        /// <summary>
        /// 垃圾预制
        /// </summary>
        public TrashChild[] trashObjPrefabs;
        /// <summary>
        /// 风格背景色
        /// </summary>
        public Color[] bgColors;
        /// <summary>
        /// 圆圈填充色
        /// </summary>
        public Color[] lightColors;
    }
}
