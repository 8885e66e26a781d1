// Stand-in for the host program and its library xclib: only what the add-in calls, on MoonSharp.
using System.IO;
using System.Reflection;
using MoonSharp.Interpreter;
using MoonSharp.Interpreter.Interop;

namespace xclib
{
    public class LuaFunctionNameAttribute : System.Attribute
    {
        public LuaFunctionNameAttribute(string name) { Name = name; }
        public string Name { get; }
    }

    public class LuaFramework
    {
        public readonly Script Lua = new Script();

        public void BindLuaApiClass(object api)
        {
            foreach (MethodInfo m in api.GetType().GetMethods())
                foreach (LuaFunctionNameAttribute a in m.GetCustomAttributes(typeof(LuaFunctionNameAttribute), false))
                    Lua.Globals[a.Name] = CallbackFunction.FromMethodInfo(Lua, m, api);
        }
    }

    public static class Common
    {
        public static bool IsValidFileName(string name)
        {
            return !string.IsNullOrWhiteSpace(name) && name.IndexOfAny(Path.GetInvalidPathChars()) < 0;
        }
    }

    public static class Host
    {
        public static void Main(string[] args)
        {
            LuaFramework lf = new LuaFramework();
            Assembly.LoadFrom(args[0]).GetType("xcaddin.WindowsAPI.Register").GetMethod("Reg").Invoke(null, new object[] { lf });
            lf.Lua.DoFile(args[1]);
        }
    }
}
