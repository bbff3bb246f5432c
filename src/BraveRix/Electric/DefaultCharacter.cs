using LuaInterface;
using System;
using System.Collections;
using UnityEngine;

namespace BraveRix.Electric
{
    /// <summary>
    /// The role on the role prefab, under the PlayerController: it faces the way the player
    /// goes, jumps, runs, stands and dies.
    /// </summary>
    public class DefaultCharacter : MonoBehaviour
    {
        [HideInInspector]
        public PlayerController player;
        [HideInInspector]
        public bool isJumping;
        /// <summary>
        /// Shown while the character runs; optional.
        /// </summary>
        public GameObject moveEffect;
        /// <summary>
        /// Whether the run particles hit the scenery; off at the lowest graphics quality.
        /// </summary>
        public bool moveParticleCollision = true;

        private LuaTable luaSelf;

        public void AttachLua(LuaTable luaObject)
        {
            luaSelf = luaObject;
        }

        /// <summary>
        /// Turns the character to angle degrees, 0 facing up.
        /// </summary>
        public void SetDirector(float angle)
        {
            transform.SetRotation2D(angle);
        }

        /// <summary>
        /// The character is in the air for duration seconds, growing and shrinking back; onLand
        /// runs when it lands.
        /// </summary>
        public void Jump(float duration, Action onLand)
        {
            StartCoroutine(DoJump(duration, onLand));
        }

        IEnumerator DoJump(float duration, Action onLand)
        {
            isJumping = true;
            for (float t = 0; t < duration; t += Time.deltaTime)
            {
                transform.SetScale(1 + 0.3f * Mathf.Sin(Mathf.PI * t / duration));
                yield return null;
            }
            transform.SetScale(1);
            isJumping = false;
            onLand?.Invoke();
        }

        public void Move()
        {
            if (moveEffect) moveEffect.SetActive(true);
        }

        public void Idle()
        {
            if (moveEffect) moveEffect.SetActive(false);
        }

        /// <summary>
        /// Stands the character at the start of a run, visible, after a death or a stage load.
        /// </summary>
        public void StartGame()
        {
            StopAllCoroutines();
            isJumping = false;
            transform.SetScale(1);
            gameObject.SetActive(true);
            Idle();
        }

        /// <summary>
        /// The character stops. On a death onDie runs at once and the character is gone after
        /// delay seconds; on a completed song it stays.
        /// </summary>
        public void Die(bool completed, float delay, Action onDie)
        {
            Idle();
            if (completed) return;
            onDie?.Invoke();
            StartCoroutine(DoHide(delay));
        }

        IEnumerator DoHide(float delay)
        {
            yield return new WaitForSeconds(delay);
            gameObject.SetActive(false);
        }

        public void SetMoveParticleCollisionEnable(bool enable)
        {
            moveParticleCollision = enable;
        }
    }
}
