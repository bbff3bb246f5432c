/*
 * Shows a group of sprite pieces as one trash object beside a tile. SetSize chooses how many
 * pieces stay, destroys the rest and collects the kept ones in allTrashes. The rotation, offset
 * and visibility setters only touch that list, so SetSize must come first. The last position
 * offset is remembered so OnDisable can undo it when the object goes back to its pool.
 */
using UnityEngine;
    
namespace BraveRix.Electric
{
    public class TrashChild : MonoBehaviour
    {
        public SpriteRenderer[] trashes;
        public bool canRotate;
        bool isAutoRotate;
        Vector3 offset = Vector3.zero;
        /// <summary>
        /// Piece count set by SetSize; SetActive only touches pieces below it.
        /// </summary>
        int currSize;

        System.Collections.Generic.List<SpriteRenderer>  allTrashes = new System.Collections.Generic.List<SpriteRenderer>();

        private void OnDisable()
        {
            // Only the most recent offset is undone, since SetChildPositionOffset overwrites the
            // field each time.
            SetChildPositionOffset(-offset);
            offset = Vector3.zero;
        }

        public void SetSize(int size, bool enabledCollider)
        {
            allTrashes = new System.Collections.Generic.List<SpriteRenderer>();
            
            // For a single piece, one of the first four entries is swapped into slot 0, each
            // taking the other's position, so the shown piece varies but stands where slot 0 was.
            if(size == 1 && trashes[0] != null)
            {
                int random = Random.Range(0, 4);
                // A pooled copy keeps the pieces an earlier call destroyed; none of them is swapped in.
                if (trashes[random] == null) random = 0;

                SpriteRenderer randomTrash = trashes[random];
                Vector3 pos1 = randomTrash.transform.localPosition;
                
                SpriteRenderer firstTrash = trashes[0];
                Vector3 pos2 =  firstTrash.transform.localPosition;
                trashes[random] = firstTrash;
                trashes[random].transform.localPosition = pos1;
                trashes[0] = randomTrash;
                trashes[0].transform.localPosition = pos2;
            }
            currSize = size;
            // Prefabs whose name contains "01" use sprite 1, clamped to the number of loaded
            // sprites.
            int type = gameObject.name.Contains("01") ? 1 : 0;
            for (int i = 0; i < trashes.Length; i++)
            {
                if (trashes[i] == null)
                    continue;
                if (i < size)
                {
                    // Keeps the renderer's size as it was before the sprite is replaced.
                    var bak = trashes[i].size;

                    trashes[i].enabled = true;
                    trashes[i].gameObject.SetActive(true);
                    trashes[i].sprite = MapChild.trashSprites[Mathf.Min(type, MapChild.trashSprites.Length - 1)];
                    trashes[i].size = bak;

                    if (trashes[i].GetComponent<BoxCollider2D>())
                        trashes[i].GetComponent<BoxCollider2D>().enabled = enabledCollider;
                    allTrashes.Add(trashes[i]);
                }
                else
                    Destroy(trashes[i].gameObject);
            }
        }

        public void SetFlip(float x = 1, float y = 1)
        {
            transform.SetScale(x, y);
        }

        public void SetHide(bool isRandom = false)
        {
            // The index is drawn over all pieces, so it may miss every kept piece and hide
            // nothing.
            int random = Random.Range(0, trashes.Length);

            for (int i = 0; i < allTrashes.Count; i++)
            {
                allTrashes[i].gameObject.SetActive(!isRandom || random != i);
            }
        }

        public void SetChildRotate(float rotate)
        {
            if (canRotate)
            {
                for (int i = 0; i < allTrashes.Count; i++)
                {
                    allTrashes[i].transform.SetRotation2D(rotate, Space.Self);
                }
            }
        }

        public void SetChildPositionOffset(Vector3 os)
        {
            offset = os;
            for (int i = 0; i < allTrashes.Count; i++)
            {
                // Offsets add up on repeated calls, while the field only keeps the latest one.
                allTrashes[i].transform.localPosition += offset;
            }
        }

        public void SetActive(bool active)
        {
            for (int i = 0; i < allTrashes.Count; i++)
            {
                if (i < currSize)
                {
                    // Only the renderers are switched; objects and colliders stay as they are.
                    allTrashes[i].enabled = active && i < currSize;
                }
            }
        }
    }
}
