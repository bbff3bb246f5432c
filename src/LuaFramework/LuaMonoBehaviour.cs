/*
 * Forwards Unity lifecycle, physics, visibility and focus events from a GameObject to functions of
 * the same name in a Lua table. Add attaches or reuses the component, looks up every handler once
 * and calls the Lua Awake immediately. Each Unity event then calls its handler, with the table as
 * the first argument, when that handler exists. OnDestroy disposes the handler references and the
 * table.
 */
using UnityEngine;
using LuaInterface;

namespace LuaFramework
{
    public class LuaMonoBehaviour : MonoBehaviour
    {
        /// <summary>
        /// The Lua object the handlers belong to; it is passed as self on every call.
        /// </summary>
        LuaTable luaTable;

        /// <summary>
        /// A null field means the Lua table has no such function, and the matching event does
        /// nothing.
        /// </summary>
        LuaFunction luaAwake;
		LuaFunction luaStart;
		LuaFunction luaOnEnable;
		LuaFunction luaOnCollisionEnter;
		LuaFunction luaOnCollisionExit;
		LuaFunction luaOnCollisionStay;
		LuaFunction luaOnTriggerEnter;
		LuaFunction luaOnTriggerExit;
		LuaFunction luaOnTriggerStay;
		LuaFunction luaOnBecameVisible;
		LuaFunction luaOnBecameInvisible;
		LuaFunction luaOnApplicationFocus;
		LuaFunction luaOnDisable;

		public static void Add(GameObject go, LuaTable tableObject)
        {
            // Reusing an existing component means a second Add replaces the table and handlers
            // instead of stacking components.
            LuaMonoBehaviour lb = go.GetComponent<LuaMonoBehaviour>();
            if (!lb)
            {
                lb = go.AddComponent<LuaMonoBehaviour>();
            }

            lb.luaTable = tableObject;

			lb.luaAwake					= lb.luaTable.GetLuaFunction("Awake");
			lb.luaOnEnable				= lb.luaTable.GetLuaFunction("OnEnable");
			lb.luaStart					= lb.luaTable.GetLuaFunction("Start");
			lb.luaOnCollisionEnter		= lb.luaTable.GetLuaFunction("OnCollisionEnter");
			lb.luaOnCollisionExit		= lb.luaTable.GetLuaFunction("OnCollisionExit");
			lb.luaOnCollisionStay		= lb.luaTable.GetLuaFunction("OnCollisionStay");
			lb.luaOnTriggerEnter		= lb.luaTable.GetLuaFunction("OnTriggerEnter");
			lb.luaOnTriggerExit			= lb.luaTable.GetLuaFunction("OnTriggerExit");
			lb.luaOnTriggerStay			= lb.luaTable.GetLuaFunction("OnTriggerStay");
			lb.luaOnBecameVisible		= lb.luaTable.GetLuaFunction("OnBecameVisible");
			lb.luaOnBecameInvisible		= lb.luaTable.GetLuaFunction("OnBecameInvisible");
			lb.luaOnApplicationFocus	= lb.luaTable.GetLuaFunction("OnApplicationFocus");
			lb.luaOnDisable				= lb.luaTable.GetLuaFunction("OnDisable");

			// Unity's own Awake already ran inside AddComponent before the table was assigned, so
			// the Lua Awake is called here directly, with the GameObject as its second argument.
			// On an active object the first OnEnable also runs inside AddComponent, while
			// luaOnEnable is still null.
			lb.CallAwake();
        }

		void CallAwake()
		{
			if (luaAwake != null)
			{
				luaAwake.Call<LuaTable, GameObject>(luaTable, gameObject);
			}
		}

		void OnEnable()
        {
			if (luaOnEnable != null)
			{
				luaOnEnable.Call<LuaTable>(luaTable);
			}
        }

		/// <summary>
		/// Unity calls Start after AddComponent has returned, so the handler looked up in Add is
		/// already in place.
		/// </summary>
		void Start()
		{
			if (luaStart != null)
			{
				luaStart.Call<LuaTable>(luaTable);
			}
		}

		void OnCollisionEnter(Collision collision)
        {
			if (luaOnCollisionEnter != null)
			{
				luaOnCollisionEnter.Call<LuaTable, Collision>(luaTable, collision);
			}
        }

		void OnCollisionExit(Collision collision)
        {
			if (luaOnCollisionExit != null)
			{
				luaOnCollisionExit.Call<LuaTable, Collision>(luaTable, collision);
			}
        }

		void OnCollisionStay(Collision collision)
        {
			if (luaOnCollisionStay != null)
			{
				luaOnCollisionStay.Call<LuaTable, Collision>(luaTable, collision);
			}
        }

		void OnTriggerEnter(Collider collider)
        {
			if (luaOnTriggerEnter != null)
			{
				luaOnTriggerEnter.Call<LuaTable, Collider>(luaTable, collider);
			}
        }

		void OnTriggerExit(Collider collider)
        {
			if (luaOnTriggerExit != null)
			{
				luaOnTriggerExit.Call<LuaTable, Collider>(luaTable, collider);
			}
        }

		void OnTriggerStay(Collider collider)
        {
			if (luaOnTriggerStay != null)
			{
				luaOnTriggerStay.Call<LuaTable, Collider>(luaTable, collider);
			}
        }

		void OnBecameVisible()
        {
			if (luaOnBecameVisible != null)
			{
				luaOnBecameVisible.Call<LuaTable>(luaTable);
			}
        }

        void OnBecameInvisible()
        {
			if (luaOnBecameInvisible != null)
			{
				luaOnBecameInvisible.Call<LuaTable>(luaTable);
			}
        }

        void OnApplicationFocus(bool focusStatus)
        {
			if (luaOnApplicationFocus != null)
			{
				luaOnApplicationFocus.Call<LuaTable, bool>(luaTable, focusStatus);
			}
        }

		void OnDisable()
		{
			if (luaOnDisable != null)
			{
				luaOnDisable.Call<LuaTable>(luaTable);
			}
		}

		/// <summary>
		/// Only handlers that were found are disposed, and the table reference is then cleared.
		/// </summary>
		void OnDestroy()
		{
			if (luaAwake != null)
			{
				luaAwake.Dispose();
			}
			if (luaOnEnable != null)
			{
				luaOnEnable.Dispose();
			}
			if (luaStart != null)
			{
				luaStart.Dispose();
			}
			if (luaOnCollisionEnter != null)
			{
				luaOnCollisionEnter.Dispose();
			}
			if (luaOnCollisionExit != null)
			{
				luaOnCollisionExit.Dispose();
			}
			if (luaOnCollisionStay != null)
			{
				luaOnCollisionStay.Dispose();
			}
			if (luaOnTriggerEnter != null)
			{
				luaOnTriggerEnter.Dispose();
			}
			if (luaOnTriggerExit != null)
			{
				luaOnTriggerExit.Dispose();
			}
			if (luaOnTriggerStay != null)
			{
				luaOnTriggerStay.Dispose();
			}
			if (luaOnBecameVisible != null)
			{
				luaOnBecameVisible.Dispose();
			}
			if (luaOnBecameInvisible != null)
			{
				luaOnBecameInvisible.Dispose();
			}
			if (luaOnApplicationFocus != null)
			{
				luaOnApplicationFocus.Dispose();
			}
			if (luaOnDisable != null)
			{
				luaOnDisable.Dispose();
			}
			if (luaTable != null)
			{
				luaTable.Dispose();
			}
			luaTable = null;
		}
	}
}
