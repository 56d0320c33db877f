// Stand-in for OpenGL itself: the opengl32 / libGL library and its wglGetProcAddress-style lookup of
// entry points. OpenGL is a renderer that cannot run here, so every entry point the loader asks for
// is served by a no-op that accepts the call and returns zero (0, false, IntPtr.Zero). Nothing is
// drawn. The entry point's signature is taken from the delegate field of that name in the GL
// binding classes' DelegateTable.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Reflection.Emit;
using System.Runtime.InteropServices;

internal static class GlStandIn
{
    private static readonly Dictionary<string, Delegate> served = new Dictionary<string, Delegate>();

    /// <summary>
    /// Address of the named entry point, or IntPtr.Zero when no binding table declares it.
    /// </summary>
    public static IntPtr GetProcAddress(string name)
    {
        lock (served)
        {
            Delegate entry;
            if (!served.TryGetValue(name, out entry))
            {
                Type type = FindEntryType(name);
                if (type == null)
                {
                    return IntPtr.Zero;
                }
                entry = CreateNoOp(type);
                served.Add(name, entry);
            }
            return Marshal.GetFunctionPointerForDelegate(entry);
        }
    }

    private static Type FindEntryType(string name)
    {
        foreach (Type type in typeof(GlStandIn).Assembly.GetTypes())
        {
            if (!type.IsSubclassOf(typeof(ComponentBase)))
            {
                continue;
            }
            foreach (Type table in type.GetNestedTypes(BindingFlags.Public | BindingFlags.NonPublic))
            {
                FieldInfo field = table.GetField(name, BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
                if (field != null && typeof(Delegate).IsAssignableFrom(field.FieldType))
                {
                    return field.FieldType;
                }
            }
        }
        return null;
    }

    private static Delegate CreateNoOp(Type type)
    {
        MethodInfo invoke = type.GetMethod("Invoke");
        ParameterInfo[] parameters = invoke.GetParameters();
        Type[] parameterTypes = new Type[parameters.Length];
        for (int i = 0; i < parameters.Length; i++)
        {
            parameterTypes[i] = parameters[i].ParameterType;
        }
        DynamicMethod method = new DynamicMethod("GlStandIn_" + type.Name, invoke.ReturnType, parameterTypes, typeof(GlStandIn).Module, true);
        ILGenerator il = method.GetILGenerator();
        if (invoke.ReturnType != typeof(void))
        {
            il.Emit(OpCodes.Ldloc, il.DeclareLocal(invoke.ReturnType));
        }
        il.Emit(OpCodes.Ret);
        return method.CreateDelegate(type);
    }
}
