/*
 * Exposes tk2dBaseSprite to Lua scripts through the ToLua runtime. Register declares the class
 * with MonoBehaviour as its base and binds each Lua-visible method and property name to one of the
 * static callbacks below. Each callback receives the Lua state and reads its arguments from the
 * stack. The sprite is at index 1 in every callback except the static AdjustedMeshBounds. It calls
 * the matching C# member, pushes any result and returns how many values it pushed. Every callback
 * except the SpriteChanged getter catches exceptions and turns them into Lua errors, while that
 * getter and its setter work as a pair so Lua can use += and -= on the event.
 */
using System;
using LuaInterface;

public class tk2dBaseSpriteWrap
{
	/// <summary>
	/// Builds the Lua-side class table for tk2dBaseSprite. BeginClass must come before every
	/// RegFunction and RegVar call, and EndClass must come last to close the class, so new bindings
	/// belong between them.
	/// </summary>
	public static void Register(LuaState L)
	{
		// Naming MonoBehaviour as the base type lets Lua lookups that find no name here fall
		// through to the members registered for MonoBehaviour.
		L.BeginClass(typeof(tk2dBaseSprite), typeof(UnityEngine.MonoBehaviour), null);
		L.RegFunction("SetSprite", new LuaCSFunction(tk2dBaseSprite_SetSprite));
		L.RegFunction("MakePixelPerfect", new LuaCSFunction(tk2dBaseSprite_MakePixelPerfect));
		L.RegFunction("Build", new LuaCSFunction(tk2dBaseSprite_Build));
		L.RegFunction("GetSpriteIdByName", new LuaCSFunction(tk2dBaseSprite_GetSpriteIdByName));
		L.RegFunction("GetBounds", new LuaCSFunction(tk2dBaseSprite_GetBounds));
		L.RegFunction("GetUntrimmedBounds", new LuaCSFunction(tk2dBaseSprite_GetUntrimmedBounds));
		L.RegFunction("AdjustedMeshBounds", new LuaCSFunction(tk2dBaseSprite_AdjustedMeshBounds));
		L.RegFunction("GetCurrentSpriteDef", new LuaCSFunction(tk2dBaseSprite_GetCurrentSpriteDef));
		L.RegFunction("ReshapeBounds", new LuaCSFunction(tk2dBaseSprite_ReshapeBounds));
		L.RegFunction("CreateSimpleBoxCollider", new LuaCSFunction(tk2dBaseSprite_CreateSimpleBoxCollider));
		L.RegFunction("UsesSpriteCollection", new LuaCSFunction(tk2dBaseSprite_UsesSpriteCollection));
		L.RegFunction("ForceBuild", new LuaCSFunction(tk2dBaseSprite_ForceBuild));
		// Registering __eq makes == in Lua go through op_Equality below, so two references to the
		// same Unity object compare by Unity's rules rather than by userdata identity.
		L.RegFunction("__eq", new LuaCSFunction(op_Equality));
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		// Each RegVar pairs a getter and a setter, so reading or assigning the field name from Lua
		// calls the matching get_ or set_ callback.
		L.RegVar("boxCollider2D", new LuaCSFunction(get_boxCollider2D), new LuaCSFunction(set_boxCollider2D));
		L.RegVar("polygonCollider2D", new LuaCSFunction(get_polygonCollider2D), new LuaCSFunction(set_polygonCollider2D));
		L.RegVar("edgeCollider2D", new LuaCSFunction(get_edgeCollider2D), new LuaCSFunction(set_edgeCollider2D));
		L.RegVar("boxCollider", new LuaCSFunction(get_boxCollider), new LuaCSFunction(set_boxCollider));
		L.RegVar("meshCollider", new LuaCSFunction(get_meshCollider), new LuaCSFunction(set_meshCollider));
		L.RegVar("meshColliderPositions", new LuaCSFunction(get_meshColliderPositions), new LuaCSFunction(set_meshColliderPositions));
		L.RegVar("meshColliderMesh", new LuaCSFunction(get_meshColliderMesh), new LuaCSFunction(set_meshColliderMesh));
		L.RegVar("Collection", new LuaCSFunction(get_Collection), new LuaCSFunction(set_Collection));
		L.RegVar("color", new LuaCSFunction(get_color), new LuaCSFunction(set_color));
		L.RegVar("scale", new LuaCSFunction(get_scale), new LuaCSFunction(set_scale));
		L.RegVar("SortingOrder", new LuaCSFunction(get_SortingOrder), new LuaCSFunction(set_SortingOrder));
		L.RegVar("FlipX", new LuaCSFunction(get_FlipX), new LuaCSFunction(set_FlipX));
		L.RegVar("FlipY", new LuaCSFunction(get_FlipY), new LuaCSFunction(set_FlipY));
		L.RegVar("spriteId", new LuaCSFunction(get_spriteId), new LuaCSFunction(set_spriteId));
		// Passing null as the setter makes CurrentSprite read-only from Lua, so an assignment to
		// it raises an error.
		L.RegVar("CurrentSprite", new LuaCSFunction(get_CurrentSprite), null);
		// The getter and setter here do not expose a plain value; they cooperate so Lua can use
		// sprite.SpriteChanged = sprite.SpriteChanged + handler style event syntax.
		L.RegVar("SpriteChanged", new LuaCSFunction(get_SpriteChanged), new LuaCSFunction(set_SpriteChanged));
		L.EndClass();
	}
	
