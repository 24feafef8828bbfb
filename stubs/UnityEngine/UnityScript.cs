// Stand-in of the UnityScript runtime: the two members that the scripts converted from UnityScript
// call. Dynamic calls hand on to Boo's RuntimeServices (the Boo.Lang package). Not the engine.
using System;
using Boo.Lang.Runtime;

namespace UnityScript.Lang
{
    public static class UnityRuntimeServices
    {
        public static object Invoke(object target, string name, object[] args, Type scriptBaseType)
        {
            return RuntimeServices.Invoke(target, name, args);
        }

        public static object GetProperty(object target, string name)
        {
            return RuntimeServices.GetProperty(target, name);
        }
    }
}
