/*
 * Exposes DG.Tweening.DOTweenUtil to Lua through a LuaState. Register declares the class and binds
 * each Lua name to a static callback. Each callback reads its arguments from the Lua stack by
 * position and calls the matching DOTweenUtil method. It then pushes the resulting object and
 * returns 1, the count of values pushed. Any C# exception is caught and handed to
 * toluaL_exception.
 */
using System;
using UnityEngine;
using LuaInterface;

public class DG_Tweening_DOTweenUtilWrap
{
	public static void Register(LuaState L)
	{
		// BeginClass and EndClass bracket the registrations, with System.Object given as the
		// parent type.
		L.BeginClass(typeof(DG.Tweening.DOTweenUtil), typeof(System.Object));
		L.RegFunction("ToFloat", ToFloat);
		L.RegFunction("ToVector3", ToVector3);
		L.RegFunction("ToColor", ToColor);
		// New is the Lua-side constructor and accepts no arguments.
		L.RegFunction("New", _CreateDG_Tweening_DOTweenUtil);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateDG_Tweening_DOTweenUtil(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// Only an empty call builds an object; New(1), for example, falls through to the error
			// below.
			if (count == 0)
			{
				DG.Tweening.DOTweenUtil obj = new DG.Tweening.DOTweenUtil();
				ToLua.PushObject(L, obj);
				return 1;
			}
				
			return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: DG.Tweening.DOTweenUtil.New");
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ToFloat(IntPtr L)
	{
		try
		{
            // Exactly four arguments are required, at 1-based stack positions.
            ToLua.CheckArgsCount(L, 4);
			DG.Tweening.FloatDOSetter arg0 = (DG.Tweening.FloatDOSetter)ToLua.CheckDelegate<DG.Tweening.FloatDOSetter>(L, 1);
			// Lua numbers are read as doubles and narrowed to float.
			float arg1 = (float)LuaDLL.luaL_checknumber(L, 2);
			float arg2 = (float)LuaDLL.luaL_checknumber(L, 3);
			float arg3 = (float)LuaDLL.luaL_checknumber(L, 4);
			DG.Tweening.Tween o = DG.Tweening.DOTweenUtil.ToFloat(arg0, arg1, arg2, arg3);
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
            return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ToVector3(IntPtr L)
	{
		try
		{
            ToLua.CheckArgsCount(L, 4);
			// Slot 1 holds a getter delegate and slot 2 a setter, in the order
			// DOTweenUtil.ToVector3 takes them.
			DG.Tweening.Vector3DOGetter arg0 = (DG.Tweening.Vector3DOGetter)ToLua.CheckDelegate<DG.Tweening.Vector3DOGetter>(L, 1);
			DG.Tweening.Vector3DOSetter arg1 = (DG.Tweening.Vector3DOSetter)ToLua.CheckDelegate<DG.Tweening.Vector3DOSetter>(L, 2);
			Vector3 arg2 = ToLua.ToVector3(L, 3);
			float arg3 = (float)LuaDLL.luaL_checknumber(L, 4);
			DG.Tweening.Tween o = DG.Tweening.DOTweenUtil.ToVector3(arg0, arg1, arg2, arg3);
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
            return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ToColor(IntPtr L)
	{
		try
		{
            ToLua.CheckArgsCount(L, 4);
			DG.Tweening.ColorGetter arg0 = (DG.Tweening.ColorGetter)ToLua.CheckDelegate<DG.Tweening.ColorGetter>(L, 1);
			DG.Tweening.ColorSetter arg1 = (DG.Tweening.ColorSetter)ToLua.CheckDelegate<DG.Tweening.ColorSetter>(L, 2);
			// Slot 3 is read as a Color, the same way ToVector3 reads its third slot.
			Color arg2 = ToLua.ToColor(L, 3);
			float arg3 = (float)LuaDLL.luaL_checknumber(L, 4);
			DG.Tweening.Tween o = DG.Tweening.DOTweenUtil.ToColor(arg0, arg1, arg2, arg3);
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
            return LuaDLL.toluaL_exception(L, e);
		}
	}
}
