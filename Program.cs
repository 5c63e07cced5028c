/*
 * Registers the wrap on a new state, then runs the Lua file named in args[0].
 */
using Lua;

var L = new LuaInterface.LuaState();
DG_Tweening_DOTweenUtilWrap.Register(L);
await L.lua.DoFileAsync(args[0]);
