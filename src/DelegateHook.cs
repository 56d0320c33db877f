using System;
using System.Diagnostics;
using System.Reflection;

internal static class DelegateHook
{
private static bool hooked;

internal static bool IsHooked()
{
return DelegateHook.hooked;
}

/// <summary>
/// Changes the external static flag only when the requested state differs from the cached one, so
/// repeated calls do no reflection.
/// </summary>
internal static void SetHooked(bool flag)
{
if (flag && !DelegateHook.hooked)
{
Type type = Type.GetType(StringTable.Get(1491418252));
type.GetField(StringTable.Get(1491418304), (BindingFlags.NonPublic | BindingFlags.Static)).SetValue(null, true);
DelegateHook.hooked = true;
}
else if (!flag && DelegateHook.hooked)
{
Type type2 = Type.GetType(StringTable.Get(1491418252));
type2.GetField(StringTable.Get(1491418304), (BindingFlags.NonPublic | BindingFlags.Static)).SetValue(null, false);
DelegateHook.hooked = false;
}
}

/// <summary>
/// Fills every static delegate field of the nested type by resolving each field's name and type;
/// fields that fail to resolve are set to null rather than skipped.
/// </summary>
internal static void BindDelegates(Type type)
{
try
{
int num = 0;
Type type2 = type.GetNestedType(StringTable.Get(1491413274), BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public);
if (type2 == null)
{
// A missing nested type or resolver method fails at once, so no field is left half bound.
throw new InvalidOperationException(StringTable.Get(1491413258));
}
FieldInfo[] fields = type2.GetFields(BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public);
if (fields == null)
{
throw new InvalidOperationException(StringTable.Get(1491413258));
}
MethodInfo method = type.GetMethod(StringTable.Get(1491418362), BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public);
if (method == null)
{
throw new InvalidOperationException(type.ToString() + StringTable.Get(1491418135));
}
DelegateHook.DelegateResolver resolver = (DelegateHook.DelegateResolver)Delegate.CreateDelegate(typeof(DelegateHook.DelegateResolver), method);
Stopwatch stopwatch = new Stopwatch();
stopwatch.Reset();
stopwatch.Start();
FieldInfo[] array = fields;
foreach (FieldInfo fieldInfo in array)
{
Delegate @delegate = resolver(fieldInfo.Name, fieldInfo.FieldType);
if (@delegate != null)
{
num++;
}
fieldInfo.SetValue(null, @delegate);
}
// The ready flag is set only when the type declares it, and only after every field has been
// assigned.
FieldInfo field = type.GetField(StringTable.Get(1491418145), (BindingFlags.NonPublic | BindingFlags.Static | BindingFlags.Public));
if (field != null)
{
field.SetValue(null, true);
}
stopwatch.Stop();
stopwatch.Reset();
}
catch (Exception)
{
throw;
}
}

/// <summary>
/// Rebinds one delegate field and returns whether it now resolves. The field is written and the
/// ready flag set only when the resolved target differs from the current one.
/// </summary>
internal static bool TryBindField(Type type, string name)
{
bool result;
try
{
Type type2 = typeof(Context.Delegates);
if (type2 == null)
{
result = false;
}
else
{
DelegateHook.DelegateResolver resolver = (DelegateHook.DelegateResolver)Delegate.CreateDelegate(typeof(DelegateHook.DelegateResolver), type.GetMethod(StringTable.Get(1491418362), BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public));
if (resolver == null)
{
result = false;
}
else
{
FieldInfo field = type2.GetField(name, (BindingFlags.NonPublic | BindingFlags.Static | BindingFlags.Public));
if (field == null)
{
result = false;
}
else
{
Delegate @delegate = field.GetValue(null) as Delegate;
Delegate delegate2 = resolver(field.Name, field.FieldType);
if (((@delegate != null) ? @delegate.Target : null) != ((delegate2 != null) ? delegate2.Target : null))
{
field.SetValue(null, delegate2);
FieldInfo field2 = type.GetField(StringTable.Get(1491418145), (BindingFlags.NonPublic | BindingFlags.Static | BindingFlags.Public));
if (field2 != null)
{
field2.SetValue(null, true);
}
}
result = (delegate2 != null);
}
}
}
}
catch (Exception)
{
throw;
}
return result;
}

/// <summary>
/// The brush is set before Initialize so resolving procedure addresses sees the final geometry.
/// </summary>
public static ISurfaceContext CreateContext(DrawContext context, Geometry geometry, int width, int height, FrameOptions options)
{
FrameHandler frame = new FrameHandler(context, geometry, width, height, options);
frame.SetBrush(geometry);
((IProcAddressResolver)frame).Initialize();
return frame;
}

public static Geometry WrapHandle(nint handle)
{
return new CurveAdapter(handle, (CurveAdapter)null);
}

public static Geometry CreateDefault()
{
return new DefaultHandle();
}

private delegate Delegate DelegateResolver(string name, Type type);
}
