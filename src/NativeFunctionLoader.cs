/*
 * Fills a subclass's static delegate fields with native functions, falling back to managed
 * methods. The constructor uses reflection to find two nested types of the concrete subclass: a
 * table whose static fields are the delegate slots, and an exports type whose static non-public
 * methods are indexed by name. LoadAll fills every slot and sets the ready flag, while TryLoad
 * fills one named slot. Each slot first tries the address from the subclass's GetFunctionPointer
 * and, failing that, an export method named after the field minus its first two characters.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

internal abstract class NativeFunctionLoader {
    protected readonly Type functionTable;
    protected readonly Type exportsType;
    protected abstract IntPtr GetFunctionPointer(string name);
    protected abstract object GetLock();
    protected readonly SortedList<string, MethodInfo> exportMethods = new SortedList<string, MethodInfo>();
    private bool ready = false;

    public NativeFunctionLoader() {
        functionTable = GetType().GetNestedType(StringTable.Get(1491413274), BindingFlags.Static | BindingFlags.NonPublic)
            ?? GetType().GetNestedType("DelegateTable", BindingFlags.Static | BindingFlags.NonPublic);
        // Without an exports type, exportMethods stays empty and only native addresses can fill
        // slots.
        exportsType = GetType().GetNestedType(StringTable.Get(1491423793), BindingFlags.Static | BindingFlags.NonPublic);
        if (exportsType != null) {
            MethodInfo[] methods = exportsType.GetMethods(BindingFlags.Static | BindingFlags.NonPublic);
            // SortedList.Add throws on a repeated key, so the exports type cannot hold two methods
            // with the same name.
            exportMethods = new SortedList<string, MethodInfo>(methods.Length);
            foreach (MethodInfo method in methods) {
                exportMethods.Add(method.Name, method);
            }
        }
    }

    protected bool IsReady() {
        return ready;
    }

    protected void SetReady(bool value) {
        ready = value;
    }

    internal void LoadAll() {
        FieldInfo[] fields = functionTable.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
        if (fields == null) {
            throw new InvalidOperationException(StringTable.Get(1491413258));
        }
        // A slot that neither source resolves is set to null; each write happens under the
        // subclass's lock object.
        foreach (FieldInfo field in fields) {
            Delegate loaded = LoadDelegate(field.Name, field.FieldType);
            lock (GetLock()) {
                field.SetValue(null, loaded);
            }
        }
        ready = true;
    }

    internal bool TryLoad(string name) {
        FieldInfo field = functionTable.GetField(name, BindingFlags.Static | BindingFlags.NonPublic);
        if (field == null) {
            return false;
        }
        Delegate previous = field.GetValue(null) as Delegate;
        Delegate loaded = LoadDelegate(field.Name, field.FieldType);
        lock (GetLock()) {
            // The slot keeps its old delegate only when both the old and new delegates exist and
            // share the same Target.
            if (previous == null || loaded == null || previous.Target != loaded.Target) {
                field.SetValue(null, loaded);
            }
        }
        return loaded != null;
    }

    private Delegate LoadDelegate(string name, Type type) {
        Delegate result = ResolveDelegate(name, type);
        if (result == null) {
            MethodInfo method;
            // A field named abCompute looks up an export method named Compute.
            if (!exportMethods.TryGetValue(name.Substring(2), out method)) {
                return null;
            }
            result = Delegate.CreateDelegate(type, method);
        }
        return result;
    }

    internal Delegate ResolveDelegate(string name, Type type) {
        IntPtr address = GetFunctionPointer(name);
        // Addresses 0, 1 and 2 count as unresolved.
        if (address == IntPtr.Zero || address == new IntPtr(1) || address == new IntPtr(2)) {
            return null;
        }
        return System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer(address, type);
    }
}
