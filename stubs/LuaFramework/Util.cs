// Stand-in for LuaFramework's Util, an outside framework that no registry serves: it hands the Lua work on to NLua.
using System;
using System.IO;
using System.Text;
using NLua;
using UnityEngine;

namespace LuaFramework;

public static class Util
{
    static Lua lua;

    public static object[] CallMethod(string module, string func, params object[] args)
    {
        if (lua == null)
        {
            lua = new Lua();
            lua.State.Encoding = Encoding.UTF8;
            // Lua's print goes to the engine's log.
            lua.RegisterFunction("print", typeof(Debug).GetMethod("Log"));
        }
        if (lua[module] == null)
        {
            lua.DoFile(Path.Combine(AppContext.BaseDirectory, "Lua", module + ".lua"));
        }
        LuaFunction function = (LuaFunction)lua[module + "." + func];
        return function.Call(args);
    }
}
