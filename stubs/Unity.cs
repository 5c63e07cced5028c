// Stand-in for Unity, DOTween (no frame loop: a tween plays at once) and tolua (handing the Lua on to
// Lua-CSharp), so that the wrap runs outside the game. Only the members that the project calls.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Lua;
using Lua.Standard;
using UnityEngine;

namespace UnityEngine
{
	public struct Vector3 { public float x, y, z; }
	public struct Color { public float r, g, b, a; }
}

namespace DG.Tweening
{
	public delegate T DOGetter<T>();
	public delegate void DOSetter<T>(T x);
	public class Tween { }

	public static class DOTween
	{
		public static Tween To<T>(DOGetter<T> getter, DOSetter<T> setter, T endValue, float duration)
		{
			setter(getter());
			setter(endValue);
			return new Tween();
		}
	}
}

namespace LuaInterface
{
	public delegate int LuaCSFunction(IntPtr L);

	public class MonoPInvokeCallbackAttribute : Attribute
	{
		public MonoPInvokeCallbackAttribute(Type type) { }
	}

	public class LuaState
	{
		internal static Dictionary<Type, LuaTable> classes = new();
		public Lua.LuaState lua = Lua.LuaState.Create();
		LuaTable current;

		public LuaState() { lua.OpenStandardLibraries(); }

		public void BeginClass(Type t, Type baseType)
		{
			// baseType is ignored in this stub, so no class table inherits from another, unlike
			// tolua, which links each class to its base type.
			lua.Environment[t.Name] = classes[t] = current = new LuaTable();
		}

		public void RegFunction(string name, LuaCSFunction fn)
		{
			current[name] = new LuaFunction(name, (context, ct) =>
			{
				var handle = GCHandle.Alloc(context);
				try { return new(fn(GCHandle.ToIntPtr(handle))); }
				finally { handle.Free(); }
			});
		}

		/// <summary>
		/// EndClass does nothing in this stub, unlike tolua, where it closes the class table that
		/// BeginClass opened.
		/// </summary>
		public void EndClass() { }
	}

	public static class LuaDLL
	{
		internal static LuaFunctionExecutionContext Context(IntPtr L) => (LuaFunctionExecutionContext)GCHandle.FromIntPtr(L).Target;
		public static int lua_gettop(IntPtr L) => Context(L).ArgumentCount;
		public static double luaL_checknumber(IntPtr L, int n) => Context(L).GetArgument<double>(n - 1);
		public static int luaL_throw(IntPtr L, string message) => throw new Exception(message);
		public static int toluaL_exception(IntPtr L, Exception e) => throw e;
	}

	class UserData : ILuaUserData
	{
		public object Value;
		public LuaTable Metatable { get; set; }
	}

	class LuaDelegate<V>(Lua.LuaState state, LuaFunction function)
	{
		public V Get() => (V)ToLua.FromTable(Call()[0].Read<LuaTable>(), typeof(V));
		public void Set(V value) => Call(value is float x ? x : ToLua.ToTable(value));
		LuaValue[] Call(params LuaValue[] args) => state.CallAsync(function, args).AsTask().GetAwaiter().GetResult();
	}

	public static class ToLua
	{
		public static void CheckArgsCount(IntPtr L, int count)
		{
			if (LuaDLL.lua_gettop(L) != count) throw new Exception($"{count} arguments expected");
		}

		public static Delegate CheckDelegate<T>(IntPtr L, int pos)
		{
			var context = LuaDLL.Context(L);
			var invoke = typeof(T).GetMethod("Invoke");
			var set = invoke.ReturnType == typeof(void);
			var type = typeof(LuaDelegate<>).MakeGenericType(set ? invoke.GetParameters()[0].ParameterType : invoke.ReturnType);
			var target = Activator.CreateInstance(type, context.State, context.GetArgument<LuaFunction>(pos - 1));
			return Delegate.CreateDelegate(typeof(T), target, set ? "Set" : "Get");
		}

		public static void PushObject(IntPtr L, object obj)
		{
			LuaDLL.Context(L).Return(new LuaValue(new UserData { Value = obj, Metatable = LuaState.classes.GetValueOrDefault(obj.GetType()) }));
		}

		public static int op_ToString(IntPtr L)
		{
			var context = LuaDLL.Context(L);
			return context.Return(((UserData)context.GetArgument<ILuaUserData>(0)).Value.ToString());
		}

		public static Vector3 ToVector3(IntPtr L, int pos) => (Vector3)FromTable(LuaDLL.Context(L).GetArgument<LuaTable>(pos - 1), typeof(Vector3));
		public static Color ToColor(IntPtr L, int pos) => (Color)FromTable(LuaDLL.Context(L).GetArgument<LuaTable>(pos - 1), typeof(Color));

		internal static object FromTable(LuaTable table, Type type)
		{
			var value = Activator.CreateInstance(type);
			foreach (var field in type.GetFields()) field.SetValue(value, table[field.Name].Read<float>());
			return value;
		}

		internal static LuaTable ToTable(object value)
		{
			var table = new LuaTable();
			foreach (var field in value.GetType().GetFields()) table[field.Name] = (float)field.GetValue(value);
			return table;
		}
	}
}
