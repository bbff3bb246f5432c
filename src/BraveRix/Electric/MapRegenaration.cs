/*
 * Turns a list of note timings into a walkable path of pooled tiles and keeps the tiles near the
 * player running. Loading converts the notes into PlayerState codes on a worker thread and polls
 * each frame until the thread reports back. It then builds the path a few codes per frame. Action
 * tiles are queued in playerActionQueue for the player to consume through GetNextAction. After the
 * build, either the DoUpdateRoad coroutine or LateUpdate (when onCoroutine is false) calls Run on
 * tiles around player.mapCount. Init must run first so the pools exist, and Reborn rebuilds
 * labels, star checkpoints and the queue for a retry.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Threading;
using System;
using System.Linq;
    
namespace BraveRix.Electric
{
    public class MapRegenaration : MonoBehaviour
    {
        public float midiDuration;
        public MapPrefab mapPrefab;
        public Color defaultCheckpointColor;
        public Color doneCheckpointColor;
        
        /// <summary>
        /// Checkpoint positions as percentages of midiDuration, filled by Reborn; GetStarByProcess
        /// compares against them.
        /// </summary>
        public List<float> realCheckpointProcess;
        public PlayerController player;
        public List<PlayerState> mapCode;
        public Queue<PlayerState> playerActionQueue;
        /// <summary>
        /// Path length, in units, that the tile after a checkpoint must be away from it;
        /// GetMapAtProcess turns it into seconds.
        /// </summary>
        public int scaleCanBeReborn = 3;
        List<MapChild> allMaps;
        List<TrashChild> allTrashes;
      
        Thread genThread;
        [SerializeField]
        string tapString = "踢踏";
        /// <summary>
        /// Running position of the last action tile, advanced by each one GenarateMapAtIndex
        /// places.
        /// </summary>
        Vector3 currPosGen;
        public bool isLoading;
        [SerializeField]
        bool onTrash = true;
        bool onCoroutine = true;
        [SerializeField]
        PlayerState lastCode;

        int totalActions;
        int trashCount;

        int mapChildIndex;
        /// <summary>
        /// player.mapCount at the last update of nearby tiles; reset to 0 by Reborn so the next
        /// update always runs.
        /// </summary>
        int preCount;

        public PlayerState GetNextAction()
        {
            // An empty queue gives null rather than throwing, so callers must check for null.
            if (playerActionQueue.Any())
            {
                var action = playerActionQueue.Dequeue();
                return action;
            }

            return null;
        }

        void DelayedCall(float delay, Action action)
        {
            // Unity runs a coroutine up to its first yield inside StartCoroutine, so with a delay
            // of zero or less the action runs before this call returns.
            StartCoroutine(DoActionAfterDelay(delay, () => { action(); }));
        }

        IEnumerator DoActionAfterDelay(float delay, Action action)
        {
            if (delay > 0)
            {
                yield return new WaitForSeconds(delay);
            }

            action();
        }

        private void Awake()
        {
            // The collections are created here because Init, Loading and Reborn use them without
            // null checks.
            playerActionQueue = new Queue<PlayerState>();
            allMaps = new List<MapChild>();
            allTrashes = new List<TrashChild>();
        }
    
        public void ResetMap(bool resetPlayer)
        {}

        public void Init(Action onInitDone = null)
        {
            ResetMap(false);
            MapChild.LoadSprites(mapPrefab.name, () => { onInitDone?.Invoke(); });

            // Pool sizes are fixed here: 100 tiles, 30 corners, 30 jump borders and 50 of each
            // trash prefab.
            mapPrefab.childPrefab.CreatePool(100);
            mapPrefab.cornerPrefab.CreatePool(30);
            mapPrefab.jumpPrefab.CreatePool(30);

            for (int i = 0; i < mapPrefab.trashObjPrefabs.Length; i++)
            {
                mapPrefab.trashObjPrefabs[i].CreatePool(50);
            }
        }

        void OnDisable()
        {
            // Stopping by name only works because DoUpdateRoad is started by name in
            // DoRegenateMapAtLevel.
            StopCoroutine("DoUpdateRoad");
        }

        void OnEnable()
        {
        }


        private void LateUpdate()
        {
            // While the coroutine mode is on, or a build is running, this method does nothing and
            // DoUpdateRoad does the work.
            if (onCoroutine || genThread != null || isLoading)
                return;

            int offset = GetMapOffsetAppear();

            if (preCount == player.mapCount)
            {
                return;
            }

            preCount = player.mapCount;
            mapChildIndex = player.mapCount + 1;
            // Example: offset 5 and mapCount 20 give index 21, so tiles 1 to 32 are run, and only
            // those above 11 get a true first argument.
            for (int i = mapChildIndex - offset - 15; i < mapChildIndex + offset + 7; i++)
            {
                if (i >= 0 && i < allMaps.Count)
                {
                    allMaps[i].Run(i > mapChildIndex - offset - 5, true);
                }
            }
        }

        public static int GetMapOffsetAppear()
        {
            return Config.gameConfig.mapOffsetAppear;
        }

        public IEnumerator Loading(List<NoteData> notes, Action<bool> actionOnDone)
        {
            // isLoading makes both tile updaters stand idle until the build is done.
            isLoading = true;
            bool onLoadDone = false;
            bool genFinished = false;
            if (notes == null || notes.Count <= 0)
            {
                actionOnDone(false);
                yield break;
            }
            
            // The last note's time is taken as the song length, so the notes are expected in time
            // order; Reborn and GetMapAtProcess scale percentages by it.
            midiDuration = notes.LastOrDefault().atTime;
            // The callback runs on the worker thread, so it only sets the two flags and this
            // coroutine acts on them back on the main thread.
            Regenarate(notes, (onDone) =>
            {
                onLoadDone = (onDone) ? true : false;
                genFinished = true;
            });

            // If generation fails, onLoadDone stays false and the else branch below reports it.
            while (!genFinished)
                yield return null;
            
            if (onLoadDone)
            {
                // Clearing the thread reference lets the tile updaters resume once isLoading is
                // also cleared.
                genThread = null;
                yield return DoRegenarate(actionOnDone);
            }
            else
            {
                actionOnDone(false);
            }

            isLoading = false;
        }

        void Regenarate(List<NoteData> notes, Action<bool> actionOnDone)
        {
            float minPlayerSpeed = Config.gameConfig.minPlayerSpeed;
            // A non-positive minimum speed is replaced by 0.1 before it reaches the converter.
            if (minPlayerSpeed <= 0)
                minPlayerSpeed = 0.1f;
            // Read here on the calling thread and captured by the thread's closure.
            int trackIndex = Config.curTrack.index;
            genThread = null;
            genThread = new Thread(() =>
            {
                try
                {
                    if (notes != null && notes.Count > 0)
                    {
                        // An A/B value of "B" selects the second converter, which also takes the
                        // track index; any other value uses the first.
                        mapCode = (Config.abTesting != "B") ? MidiToGame.MidiToStepsCode(notes, Config.curTrack.speed, minPlayerSpeed) : MidiToGame.MidiToStepsCodev2(notes, trackIndex, Config.curTrack.speed, minPlayerSpeed);
                        actionOnDone(true);
                    }
                    else
                    {
                        actionOnDone(false);
                    }
                }
                catch (Exception e)
                {
                    // Any exception in conversion is logged and reported as a failure, so
                    // Loading's poll loop still ends.
                    UnityEngine.Debug.LogError(e.ToString());
                    actionOnDone(false);
                }
            });
            genThread.Start();
        }

        public IEnumerator DoRegenarate(Action<bool> actionOnDone)
        {
            yield return DoRegenarate(Config.curTrack.speed, (onDone) =>
            {
                if (onDone)
                {}
                actionOnDone(onDone);
            });
        }

        IEnumerator DoRegenarate(float speed, Action<bool> actionOnDone)
        {
            // Clearing first keeps states from an earlier build out of the new queue.
            playerActionQueue.Clear();

            // The first code is measured from time 0 and moves in the UP direction from the
            // origin.
            lastCode = new PlayerState()
            {
                atTime = 0,
                mapType = MapType.UP
            };

            yield return DoRegenateMapAtLevel(0, Vector3.zero, speed, actionOnDone);
        }

        IEnumerator DoRegenateMapAtLevel(int level, Vector3 pos, float speed, Action<bool> actionOnDone)
        {
            // Restarts the side alternation so each build places its first trash on the same side.
            trashCount = 0;
            for (int i = 0; i < mapCode.Count; i++)
            {
                // Yields after every 20th code (indexes 19, 39, ...) to spread the build over
                // frames.
                if (i % 20 == 19)
                    yield return null;
                try
                {
                    GenarateMapAtIndex(i, speed);
                }
                catch (Exception e)
                {
                    UnityEngine.Debug.LogError(e.Message + " at " + e.StackTrace);
                    // A failing code is logged and reported, and no later codes are built.
                    actionOnDone(false);
                    break;
                }
            }

            // Taken after the build, so it counts exactly the action tiles that were queued.
            totalActions = playerActionQueue.Count;
            if (onCoroutine)
                StartCoroutine("DoUpdateRoad");

            actionOnDone(true);
        }

        public void ClearAll()
        {
            // Everything spawned from the pools is recycled, then the tile, trash and code lists
            // are emptied.
            if (mapPrefab != null)
            {
                mapPrefab.childPrefab.RecycleAll();
                mapPrefab.cornerPrefab.RecycleAll();
                mapPrefab.jumpPrefab.RecycleAll();
                for (int i = 0; i < mapPrefab.trashObjPrefabs.Length; i++)
                {
                    mapPrefab.trashObjPrefabs[i].RecycleAll();
                }

                allMaps.Clear();
                allTrashes.Clear();
                mapCode.Clear();
            }
        }

        public void Reborn(int fromIndex = 0)
        {
            int i = 0;
            int startStepTapCount = 0;
            // Next progress label in tens of percent; labels start at 20% and stop after 90%.
            int per10Per = 2;
            playerActionQueue.Clear();
            foreach (var map in allMaps)
            {
                // Only the first ten tiles start visible.
                map.gameObject.SetActive(i < 10);
                map.star.SetActive(false);
                map.playerState.isStar = false;
                // Labels are only placed on action tiles, and only when rebuilding from the start.
                if (map.playerState.mapType >= MapType.HALF && i >= fromIndex && fromIndex <= 0)
                {
                    if (i < 10)
                    {
                        // Every action tile among the first ten gets the tap text, and jumps there
                        // count toward a limit of three.
                        map.ShowText(tapString);
                        if (map.playerState.isJump)
                        {
                            startStepTapCount++;
                        }
                    }
                    else if (startStepTapCount < 3 && map.playerState.isJump)
                    {
                        startStepTapCount++;
                        map.ShowText(tapString);
                    }
                    else if (map.playerState.atTime >= per10Per * 0.1f * midiDuration && per10Per < 10)
                    {
                        map.ShowText((per10Per * 10).ToString() + "%");
                        per10Per++;
                    }
                }

                i++;
            }

            preCount = 0;

            if (realCheckpointProcess == null)
            {
                realCheckpointProcess = new List<float>();
            }
            else realCheckpointProcess.Clear();
            if (Config.gameConfig != null && Config.gameConfig.pointStar != null)
            {
                for (int n = 0; n < Config.gameConfig.pointStar.Length; n++)
                {
                    int index = 0;
                    int process = Config.gameConfig.pointStar[n];
                    // Each configured star percent is mapped to a tile; index 0 is the fallback
                    // answer and is treated as no match.
                    GetMapAtProcess(process * 0.01f, out index);
                    if (index == 0)
                    {
                        continue;
                    }
                    var map = allMaps.ElementAtOrDefault(index);
                    if(map != null)
                    {
                        map.action.SetActive(false);
                        map.star.SetActive(true);
                        map.playerState.isStar = true;
                        // Stores where the star tile really is, which can differ from the
                        // configured percent.
                        float calcProcess = map.playerState.atTime / midiDuration;
                        realCheckpointProcess.Add(calcProcess * 100);
                    }
                }
                
                // Exactly two found stars get 100 added as the final checkpoint; any other count
                // is replaced by the defaults 30, 60 and 100.
                if (realCheckpointProcess.Count != 2)
                {
                    realCheckpointProcess.Clear();
                    realCheckpointProcess.Add(30);
                    realCheckpointProcess.Add(60);
                    realCheckpointProcess.Add(100);
                }
                else
                {
                    realCheckpointProcess.Add(100);
                }
            }
            // The last tile, the END tile after a full build, always shows a star.
            allMaps.Last().star.SetActive(true);
            

            i = 0;
            for (; i < allMaps.Count; i++)
            {
                var map = allMaps[i];
                // Tiles before fromIndex are left out of the queue, so a rebuild from a checkpoint
                // starts the player there.
                if (map.playerState.mapType >= MapType.HALF && i >= fromIndex)
                {
                    playerActionQueue.Enqueue(map.playerState);
                }
            }

            // Only a rebuild from the start resets the total and the three checkpoint colours.
            if (fromIndex == 0)
            {
                totalActions = playerActionQueue.Count;
                ChangeColorCheckpoint(0, true);
                ChangeColorCheckpoint(1, true);
                ChangeColorCheckpoint(2, true);
            }
        }

        IEnumerator DoUpdateRoad()
        {
            mapChildIndex = 0;
            // Read once, so a config change takes effect only when the coroutine is started again.
            int offset = GetMapOffsetAppear();

            // The waits are created once and reused on every pass.
            var delay = new WaitForSeconds(0.7f);
            var delay45 = new WaitForSeconds(0.2f);
            var delay1 = new WaitForSeconds(1f);

            while (true)
            {
                // While a build runs, it checks once a second; otherwise it checks every 0.2 s and
                // waits 0.7 s after each update.
                if (genThread == null && !isLoading)
                {
                    if (preCount != player.mapCount)
                    {
                        preCount = player.mapCount;

                        mapChildIndex = player.mapCount + 1;

                        // The cast truncates: with offset 4 and mapCount 20, index 21 runs tiles
                        // 11 to 31, and tiles above 15 get a true first argument.
                        var start = mapChildIndex - (int) (offset * 2.5f);
                        var end = mapChildIndex + offset + 7;
                        for (int i = start; i < end; i++)
                        {
                            if (i >= 0 && i < allMaps.Count)
                            {
                            allMaps[i].Run(i > mapChildIndex - offset * 1.5f, true);
                            }
                        }
                        yield return delay;
                    }
                    else
                        yield return delay45; // frequency
                }
                else
                    yield return delay1;
            }
        }

        private void GenarateMapAtIndex(int i, float speed)
        {
            // Index 0 also places the START tile at the origin and resets the running position, so
            // a new build always starts at zero.
            if (i == 0)
            {
                MapChild firstMap = mapPrefab.childPrefab.Spawn();

                firstMap.SetType(new PlayerState() { mapType = MapType.START }, MapType.NORMAL);
                firstMap.transform.SetParent(transform, false);
                firstMap.transform.position = Vector3.zero;
                firstMap.Run(false, false);
                allMaps.Insert(0, firstMap);
                currPosGen = Vector3.zero;
            }

            var total = mapCode.Count;

            float prevAtTime = lastCode.atTime;

            MapType prevType = lastCode.mapType;

            // calc playstate
            PlayerState code = mapCode[i];
            // The code after the last one is an empty state, so the checks on next are false
            // there.
            PlayerState next = (i >= total - 1) ? new PlayerState() : mapCode[i + 1];

            float timeDis = code.atTime - prevAtTime;
            // Seconds become units at speed times 60 per second: a 0.5 s gap at speed 0.1 gives 3
            // units.
            float posDis = timeDis * (speed * 60);

            // The direction comes from the previous action's type, so each tile continues along
            // the path the last action set.
            var velocity = PlayerState.GetVelocity((int)prevType);

            // Action codes get their own tile at the advanced position and are queued; only they
            // update lastCode.
            if (code.mapType >= MapType.HALF)
            {
                currPosGen += velocity * posDis;

                MapChild child = mapPrefab.childPrefab.Spawn();

                child.SetType(code, prevType);
                child.transform.SetParent(transform, false);
                child.transform.position = currPosGen;
                child.transform.localScale = Vector2.one;
                child.playerState.point = child.transform.position;
                lastCode = code;

                // Trash is kept off jump tiles and off the last two codes.
                if (i < total - 2 && !code.isJump)
                    SpawnTrash(child, 1, !onTrash);

                // The tile's index equals its place in allMaps, since it is added right after.
                child.playerState.index = allMaps.Count;
                child.Run(false, false);
                allMaps.Add(child);

                playerActionQueue.Enqueue(child.playerState);
            }
            else if (code.mapType == MapType.NORMAL)
            {
                bool wasJump = false;
                wasJump = lastCode.isJump;

                // The piece starts half a unit past the last action tile.
                Vector3 posToSpawn = currPosGen + velocity * 0.5f;

                // After a jump, the jump distance is skipped, so the piece starts where the jump
                // lands and is never drawn small.
                if (wasJump)
                {
                    posDis -= MidiToGame.jumpDistance;
                    posToSpawn += velocity * MidiToGame.jumpDistance;
                    code.isSmall = false;
                }

                // Length left beyond one unit; half a unit more is kept when the next action is a
                // jump.
                float odd = posDis - 1f;

                MapChild child = mapPrefab.childPrefab.Spawn();

                child.SetType(new PlayerState() { atTime = code.atTime, isSmall = code.isSmall}, prevType);

                child.transform.SetParent(transform, false);

                if (next.isJump)
                {
                    odd += 0.5f;
                }

                float standardScale = 1f;

                // From code 8 on, a small piece longer than one unit is split into a half-width
                // tile half a unit further on, plus a corner piece of the full length at the
                // start.
                if (code.isSmall && odd >= standardScale && i >= 8)
                {
                    odd -= standardScale;
                    child.transform.position = posToSpawn + velocity * standardScale * 0.5f;
                    child.SetScale(0.5f, Mathf.Max(odd, 0));

                    MapCorner corner = mapPrefab.cornerPrefab.Spawn();

                    corner.SetSize(Mathf.Max(odd + standardScale, 0));
                    corner.transform.position = posToSpawn;
                    corner.transform.SetParent(transform, false);
                    corner.transform.SetRotation2D(child.transform.GetRotation2D());
                    child.corner = corner.gameObject;
                }
                else
                {
                    child.transform.position = posToSpawn;

                    if (wasJump)
                    {
                        // spawn jump panel
                        MapJumpBorder jumpPanel = mapPrefab.jumpPrefab.Spawn();
                        // The jump border is placed back from the piece by the jump distance plus
                        // half a unit, over the skipped span.
                        jumpPanel.transform.position = posToSpawn - velocity * (MidiToGame.jumpDistance + 0.5f);
                        jumpPanel.transform.SetParent(transform, false);
                        jumpPanel.transform.SetRotation2D(child.transform.GetRotation2D());
                        jumpPanel.SetSize(MidiToGame.jumpDistance);
                        child.jumpEnd = jumpPanel.gameObject;
                    }

                    child.SetScale(standardScale, Mathf.Max(odd, 0));
                }

                if (odd >= 1 && i >= 8 && i < total - 2)
                {
                    // Example: odd 2 gives one trash piece; odd 1.5 gives 0, which SpawnTrash
                    // ignores.
                    int size = Mathf.FloorToInt(odd) / 2;

                    SpawnTrash(child, size, !onTrash);
                }

                child.Run(false, false);
                allMaps.Add(child);
            }

            // On the last code, the newest tile is swapped for an END tile at its place and time,
            // turned like the tile before it.
            if (i == total - 1)
            {
                MapChild endchild = allMaps[allMaps.Count - 1];
                MapChild last = allMaps[allMaps.Count - 2];

                allMaps.Remove(endchild);
                MapChild finalChild = mapPrefab.childPrefab.Spawn();
                finalChild.SetType(new PlayerState() { mapType = MapType.END, atTime = endchild.playerState.atTime }, MapType.NORMAL);
                finalChild.transform.SetParent(transform, false);
                finalChild.transform.position = endchild.transform.position;
                finalChild.transform.SetRotation2D(last.transform.GetRotation2D());
                finalChild.playerState.point = finalChild.transform.position;
                allMaps.Add(finalChild);
                endchild.Recycle();
            }
        }

        void SpawnTrash(MapChild tf, int size, bool isActive)
        {
            // Nothing is spawned when trash is off or the size is zero.
            if (!onTrash || size == 0)
                return;
            // Trash alternates sides by trashCount parity, and trashCount only grows when prefab 1
            // is picked.
            int zp = (trashCount % 2 == 0) ? 1 : -1;
            if (allTrashes.Count > 0)
            {
                TrashChild temp = allTrashes[allTrashes.Count - 1];
                Vector3 pos = tf.transform.position;
                float currTop = pos.y;
                Vector3 tempPos = temp.transform.position;
                // Trash needs vertical room from the previous one: at graphicQuality 2 the new
                // tile must be at least 5.2 units higher.
                if (currTop - tempPos.y < 6 - (int) Config.gameConfig.graphicQuality * 0.4)
                    return;
            }

            var randomIndex = UnityEngine.Random.Range(0, mapPrefab.trashObjPrefabs.Length);
            TrashChild trash = mapPrefab.trashObjPrefabs[randomIndex].Spawn();

            float rot = tf.GetRotateByType();
            trash.transform.SetParent(transform, false);
            // Piece count is capped by graphicQuality.
            size = Mathf.Min(size, (int)Config.gameConfig.graphicQuality);
            trash.SetSize(size, true);
            trash.transform.SetRotation2D(rot);
            // The pieces are turned back against the tile's rotation, mirrored to match the side.
            trash.SetChildRotate(-rot * zp);
            trash.SetFlip(zp, 1);
            // Taller tiles move the pieces up a quarter of the extra height.
            trash.SetChildPositionOffset((tf.transform.GetScaleY() - 1) * Vector3.up * 0.25f);

            Vector3 transformPos = tf.transform.position;
            if (player)
            {
                // Trash shares the z of the player's light point, when a player is set.
                transformPos.z = player.dynLightPoint.z;
            }
            trash.transform.SetPosition(transformPos);
            trash.SetActive(isActive);
            
            if (randomIndex == 1)
            {
                trashCount++;
            }
            tf.trash = trash;
            allTrashes.Add(trash);
        }


        public void ToogleTrash(bool onOff)
        {
            // Only affects trash spawned by later builds.
            onTrash = onOff;
        }

        public void ToggleDoUpdateRoadCoroutine(bool onOff)
        {
            onCoroutine = onOff;
            // Setting it true does not restart DoUpdateRoad; the next build's end does. Setting it
            // false hands updates to LateUpdate.
            StopCoroutine("DoUpdateRoad");
        }

        public MapChild GetMapAtStar(int star, out int index)
        {
            // Stars are counted from 1, so star 0 or a count above the number of stars gives null
            // with index 0.
            int n = 0;
            int total = allMaps.Count;
            for (int i = 0; i < total; i++)
            {
                if (i < 0)
                    continue;

                var state = allMaps[i].playerState;

                if (state.isStar)
                {
                    n++;
                    if (n == star)
                    {
                        index = i;

                        return allMaps[i];
                    }
                }
            }

            index = 0;
            return null;
        }

        public MapChild GetMapAtProcess(float process, out int index)
        {
            // Progress 0 or at least 1 maps straight to the first tile.
            if (process >= 1 || process == 0)
            {
                index = 0;

                return allMaps[0];
            }

            // Example: scaleCanBeReborn 3 at speed 0.1 gives 3 / 6 = 0.5 s.
            float justlenth = scaleCanBeReborn / (60 * Config.curTrack.speed); // phải ít nhất là ...
            float reduce = 0.05f;
            // The search starts 5% before the target and accepts any action tile from 10% after
            // it, whatever its gap.
            float from = process - reduce;
            float to = process + reduce * 2;

            int total = allMaps.Count;
            for (int i = 0; i < total; i++)
            {
                if (i < 0)
                    continue;

                // The last two tiles get a huge next time, so they always pass the gap test.
                float currNextAtTime = (i < total - 2) ? allMaps[i + 1].playerState.atTime : 99999;

                var state = allMaps[i].playerState;

                // Example: progress 0.3 in a 200 s song starts at 50 s and takes the first
                // non-jump action tile followed by at least the minimum gap, or any one from 80 s
                // on.
                if (state.atTime >= from * midiDuration && state.mapType >= MapType.HALF && !state.isJump)
                {
                    if (currNextAtTime - state.atTime >= justlenth || state.atTime >= to * midiDuration)
                    {
                        index = i;
                        return allMaps[i];
                    }
                }
            }

            index = 0;

            return allMaps[0];
        }

        public MapChild GetMapAtIndex(int index)
        {
            if (index >= 0 && index < allMaps.Count)
            {
                return allMaps[index];
            }
            else return null;
        }

        public MapChild GetEnd()
        {
            if (allMaps.Count <= 0)
                return null;
            return allMaps[allMaps.Count - 1];
        }

        public void ChangeColorCheckpoint(int index, bool isReset = false)
        {
        }

        public int GetStarByProcess(float process)
        {
            // Progress is in percent like the list; scanning from the highest, [30, 60, 100] with
            // 65 gives 2, and 29 gives 0.
            for (int i = realCheckpointProcess.Count - 1; i >= 0; i--) // starIndex
            {
                // Thresholds are floored, so a checkpoint at 59.7 is reached at 59.
                if (process >= Mathf.FloorToInt(realCheckpointProcess[i]))
                    return i + 1;
            }
            return 0;
        }

        public int GetTotalActionCount()
        {
            return totalActions;
        }
        public int GetRemainingActionCount()
        {
            // Counts down as the player dequeues actions, against the total from the last build or
            // full rebuild.
            return playerActionQueue.Count;
        }
    }
}