	/// <summary>
	/// The attribute marks the method as a callback that native Lua code can call, which
	/// ahead-of-time compiled platforms need for static delegates handed to native code.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int tk2dBaseSprite_SetSprite(IntPtr L)
	{
		try
		{
			// The count includes the sprite itself at index 1, so 2 means one real argument and 3
			// means two.
			int count = LuaDLL.lua_gettop(L);
			
			// The int shape is tested before the string shape, so a Lua number picks the sprite-id
			// overload and only a Lua string reaches the name overload.
			if (count == 2 && TypeChecker.CheckTypes<int>(L, 2))
			{
				tk2dBaseSprite obj = (tk2dBaseSprite)ToLua.CheckObject<tk2dBaseSprite>(L, 1);
				// The double from Lua is cast to int, which truncates toward zero, so 3.7 selects
				// id 3 and -1.5 becomes -1.
				int arg0 = (int)LuaDLL.lua_tonumber(L, 2);
				obj.SetSprite(arg0);
				return 0;
			}
			else if (count == 2 && TypeChecker.CheckTypes<string>(L, 2))
			{
				tk2dBaseSprite obj = (tk2dBaseSprite)ToLua.CheckObject<tk2dBaseSprite>(L, 1);
				string arg0 = ToLua.ToString(L, 2);
				// Only the name-based overloads return a result, so this branch pushes one boolean
				// while the id-based branches push nothing and return 0.
				bool o = obj.SetSprite(arg0);
				LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else if (count == 3 && TypeChecker.CheckTypes<int>(L, 3))
			{
				// With three values the stack holds the sprite, a sprite collection, and then an
				// id or a name at index 3.
				tk2dBaseSprite obj = (tk2dBaseSprite)ToLua.CheckObject<tk2dBaseSprite>(L, 1);
				// CheckObject raises an error if index 2 is not a tk2dSpriteCollectionData, which
				// ends the call before SetSprite runs.
				tk2dSpriteCollectionData arg0 = (tk2dSpriteCollectionData)ToLua.CheckObject<tk2dSpriteCollectionData>(L, 2);
				int arg1 = (int)LuaDLL.lua_tonumber(L, 3);
				obj.SetSprite(arg0, arg1);
				return 0;
			}
			else if (count == 3 && TypeChecker.CheckTypes<string>(L, 3))
			{
				tk2dBaseSprite obj = (tk2dBaseSprite)ToLua.CheckObject<tk2dBaseSprite>(L, 1);
				tk2dSpriteCollectionData arg0 = (tk2dSpriteCollectionData)ToLua.CheckObject<tk2dSpriteCollectionData>(L, 2);
				string arg1 = ToLua.ToString(L, 3);
				bool o = obj.SetSprite(arg0, arg1);
				LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else
			{
				// Reached when the call matches none of the four shapes, for example a table as
				// the argument or four values on the stack.
				return LuaDLL.luaL_throw(L, "invalid arguments to method: tk2dBaseSprite.SetSprite");
			}
		}
		catch(Exception e)
		{
			// Turns any C# exception, including one thrown inside SetSprite, into a Lua error
			// instead of letting it cross the native boundary.
			return LuaDLL.toluaL_exception(L, e);
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int tk2dBaseSprite_MakePixelPerfect(IntPtr L)
	{
		try
		{
			// CheckArgsCount raises an error unless exactly one value, the sprite itself, is on
			// the stack.
			ToLua.CheckArgsCount(L, 1);
			tk2dBaseSprite obj = (tk2dBaseSprite)ToLua.CheckObject<tk2dBaseSprite>(L, 1);
			obj.MakePixelPerfect();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int tk2dBaseSprite_Build(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			tk2dBaseSprite obj = (tk2dBaseSprite)ToLua.CheckObject<tk2dBaseSprite>(L, 1);
			obj.Build();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int tk2dBaseSprite_GetSpriteIdByName(IntPtr L)
	{
		try
		{
			// Expects the sprite plus one name, so two values in all.
			ToLua.CheckArgsCount(L, 2);
			tk2dBaseSprite obj = (tk2dBaseSprite)ToLua.CheckObject<tk2dBaseSprite>(L, 1);
			// CheckString raises an error if index 2 is not a string, unlike SetSprite, which
			// tests the type first and then converts.
			string arg0 = ToLua.CheckString(L, 2);
			// The id returned by the sprite is pushed as a Lua integer unchanged.
			int o = obj.GetSpriteIdByName(arg0);
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int tk2dBaseSprite_GetBounds(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			tk2dBaseSprite obj = (tk2dBaseSprite)ToLua.CheckObject<tk2dBaseSprite>(L, 1);
			// Bounds is a Unity struct, so Push turns it into a Lua-side value rather than a
			// reference into the sprite.
			UnityEngine.Bounds o = obj.GetBounds();
			ToLua.Push(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int tk2dBaseSprite_GetUntrimmedBounds(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			tk2dBaseSprite obj = (tk2dBaseSprite)ToLua.CheckObject<tk2dBaseSprite>(L, 1);
			// Same shape as GetBounds, but reads the untrimmed bounds from the sprite.
			UnityEngine.Bounds o = obj.GetUntrimmedBounds();
			ToLua.Push(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int tk2dBaseSprite_AdjustedMeshBounds(IntPtr L)
	{
		try
		{
			// AdjustedMeshBounds is static, so no sprite is on the stack and the two arguments
			// start at index 1.
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.Bounds arg0 = ToLua.ToBounds(L, 1);
			// The second argument is cast to int with truncation toward zero, so 2.9 is passed as
			// 2; a non-number raises an error.
			int arg1 = (int)LuaDLL.luaL_checknumber(L, 2);
			UnityEngine.Bounds o = tk2dBaseSprite.AdjustedMeshBounds(arg0,arg1);
			ToLua.Push(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int tk2dBaseSprite_GetCurrentSpriteDef(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			tk2dBaseSprite obj = (tk2dBaseSprite)ToLua.CheckObject<tk2dBaseSprite>(L, 1);
			tk2dSpriteDefinition o = obj.GetCurrentSpriteDef();
			// PushObject wraps the sprite definition as a Lua userdata object.
			ToLua.PushObject(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int tk2dBaseSprite_ReshapeBounds(IntPtr L)
	{
		try
		{
			// Expects the sprite and two vectors, three values in all.
			ToLua.CheckArgsCount(L, 3);
			tk2dBaseSprite obj = (tk2dBaseSprite)ToLua.CheckObject<tk2dBaseSprite>(L, 1);
			// Both vectors are read with ToVector3 at indices 2 and 3 and passed to ReshapeBounds
			// in that order.
			UnityEngine.Vector3 arg0 = ToLua.ToVector3(L, 2);
			UnityEngine.Vector3 arg1 = ToLua.ToVector3(L, 3);
			obj.ReshapeBounds(arg0,arg1);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int tk2dBaseSprite_CreateSimpleBoxCollider(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			tk2dBaseSprite obj = (tk2dBaseSprite)ToLua.CheckObject<tk2dBaseSprite>(L, 1);
			obj.CreateSimpleBoxCollider();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int tk2dBaseSprite_UsesSpriteCollection(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			tk2dBaseSprite obj = (tk2dBaseSprite)ToLua.CheckObject<tk2dBaseSprite>(L, 1);
			// CheckObject raises an error if index 2 is not a sprite collection, so
			// UsesSpriteCollection is only called with a value of that type.
			tk2dSpriteCollectionData arg0 = (tk2dSpriteCollectionData)ToLua.CheckObject<tk2dSpriteCollectionData>(L, 2);
			bool o = obj.UsesSpriteCollection(arg0);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int tk2dBaseSprite_ForceBuild(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			tk2dBaseSprite obj = (tk2dBaseSprite)ToLua.CheckObject<tk2dBaseSprite>(L, 1);
			obj.ForceBuild();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int op_Equality(IntPtr L)
	{
		try
		{			
			ToLua.CheckArgsCount(L, 2);
			// Both operands come from ToObject and are cast to UnityEngine.Object; a value of
			// another type throws InvalidCastException, which the catch turns into a Lua error.
			UnityEngine.Object arg0 = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)ToLua.ToObject(L, 2);
			// This uses Unity's overloaded ==, under which a destroyed object compares equal to
			// null, so Lua sees the same result as C# code would.
			bool o = arg0 == arg1;
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_boxCollider2D(IntPtr L)
	{
		// o is declared outside the try so the catch can pass it to the error handler; it stays
		// null if ToObject threw or found nil at index 1.
		object o = null;
		
		try
		{
			// ToObject does no type check, so if index 1 holds some other object the cast on the
			// next line throws and the catch reports it.
			o = ToLua.ToObject(L, 1);
			tk2dBaseSprite obj = (tk2dBaseSprite)o;
			// The collider is read from the sprite and pushed as is; a null field reaches Lua as
			// nil.
			UnityEngine.BoxCollider2D ret = obj.boxCollider2D;
			ToLua.PushSealed(L, ret);
			return 1;
		}
		catch(Exception e)
		{			
			// The object and a message naming the field are passed together, so the Lua error can
			// say which field was being read from a missing object.
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index boxCollider2D on a nil value");
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_polygonCollider2D(IntPtr L)
	{
		object o = null;
		
		try
		{
			o = ToLua.ToObject(L, 1);
			tk2dBaseSprite obj = (tk2dBaseSprite)o;
			// The list object is pushed to Lua as a whole rather than element by element.
			System.Collections.Generic.List<UnityEngine.PolygonCollider2D> ret = obj.polygonCollider2D;
			ToLua.PushSealed(L, ret);
			return 1;
		}
		catch(Exception e)
		{			
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index polygonCollider2D on a nil value");
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_edgeCollider2D(IntPtr L)
	{
		object o = null;
		
		try
		{
			o = ToLua.ToObject(L, 1);
			tk2dBaseSprite obj = (tk2dBaseSprite)o;
			System.Collections.Generic.List<UnityEngine.EdgeCollider2D> ret = obj.edgeCollider2D;
			ToLua.PushSealed(L, ret);
			return 1;
		}
		catch(Exception e)
		{			
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index edgeCollider2D on a nil value");
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_boxCollider(IntPtr L)
	{
		object o = null;
		
		try
		{
			o = ToLua.ToObject(L, 1);
			tk2dBaseSprite obj = (tk2dBaseSprite)o;
			UnityEngine.BoxCollider ret = obj.boxCollider;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{			
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index boxCollider on a nil value");
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_meshCollider(IntPtr L)
	{
		object o = null;
		
		try
		{
			o = ToLua.ToObject(L, 1);
			tk2dBaseSprite obj = (tk2dBaseSprite)o;
			UnityEngine.MeshCollider ret = obj.meshCollider;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{			
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index meshCollider on a nil value");
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_meshColliderPositions(IntPtr L)
	{
		object o = null;
		
		try
		{
			o = ToLua.ToObject(L, 1);
			tk2dBaseSprite obj = (tk2dBaseSprite)o;
			// The array is pushed as one value rather than as separate Vector3 values.
			UnityEngine.Vector3[] ret = obj.meshColliderPositions;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{			
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index meshColliderPositions on a nil value");
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_meshColliderMesh(IntPtr L)
	{
		object o = null;
		
		try
		{
			o = ToLua.ToObject(L, 1);
			tk2dBaseSprite obj = (tk2dBaseSprite)o;
			UnityEngine.Mesh ret = obj.meshColliderMesh;
			ToLua.PushSealed(L, ret);
			return 1;
		}
		catch(Exception e)
		{			
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index meshColliderMesh on a nil value");
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Collection(IntPtr L)
	{
		object o = null;
		
		try
		{
			o = ToLua.ToObject(L, 1);
			tk2dBaseSprite obj = (tk2dBaseSprite)o;
			// Returns the collection the sprite currently uses.
			tk2dSpriteCollectionData ret = obj.Collection;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{			
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Collection on a nil value");
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_color(IntPtr L)
	{
		object o = null;
		
		try
		{
			o = ToLua.ToObject(L, 1);
			tk2dBaseSprite obj = (tk2dBaseSprite)o;
			UnityEngine.Color ret = obj.color;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{			
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index color on a nil value");
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_scale(IntPtr L)
	{
		object o = null;
		
		try
		{
			o = ToLua.ToObject(L, 1);
			tk2dBaseSprite obj = (tk2dBaseSprite)o;
			UnityEngine.Vector3 ret = obj.scale;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{			
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index scale on a nil value");
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_SortingOrder(IntPtr L)
	{
		object o = null;
		
		try
		{
			o = ToLua.ToObject(L, 1);
			tk2dBaseSprite obj = (tk2dBaseSprite)o;
			// SortingOrder reaches Lua as an integer.
			int ret = obj.SortingOrder;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{			
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index SortingOrder on a nil value");
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_FlipX(IntPtr L)
	{
		object o = null;
		
		try
		{
			o = ToLua.ToObject(L, 1);
			tk2dBaseSprite obj = (tk2dBaseSprite)o;
			bool ret = obj.FlipX;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e)
		{			
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index FlipX on a nil value");
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_FlipY(IntPtr L)
	{
		object o = null;
		
		try
		{
			o = ToLua.ToObject(L, 1);
			tk2dBaseSprite obj = (tk2dBaseSprite)o;
			bool ret = obj.FlipY;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e)
		{			
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index FlipY on a nil value");
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_spriteId(IntPtr L)
	{
		object o = null;
		
		try
		{
			o = ToLua.ToObject(L, 1);
			tk2dBaseSprite obj = (tk2dBaseSprite)o;
			int ret = obj.spriteId;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{			
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index spriteId on a nil value");
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_CurrentSprite(IntPtr L)
	{
		object o = null;
		
		try
		{
			o = ToLua.ToObject(L, 1);
			tk2dBaseSprite obj = (tk2dBaseSprite)o;
			// Backs the read-only CurrentSprite field; PushObject wraps the definition as
			// userdata.
			tk2dSpriteDefinition ret = obj.CurrentSprite;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch(Exception e)
		{			
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index CurrentSprite on a nil value");
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_SpriteChanged(IntPtr L)
	{
		// This reads nothing from the sprite and pushes a fresh EventObject tagged with the
		// delegate type. Lua's + and - operators on that object produce the value that
		// set_SpriteChanged then receives, so reading SpriteChanged never yields the handlers
		// already attached.
		ToLua.Push(L, new EventObject(typeof(Action<tk2dBaseSprite>)));
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_boxCollider2D(IntPtr L)
	{
		object o = null;
		
		try
		{
			// Setters follow the getters' pattern: the sprite at index 1 is found with ToObject
			// and the new value at index 2 is checked against the field's type.
			o = ToLua.ToObject(L, 1);
			tk2dBaseSprite obj = (tk2dBaseSprite)o;
			// CheckObject raises an error if index 2 holds an object of another type, so the field
			// is left unchanged.
			UnityEngine.BoxCollider2D arg0 = (UnityEngine.BoxCollider2D)ToLua.CheckObject(L, 2, typeof(UnityEngine.BoxCollider2D));
			obj.boxCollider2D = arg0;
			return 0;
		}
		catch(Exception e)
		{			
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index boxCollider2D on a nil value");
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_polygonCollider2D(IntPtr L)
	{
		object o = null;
		
		try
		{
			o = ToLua.ToObject(L, 1);
			tk2dBaseSprite obj = (tk2dBaseSprite)o;
			// The value must already be a C# List of PolygonCollider2D, not a Lua table.
			System.Collections.Generic.List<UnityEngine.PolygonCollider2D> arg0 = (System.Collections.Generic.List<UnityEngine.PolygonCollider2D>)ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.List<UnityEngine.PolygonCollider2D>));
			obj.polygonCollider2D = arg0;
			return 0;
		}
		catch(Exception e)
		{			
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index polygonCollider2D on a nil value");
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_edgeCollider2D(IntPtr L)
	{
		object o = null;
		
		try
		{
			o = ToLua.ToObject(L, 1);
			tk2dBaseSprite obj = (tk2dBaseSprite)o;
			System.Collections.Generic.List<UnityEngine.EdgeCollider2D> arg0 = (System.Collections.Generic.List<UnityEngine.EdgeCollider2D>)ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.List<UnityEngine.EdgeCollider2D>));
			obj.edgeCollider2D = arg0;
			return 0;
		}
		catch(Exception e)
		{			
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index edgeCollider2D on a nil value");
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_boxCollider(IntPtr L)
	{
		object o = null;
		
		try
		{
			o = ToLua.ToObject(L, 1);
			tk2dBaseSprite obj = (tk2dBaseSprite)o;
			UnityEngine.BoxCollider arg0 = (UnityEngine.BoxCollider)ToLua.CheckObject<UnityEngine.BoxCollider>(L, 2);
			obj.boxCollider = arg0;
			return 0;
		}
		catch(Exception e)
		{			
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index boxCollider on a nil value");
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_meshCollider(IntPtr L)
	{
		object o = null;
		
		try
		{
			o = ToLua.ToObject(L, 1);
			tk2dBaseSprite obj = (tk2dBaseSprite)o;
			UnityEngine.MeshCollider arg0 = (UnityEngine.MeshCollider)ToLua.CheckObject<UnityEngine.MeshCollider>(L, 2);
			obj.meshCollider = arg0;
			return 0;
		}
		catch(Exception e)
		{			
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index meshCollider on a nil value");
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_meshColliderPositions(IntPtr L)
	{
		object o = null;
		
		try
		{
			o = ToLua.ToObject(L, 1);
			tk2dBaseSprite obj = (tk2dBaseSprite)o;
			// CheckStructArray reads index 2 as an array of Vector3 values and raises an error if
			// it cannot.
			UnityEngine.Vector3[] arg0 = ToLua.CheckStructArray<UnityEngine.Vector3>(L, 2);
			obj.meshColliderPositions = arg0;
			return 0;
		}
		catch(Exception e)
		{			
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index meshColliderPositions on a nil value");
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_meshColliderMesh(IntPtr L)
	{
		object o = null;
		
		try
		{
			o = ToLua.ToObject(L, 1);
			tk2dBaseSprite obj = (tk2dBaseSprite)o;
			UnityEngine.Mesh arg0 = (UnityEngine.Mesh)ToLua.CheckObject(L, 2, typeof(UnityEngine.Mesh));
			obj.meshColliderMesh = arg0;
			return 0;
		}
		catch(Exception e)
		{			
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index meshColliderMesh on a nil value");
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Collection(IntPtr L)
	{
		object o = null;
		
		try
		{
			o = ToLua.ToObject(L, 1);
			tk2dBaseSprite obj = (tk2dBaseSprite)o;
			tk2dSpriteCollectionData arg0 = (tk2dSpriteCollectionData)ToLua.CheckObject<tk2dSpriteCollectionData>(L, 2);
			obj.Collection = arg0;
			return 0;
		}
		catch(Exception e)
		{			
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Collection on a nil value");
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_color(IntPtr L)
	{
		object o = null;
		
		try
		{
			o = ToLua.ToObject(L, 1);
			tk2dBaseSprite obj = (tk2dBaseSprite)o;
			// ToColor reads the Lua color value at index 2 into a Unity Color struct.
			UnityEngine.Color arg0 = ToLua.ToColor(L, 2);
			obj.color = arg0;
			return 0;
		}
		catch(Exception e)
		{			
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index color on a nil value");
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_scale(IntPtr L)
	{
		object o = null;
		
		try
		{
			o = ToLua.ToObject(L, 1);
			tk2dBaseSprite obj = (tk2dBaseSprite)o;
			// ToVector3 reads index 2 into a Vector3 that replaces the sprite's scale.
			UnityEngine.Vector3 arg0 = ToLua.ToVector3(L, 2);
			obj.scale = arg0;
			return 0;
		}
		catch(Exception e)
		{			
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index scale on a nil value");
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_SortingOrder(IntPtr L)
	{
		object o = null;
		
		try
		{
			o = ToLua.ToObject(L, 1);
			tk2dBaseSprite obj = (tk2dBaseSprite)o;
			// luaL_checknumber raises an error for a non-number, and the cast truncates, so 4.8
			// sets order 4.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.SortingOrder = arg0;
			return 0;
		}
		catch(Exception e)
		{			
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index SortingOrder on a nil value");
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_FlipX(IntPtr L)
	{
		object o = null;
		
		try
		{
			o = ToLua.ToObject(L, 1);
			tk2dBaseSprite obj = (tk2dBaseSprite)o;
			// luaL_checkboolean raises an error unless index 2 is a Lua boolean, so nil or a
			// number is rejected.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.FlipX = arg0;
			return 0;
		}
		catch(Exception e)
		{			
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index FlipX on a nil value");
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_FlipY(IntPtr L)
	{
		object o = null;
		
		try
		{
			o = ToLua.ToObject(L, 1);
			tk2dBaseSprite obj = (tk2dBaseSprite)o;
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.FlipY = arg0;
			return 0;
		}
		catch(Exception e)
		{			
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index FlipY on a nil value");
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_spriteId(IntPtr L)
	{
		object o = null;
		
		try
		{
			o = ToLua.ToObject(L, 1);
			tk2dBaseSprite obj = (tk2dBaseSprite)o;
			// Truncated like SortingOrder, so 7.5 sets sprite id 7.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.spriteId = arg0;
			return 0;
		}
		catch(Exception e)
		{			
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index spriteId on a nil value");
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_SpriteChanged(IntPtr L)
	{
		try
		{
			// Unlike the other setters, this one uses CheckObject with the sprite type, so a wrong
			// object at index 1 raises an error straight away.
			tk2dBaseSprite obj = (tk2dBaseSprite)ToLua.CheckObject(L, 1, typeof(tk2dBaseSprite));
			EventObject arg0 = null;
			
			// Only userdata is accepted as the new value, which in practice is the EventObject
			// that + or - produced from the getter's result.
			if (LuaDLL.lua_isuserdata(L, 2) != 0)
			{
				arg0 = (EventObject)ToLua.ToObject(L, 2);
			}
			else
			{				
				// A plain assignment, such as a Lua function or nil on the right-hand side, is
				// refused with this message rather than replacing the handler list.
				return LuaDLL.luaL_throw(L, "The event 'tk2dBaseSprite.SpriteChanged' can only appear on the left hand side of += or -= when used outside of the type 'tk2dBaseSprite'");
			}
			
			// The operation recorded by Lua's + or - decides whether the handler is attached or
			// detached; an EventObject with neither operation falls through and changes nothing.
			if (arg0.op == EventOp.Add)
			{
				// The stored function is cast to the event's delegate type; if that cast fails,
				// the catch turns the exception into a Lua error.
				Action<tk2dBaseSprite> ev = (Action<tk2dBaseSprite>)arg0.func;
				obj.SpriteChanged += ev;
			}
			else if (arg0.op == EventOp.Sub)
			{
				Action<tk2dBaseSprite> ev = (Action<tk2dBaseSprite>)arg0.func;
				// Removing a handler that was never added has no effect on the event and raises no
				// error.
				obj.SpriteChanged -= ev;
			}
			
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
