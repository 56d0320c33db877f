/*
 * Holds one static delegate field per native entry point, along with the delegate types that fix
 * each entry's parameter list, nested in the partial NativeBindings class so its other parts can
 * reach the table. No field has an initializer, so each one stays null until code assigns a
 * delegate to it, and invoking it before then throws NullReferenceException. Every delegate type
 * declared here carries SuppressUnmanagedCodeSecurity, which on .NET Framework skips the security
 * stack walk when the delegate calls into unmanaged code; newer runtimes ignore the attribute.
 * Several types repeat the same signature but remain distinct C# types, so each field accepts only
 * an instance of its own declared type.
 */
using System;
using System.Security;

internal sealed partial class NativeBindings : ComponentBase
{
	internal static partial class DelegateTable
	{
		/// <summary>
		/// The order of these fields has no effect because none of them has an initializer. Static
		/// construction therefore never depends on their sequence, and a field can be moved without
		/// changing behaviour.
		/// </summary>
		internal static ProcHandle001 procHandle001;
		internal static ProcHandleFloat002 procHandleFloat002;
		internal static ProcHandleInt003 procHandleInt003;
		internal static ProcHandleInt005 procHandleInt005;
		internal static ProcHandleUInt004 procHandleUInt004;
		internal static ProcHandleUInt006 procHandleUInt006;
		internal static ProcHandleUInt007 procHandleUInt007;
		internal static ProcHandleUInt008 procHandleUInt008;
		internal static ProcHandle009 procHandle009;
		internal static ProcHandleHandle010 procHandleHandle010;
		internal static ProcHandleHandle012 procHandleHandle012;
		internal static ProcHandleX4_011 procHandleX4_011;
		/// <summary>
		/// The invoker of this field must wrap the two middle counts as IntPtr values, for example
		/// new IntPtr(12). Plain ints do not convert implicitly to IntPtr, so passing 12 directly
		/// will not compile.
		/// </summary>
		internal static ProcHandleIntPtrX2Handle013 procHandleIntPtrX2Handle013;
		internal static ProcHandleIntPtrX3014 procHandleIntPtrX3014;
		/// <summary>
		/// This field returns a ContextHandle by value, and whatever the handle holds comes
		/// entirely from the target it is bound to. Until it is assigned, reading a result from it
		/// fails with NullReferenceException, like every other field here.
		/// </summary>
		internal static FuncHandleToHandle029 funcHandleToHandle029;
		internal static ProcUInt030 procUInt030;
		internal static ProcFloatX4031 procFloatX4031;
		internal static ProcIntX4033 procIntX4033;
		internal static ProcIntX4032 procIntX4032;
		internal static ProcFloat034 procFloat034;
		internal static ProcFloat035 procFloat035;
		internal static ProcInt050 procInt050;
		internal static ProcInt051 procInt051;
		internal static ProcInt052 procInt052;
		internal static ProcHandle054 procHandle054;
		internal static ProcHandleFloatPtr053 procHandleFloatPtr053;
		internal static ProcHandleFloatPtr055 procHandleFloatPtr055;
		internal static ProcHandleFloatPtr056 procHandleFloatPtr056;
		internal static ProcHandleIntPtr071 procHandleIntPtr071;
		internal static ProcHandleIntPtr072 procHandleIntPtr072;
		internal static ProcHandleIntPtr073 procHandleIntPtr073;
		internal static ProcFloatX4075 procFloatX4075;
		internal static ProcByteX4074 procByteX4074;
		internal static ProcIntX4076 procIntX4076;
		internal static ProcIntX4077 procIntX4077;
		/// <summary>
		/// Each of the four bool arguments is marshaled by value as a four-byte Win32 BOOL, so true
		/// arrives as 1 and false as 0 rather than as one-byte values.
		/// </summary>
		internal static ProcBoolX4092 procBoolX4092;
		internal static ProcIntHandleIntIntPtr093 procIntHandleIntIntPtr093;
		internal static ProcHandleIntHandleIntX5IntPtr094 procHandleIntHandleIntX5IntPtr094;
		internal static ProcHandleIntX5HandleIntIntPtr096 procHandleIntX5HandleIntIntPtr096;
		internal static ProcHandleIntHandleIntX6095 procHandleIntHandleIntX6095;
		internal static ProcHandleIntX7097 procHandleIntX7097;
		internal static ProcHandle098 procHandle098;
		internal static ProcUInt113 procUInt113;
		/// <summary>
		/// This field and its neighbours procIntUIntPtr115 through procIntUIntPtr118 share the
		/// signature (int, uint*) but have five different delegate types. To reuse one target for
		/// another field, wrap it, for example new ProcIntUIntPtr115(procIntUIntPtr114), because a
		/// direct assignment between them does not compile.
		/// </summary>
		internal static ProcIntUIntPtr114 procIntUIntPtr114;
		internal static ProcIntUIntPtr115 procIntUIntPtr115;
		internal static ProcIntUIntPtr117 procIntUIntPtr117;
		internal static ProcIntUIntPtr116 procIntUIntPtr116;
		internal static ProcIntUIntPtr118 procIntUIntPtr118;
		internal static ProcHandle119 procHandle119;
		internal static ProcBool134 procBool134;
		internal static ProcFloatX2135 procFloatX2135;
		internal static ProcFloatX2136 procFloatX2136;
		internal static ProcIntX2138 procIntX2138;
		internal static ProcIntX2137 procIntX2137;
		internal static ProcHandle139 procHandle139;
		internal static ProcHandle140 procHandle140;
		internal static ProcUInt155 procUInt155;
		internal static ProcHandleIntX2156 procHandleIntX2156;
		internal static ProcHandleIntHandleIntPtr157 procHandleIntHandleIntPtr157;
		internal static ProcFloatX5159 procFloatX5159;
		internal static ProcFloatPtr158 procFloatPtr158;
		internal static ProcIntX5160 procIntX5160;
		internal static ProcIntPtr161 procIntPtr161;
		internal static ProcShortX5176 procShortX5176;
		internal static ProcShortPtr177 procShortPtr177;
		internal static ProcIntX5178 procIntX5178;
		internal static IntPointerAction intPointerAction;
		internal static ProcHandleIntPtr179 procHandleIntPtr179;
		internal static HandleSizeAction handleSizeAction;
		internal static HandleAction handleAction;
		internal static HandleOnlyAction handleOnlyAction;
		internal static UInt32Action UIntProc;
		internal static NoArgAction ParameterlessProcTwo;
		internal static UInt32ValueAction uInt32ValueAction;
		internal static ResetAction resetAction;
		internal static HandleSingleAction handleSingleAction;
		internal static HandleSinglePointerAction handleSinglePointerAction;
		internal static HandleInt32Action handleInt32Action;
		internal static HandleInt32ValueAction handleInt32ValueAction;
		internal static HandlePointerAction handlePointerAction;
		internal static HandlePointerValueAction handlePointerValueAction;
		internal static HandleTripleUInt32Action handleTripleUInt32Action;
		internal static HandleTripleUInt32Int32Action handleTripleUInt32Int32Action;
		internal static HandleSimpleAction handleSimpleAction;
		internal static SingleSextetAction FloatX6Proc;
		internal static SingleSextetCallback singleSextetCallback;
		internal static Int32SextetAction IntX6Proc;
		internal static Int32SextetCallback int32SextetCallback;
		internal static Int32UInt32PointerAction int32UInt32PointerAction;
		internal static HandleActionWide handleActionWide;
		internal static Int32UInt32PointerCallback int32UInt32PointerCallback;
		/// <summary>
		/// These three fields repeat the (int, uint*) shape of procIntUIntPtr114 through 118 under
		/// yet more distinct types, so the same wrapping rule applies when one target is shared
		/// among them.
		/// </summary>
		internal static ProcIntUIntPtr015 procIntUIntPtr015;
		internal static ProcIntUIntPtr016 procIntUIntPtr016;
		internal static ProcIntUIntPtr017 procIntUIntPtr017;
		internal static ProcHandleBoolPtr019 procHandleBoolPtr019;
		internal static ProcHandleHandleIntPtr018 procHandleHandleIntPtr018;
		internal static ProcHandleHandleIntPtr020 procHandleHandleIntPtr020;
		internal static ProcHandleFloatPtr021 procHandleFloatPtr021;
		internal static ProcHandleFloatPtr036 procHandleFloatPtr036;
		internal static ProcHandleIntPtr037 procHandleIntPtr037;
		internal static ProcHandleIntPtr038 procHandleIntPtr038;
		internal static ProcIntPtrIntUIntPtr040 procIntPtrIntUIntPtr040;
		/// <summary>
		/// The string argument of this field is converted to a temporary native copy for each call.
		/// A caller cannot receive text back through it, and the callee sees the copy only for the
		/// duration of that call.
		/// </summary>
		internal static ProcUIntIntIntPtrString039 procUIntIntIntPtrString039;
		internal static FuncToHandle041 funcToHandle041;
		internal static ProcUIntHandleIntPtr042 procUIntHandleIntPtr042;
		internal static ProcHandleIntPtr057 procHandleIntPtr057;
		internal static ProcHandleIntPtr058 procHandleIntPtr058;
		internal static ProcHandleFloatPtr059 procHandleFloatPtr059;
		internal static ProcHandleX3IntPtr061 procHandleX3IntPtr061;
		internal static ProcHandleIntPtr060 procHandleIntPtr060;
		internal static ProcHandleX2FloatPtr062 procHandleX2FloatPtr062;
		internal static ProcHandleX2IntPtr063 procHandleX2IntPtr063;
		internal static ProcHandleX2IntPtr078 procHandleX2IntPtr078;
		internal static ProcHandleX2FloatPtr079 procHandleX2FloatPtr079;
		internal static ProcHandleX2IntPtr080 procHandleX2IntPtr080;
		internal static ProcHandleX2IntPtr082 procHandleX2IntPtr082;
		internal static ProcHandleIntPtr081 procHandleIntPtr081;
		internal static ProcHandleX2IntPtr083 procHandleX2IntPtr083;
		/// <summary>
		/// The result of this field is a raw pointer-sized value with no marshaling applied, so
		/// deciding how to read it rests with the caller.
		/// </summary>
		internal static FuncHandleToIntPtr084 funcHandleToIntPtr084;
		internal static ProcHandleX2FloatPtr099 procHandleX2FloatPtr099;
		internal static ProcHandleX2IntPtr100 procHandleX2IntPtr100;
		internal static ProcHandleX2IntPtr101 procHandleX2IntPtr101;
		internal static ProcHandleX2IntPtr103 procHandleX2IntPtr103;
		internal static ProcHandleX2FloatPtr102 procHandleX2FloatPtr102;
		internal static ProcHandleX2IntPtr104 procHandleX2IntPtr104;
		internal static ProcHandleX2IntPtr105 procHandleX2IntPtr105;
		internal static ProcHandleX2FloatPtr120 procHandleX2FloatPtr120;
		internal static ProcHandleX2IntPtr121 procHandleX2IntPtr121;
		internal static ProcHandleX2IntPtr122 procHandleX2IntPtr122;
		internal static ProcHandleX2IntPtr124 procHandleX2IntPtr124;
		internal static ProcHandleX2123 procHandleX2123;
		/// <summary>
		/// The boolean results of funcUIntToBool125, 132, 141, 142, 143 and 145 all convert from a
		/// four-byte native value, where any nonzero value becomes true. For example, a native
		/// return of 2 reads as true, and only 0 reads as false.
		/// </summary>
		internal static FuncUIntToBool125 funcUIntToBool125;
		internal static FuncHandleToBool126 funcHandleToBool126;
		internal static FuncUIntToBool141 funcUIntToBool141;
		internal static FuncUIntToBool142 funcUIntToBool142;
		internal static FuncUIntToBool143 funcUIntToBool143;
		internal static FuncUIntToBool145 funcUIntToBool145;
		internal static ProcHandleX2Float144 procHandleX2Float144;
		internal static ObjectPairFloatPointerAction ObjectPairFloatPointerProc;
		internal static ObjectFloatAction ObjectFloatProc;
		internal static ObjectFloatPointerAction ObjectFloatPointerProc;
		internal static ObjectIntAction ObjectIntProc;
		internal static ProcHandleInt164 procHandleInt164;
		internal static ObjectIntPointerAction ObjectIntPointerProc;
		internal static ProcHandleIntPtr165 procHandleIntPtr165;
		internal static ObjectPairIntAction ObjectPairIntProc;
		internal static ProcHandleX2Int168 procHandleX2Int168;
		internal static HandlePairOutIntAction HandlePairOutIntProc;
		internal static HandlePairRefIntAction handlePairRefIntAction;
		internal static FloatAction FloatProc;
		internal static Int32ValueAction Int32ValueProc;
		internal static Int32Action int32Action;
		internal static VoidAction ParameterlessProc;
		internal static FloatPointerAction FloatPointerProc;
		internal static Int32PointerAction Int32PointerProc;
		internal static Int32PointerValueAction int32PointerValueAction;
		internal static VoidProcAction ParameterlessProcThree;
		internal static HandleOnlyValueAction HandleOnlyValueProc;
		internal static HandlePairIntPtrFunc handlePairIntPtrFunc;
		internal static HandlePairSingleValueAction HandlePairSingleValueProc;
		internal static HandlePairSinglePointerValueAction HandlePairSinglePointerValueProc;
		internal static HandlePairInt32ResultAction HandlePairInt32ResultProc;
		internal static HandlePairInt32ParamAction handlePairInt32ParamAction;
		internal static HandlePairInt32OutParamAction HandlePairInt32OutParamProc;
		internal static HandlePairInt32OutCallback handlePairInt32OutCallback;
		internal static Int32HandleSizeAction int32HandleSizeAction;
		internal static HandleCallback HandleCallbackProc;
		internal static HandleQuadSingleAction HandleQuadSingleProc;
		internal static HandleQuadInt32Action HandleQuadInt32Proc;
		internal static HandleQuadInt32Callback handleQuadInt32Callback;
		internal static FloatPointerCallback FloatPointerCallbackProc;
		internal static Int32PointerNotify Int32PointerNotifyProc;
		internal static Int32PointerCallback int32PointerCallback;
		internal static SingleTripleCallback SingleTripleCallbackProc;
		internal static Int32TripleCallback Int32TripleCallbackProc;
		internal static ProcIntX3022 procIntX3022;
		internal static ObjectIntNativeAction ObjectIntNativeProc;
		internal static ProcFloatX6024 procFloatX6024;
		internal static ProcFloatX6026 procFloatX6026;
		internal static ProcIntX6025 procIntX6025;
		internal static ProcIntX6027 procIntX6027;
		internal static ObjectIntAltAction ObjectIntAltProc;
		internal static ObjectFloatCallback ObjectFloatCallbackProc;
		internal static ObjectFloatPointerCallback ObjectFloatPointerCallbackProc;
		internal static ObjectIntCallback ObjectIntCallbackProc;
		internal static ProcHandleInt047 procHandleInt047;
		internal static ObjectIntPointerCallback ObjectIntPointerCallbackProc;
		internal static ProcHandleIntPtr048 procHandleIntPtr048;
		internal static FloatCallback FloatCallbackProc;
		internal static ProcHandleIntIntPtr064 procHandleIntIntPtr064;
		internal static IntCallback IntCallbackProc;
		internal static ProcInt066 procInt066;
		internal static FloatPairAction FloatPairProc;
		internal static IntPairAction IntPairProc;
		internal static ProcIntX2069 procIntX2069;
		internal static ProcVoid070 procVoid070;
		internal static ProcVoid085 procVoid085;
		/// <summary>
		/// This field needs an unsafe context at the call site, because it takes the addresses of
		/// two int locations and returns an int of its own.
		/// </summary>
		internal static FuncIntPtrX2ToInt086 funcIntPtrX2ToInt086;
		/// <summary>
		/// Four int arguments sit next to each other in this field's parameter list, so swapping
		/// two of them still compiles and silently changes the call. Argument order must be checked
		/// against the delegate declaration.
		/// </summary>
		internal static ProcIntX4HandleX2IntPtr087 IntX4HandleX2PointerProc;
		internal static ProcHandleX2IntX2089 procHandleX2IntX2089;
		internal static FourFloatAction FourFloatProc;
		internal static FourIntAction FourIntProc;
		internal static ProcIntX4091 procIntX4091;
		internal static FloatBoolAction FloatBoolProc;
		internal static IntBoolAction IntBoolProc;
		internal static ProcIntBool108 procIntBool108;
		internal static ProcFloatX3110 FloatX3Proc;
		internal static ProcIntX3109 procIntX3109;
		internal static ProcIntX3111 IntX3Proc;
		internal static FourIntCallback FourIntCallbackProc;
		internal static ProcUIntHandle127 procUIntHandle127;
		internal static ObjectCallbackAlt ObjectCallbackAltProc;
		internal static ObjectIntUIntAction ObjectIntUIntProc;
		internal static ProcUInt131 procUInt131;
		/// <summary>
		/// The three handle arguments of this field are positional and of one type, so the compiler
		/// cannot catch a mix-up between the second and third.
		/// </summary>
		internal static ProcHandleX3130 HandleX3Proc;
		internal static FuncUIntToBool132 funcUIntToBool132;
		internal static IntObjectIntNativeAction IntObjectIntNativeProc;
		internal static ObjectPairFloatActionB ObjectPairFloatProcB;
		internal static ObjectPairFloatPointerActionB ObjectPairFloatPointerProcB;
		internal static BinaryIntInvoker BinaryIntProc;
		internal static BinaryIntPointerInvoker BinaryIntPointerProc;
		internal static BinaryIntInvokerSecond BinaryIntProcSecond;
		internal static ProcHandleX2Int153 procHandleX2Int153;
		internal static BinaryIntPointerInvokerSecond BinaryIntPointerProcSecond;
		internal static ProcHandleX2IntPtr169 procHandleX2IntPtr169;
		internal static ProcHandleX2Float170 procHandleX2Float170;
		internal static ProcHandleX2FloatPtr171 procHandleX2FloatPtr171;
		internal static ProcHandleX2Int173 procHandleX2Int173;
		internal static ProcHandleX2IntPtr172 procHandleX2IntPtr172;
		internal static ProcHandleX2Int174 procHandleX2Int174;
		internal static ProcHandleX2IntPtr175 procHandleX2IntPtr175;
		internal static HandleIntervalStateAction IntervalStateProc;
		internal static BinaryFloatInvoker BinaryFloatProc;
		internal static BinaryFloatPointerInvoker BinaryFloatPointerProc;
		internal static BinaryIntInvokerThird BinaryIntProcThird;
		internal static BinaryIntPointerInvokerThird BinaryIntPointerProcThird;
		internal static BinaryIntInvokerFourth BinaryIntProcFourth;
		internal static HandlePairInt32FlagAction handlePairInt32FlagAction;
		internal static BinaryIntPointerInvokerFourth BinaryIntPointerProcFourth;
		internal static HandlePairInt32PointerOutAction handlePairInt32PointerOutAction;
		internal static HandleIntervalStateValueAction IntervalStateValueProc;
		internal static FloatTripleInvoker FloatTripleProc;
		internal static Int32TripleAction IntTripleProc;
		internal static Int32TripleValueAction int32TripleValueAction;
		internal static HandlePredicate handlePredicate;
		internal static Int32HandleSizeCallback IntHandleSizeProc;
		internal static Int32QuadAction IntQuadProc;
		internal static Int32HandleSizeNotify int32HandleSizeNotify;

		/// <summary>
		/// Takes only a handle. ProcHandle009, 054, 098, 119, 139, 140 and ObjectCallbackAlt have
		/// this exact shape too, yet each is a separate type, so their instances cannot stand in
		/// for one another without wrapping.
		/// </summary>
		[SuppressUnmanagedCodeSecurity]
		internal delegate void ProcHandle001(ContextHandle id);

		[SuppressUnmanagedCodeSecurity]
		internal delegate void ProcHandleFloat002(ContextHandle id, float clampMin);

		/// <summary>
		/// The int argument is passed by value as a 32-bit integer on every platform, unlike the
		/// IntPtr parameters further down.
		/// </summary>
		[SuppressUnmanagedCodeSecurity]
		internal delegate void ProcHandleInt003(ContextHandle id, int clampMax);

		/// <summary>
		/// The uint arguments of this and the next few types are passed as unsigned 32-bit values.
		/// A negative int has to be cast, and the cast reinterprets the bits, so (uint)(-1) becomes
		/// 4294967295.
		/// </summary>
		[SuppressUnmanagedCodeSecurity]
		internal delegate void ProcHandleUInt004(ContextHandle id, uint compareFunction);

		[SuppressUnmanagedCodeSecurity]
		internal delegate void ProcHandleInt005(ContextHandle id, int maxMipLevel);

		[SuppressUnmanagedCodeSecurity]
		internal delegate void ProcHandleUInt006(ContextHandle id, uint addressU);

		[SuppressUnmanagedCodeSecurity]
		internal delegate void ProcHandleUInt007(ContextHandle id, uint filter);

		[SuppressUnmanagedCodeSecurity]
		internal delegate void ProcHandleUInt008(ContextHandle id, uint addressV);

		[SuppressUnmanagedCodeSecurity]
		internal delegate void ProcHandle009(ContextHandle id);

		[SuppressUnmanagedCodeSecurity]
		internal delegate void ProcHandleHandle010(ContextHandle id, ContextHandle pTexture);

		[SuppressUnmanagedCodeSecurity]
		internal delegate void ProcHandleX4_011(ContextHandle id, ContextHandle pVB, ContextHandle pIB, ContextHandle pEffect);

		[SuppressUnmanagedCodeSecurity]
		internal delegate void ProcHandleHandle012(ContextHandle id, ContextHandle pVertexDeclaration);

		/// <summary>
		/// The two IntPtr parameters are pointer-sized: 4 bytes in a 32-bit process and 8 bytes in
		/// a 64-bit one. A count such as 12 must therefore be passed as new IntPtr(12), and its
		/// native width follows the process bitness.
		/// </summary>
		[SuppressUnmanagedCodeSecurity]
		internal delegate void ProcHandleIntPtrX2Handle013(ContextHandle id, IntPtr type, IntPtr primitiveCount, ContextHandle pEffect);

		/// <summary>
		/// Matches ProcHandleIntPtrX2Handle013 except for the last slot, which is a raw IntPtr
		/// instead of a ContextHandle. The caller supplies an untyped pointer-sized value there,
		/// and no handle conversion is applied.
		/// </summary>
		[SuppressUnmanagedCodeSecurity]
		internal delegate void ProcHandleIntPtrX3014(ContextHandle id, IntPtr type, IntPtr primitiveCount, IntPtr pEffect);

		/// <summary>
		/// The uint pointer is passed through without conversion, so the callee reads or writes the
		/// memory at that exact address. An address taken from a managed array element must come
		/// from a fixed statement for the whole call, because the garbage collector may otherwise
		/// move the array. The address of a stack local, such as &amp;v, needs no pinning.
		/// </summary>
		[SuppressUnmanagedCodeSecurity]
		internal unsafe delegate void ProcIntUIntPtr015(int samplerStates, uint* value);

		[SuppressUnmanagedCodeSecurity]
		internal unsafe delegate void ProcIntUIntPtr016(int samplerStates, uint* value);

		[SuppressUnmanagedCodeSecurity]
		internal unsafe delegate void ProcIntUIntPtr017(int samplerStates, uint* value);

		/// <summary>
		/// The trailing int pointer follows the same pinning rule as the other pointer parameters:
		/// it must address writable memory that stays in place until the call returns.
		/// </summary>
		[SuppressUnmanagedCodeSecurity]
		internal unsafe delegate void ProcHandleHandleIntPtr018(ContextHandle id, ContextHandle parameters, int* offset);

		/// <summary>
		/// The pointer addresses a one-byte C# bool. No marshaling conversion applies to it, unlike
		/// the by-value bool parameters elsewhere here, which travel as four-byte values.
		/// </summary>
		[SuppressUnmanagedCodeSecurity]
		internal unsafe delegate void ProcHandleBoolPtr019(ContextHandle id, bool* cloneTechnique);

		/// <summary>
		/// Unlike ProcHandleHandleIntPtr018, the last parameter is an untyped IntPtr rather than an
		/// int pointer. The caller builds it, for example from a fixed address cast to IntPtr, and
		/// this type can be invoked outside an unsafe context.
		/// </summary>
		[SuppressUnmanagedCodeSecurity]
		internal delegate void ProcHandleHandleIntPtr020(ContextHandle id, ContextHandle parameters, IntPtr out_ppEffect);

		[SuppressUnmanagedCodeSecurity]
		internal unsafe delegate void ProcHandleFloatPtr021(ContextHandle id, float* param);

		[SuppressUnmanagedCodeSecurity]
		internal delegate void ProcIntX3022(int x, int y, int width);

		/// <summary>
		/// The trailing IntPtr carries a raw pointer-sized value, while the int before it is always
		/// 32 bits wide.
		/// </summary>
		[SuppressUnmanagedCodeSecurity]
		internal delegate void ObjectIntNativeAction(ContextHandle id, int samplerIndex, IntPtr live);

		/// <summary>
		/// The six float arguments are purely positional, so reordering two of them compiles
		/// without warning and changes what the callee receives.
		/// </summary>
		[SuppressUnmanagedCodeSecurity]
		internal delegate void ProcFloatX6024(float l, float r, float b, float t, float zn, float zf);

		/// <summary>
		/// ProcIntX6025 and ProcIntX6027 declare the same six-int signature but remain distinct
		/// types.
		/// </summary>
		[SuppressUnmanagedCodeSecurity]
		internal delegate void ProcIntX6025(int x, int y, int width, int height, int minZ, int maxZ);

		[SuppressUnmanagedCodeSecurity]
		internal delegate void ProcFloatX6026(float fieldOfView, float aspectRatio, float nearPlaneDistance, float farPlaneDistance, float handedness, float minDepth);

		[SuppressUnmanagedCodeSecurity]
		internal delegate void ProcIntX6027(int x, int y, int width, int height, int minZ, int maxZ);

		[SuppressUnmanagedCodeSecurity]
		internal delegate void ObjectIntAltAction(ContextHandle id, int starting);

		/// <summary>
		/// Returns a ContextHandle by value. A field of this type yields whatever the bound target
		/// returns, and it has no result to give while the field is still null.
		/// </summary>
		[SuppressUnmanagedCodeSecurity]
		internal delegate ContextHandle FuncHandleToHandle029(ContextHandle id);

		[SuppressUnmanagedCodeSecurity]
		internal delegate void ProcUInt030(uint format);

		[SuppressUnmanagedCodeSecurity]
		internal delegate void ProcFloatX4031(float r, float g, float b, float a);

		[SuppressUnmanagedCodeSecurity]
		internal delegate void ProcIntX4032(int x, int y, int width, int height);

		[SuppressUnmanagedCodeSecurity]
		internal delegate void ProcIntX4033(int x, int y, int width, int height);

		[SuppressUnmanagedCodeSecurity]
		internal delegate void ProcFloat034(float blendFactor);

		[SuppressUnmanagedCodeSecurity]
		internal delegate void ProcFloat035(float near);

		[SuppressUnmanagedCodeSecurity]
		internal unsafe delegate void ProcHandleFloatPtr036(ContextHandle id, float* state);

		[SuppressUnmanagedCodeSecurity]
		internal unsafe delegate void ProcHandleIntPtr037(ContextHandle id, int* state);

		[SuppressUnmanagedCodeSecurity]
		internal unsafe delegate void ProcHandleIntPtr038(ContextHandle id, int* state);

		/// <summary>
		/// The string parameter is marshaled with the default character set, because no
		/// UnmanagedFunctionPointer attribute sets one. On Windows that produces a null-terminated
		/// ANSI copy; on .NET Core for other platforms it produces a UTF-8 copy. The copy exists
		/// only during the call.
		/// </summary>
		[SuppressUnmanagedCodeSecurity]
		internal unsafe delegate void ProcUIntIntIntPtrString039(uint param0, int param1, int* param2, string param3);

		/// <summary>
		/// Takes two pointers around a by-value int, so both the int and the uint location must
		/// stay fixed for the length of the call.
		/// </summary>
		[SuppressUnmanagedCodeSecurity]
		internal unsafe delegate void ProcIntPtrIntUIntPtr040(int* size, int callLength, uint* error);

		/// <summary>
		/// Takes no arguments and returns a ContextHandle, so its whole output is that return
		/// value.
		/// </summary>
		[SuppressUnmanagedCodeSecurity]
		internal delegate ContextHandle FuncToHandle041();

		/// <summary>
		/// Mixes a by-value uint and handle with a trailing int pointer. Only the pointer lets the
		/// callee hand data back to the caller.
		/// </summary>
		[SuppressUnmanagedCodeSecurity]
		internal unsafe delegate void ProcUIntHandleIntPtr042(uint usage, ContextHandle value, int* out_texture);

		/// <summary>
		/// Takes the float by value. ObjectFloatPointerCallback below takes a float pointer
		/// instead, so data passes through memory there rather than as an argument value.
		/// </summary>
		[SuppressUnmanagedCodeSecurity]
		internal delegate void ObjectFloatCallback(ContextHandle id, float level);

		[SuppressUnmanagedCodeSecurity]
		internal unsafe delegate void ObjectFloatPointerCallback(ContextHandle id, float* out_level);

		/// <summary>
		/// The int and int-pointer pair here repeats the value-versus-address split of the float
		/// pair above.
		/// </summary>
		[SuppressUnmanagedCodeSecurity]
		internal delegate void ObjectIntCallback(ContextHandle id, int lod);

		[SuppressUnmanagedCodeSecurity]
		internal unsafe delegate void ObjectIntPointerCallback(ContextHandle id, int* out_lod);

		[SuppressUnmanagedCodeSecurity]
		internal delegate void ProcHandleInt047(ContextHandle id, int priority);

		[SuppressUnmanagedCodeSecurity]
		internal unsafe delegate void ProcHandleIntPtr048(ContextHandle id, int* out_priority);

		/// <summary>
		/// Takes a single float by value and has no return value, so no result can come back
		/// through it.
		/// </summary>
		[SuppressUnmanagedCodeSecurity]
		internal delegate void FloatCallback(float lineWidth);

		/// <summary>
		/// ProcInt050, ProcInt051 and ProcInt052 declare the same (int) signature as separate
		/// types.
		/// </summary>
		[SuppressUnmanagedCodeSecurity]
		internal delegate void ProcInt050(int index);

		[SuppressUnmanagedCodeSecurity]
		internal delegate void ProcInt051(int index);

		[SuppressUnmanagedCodeSecurity]
		internal delegate void ProcInt052(int index);

		[SuppressUnmanagedCodeSecurity]
		internal unsafe delegate void ProcHandleFloatPtr053(ContextHandle id, float* parameters);

		[SuppressUnmanagedCodeSecurity]
		internal delegate void ProcHandle054(ContextHandle id);

		[SuppressUnmanagedCodeSecurity]
		internal unsafe delegate void ProcHandleFloatPtr055(ContextHandle id, float* start);

		[SuppressUnmanagedCodeSecurity]
		internal unsafe delegate void ProcHandleFloatPtr056(ContextHandle id, float* end);

		[SuppressUnmanagedCodeSecurity]
		internal unsafe delegate void ProcHandleIntPtr057(ContextHandle id, int* parameters);

		[SuppressUnmanagedCodeSecurity]
		internal unsafe delegate void ProcHandleIntPtr058(ContextHandle id, int* parameters);

		[SuppressUnmanagedCodeSecurity]
		internal unsafe delegate void ProcHandleFloatPtr059(ContextHandle id, float* parameters);

		[SuppressUnmanagedCodeSecurity]
		internal unsafe delegate void ProcHandleIntPtr060(ContextHandle id, int* parameters);

		[SuppressUnmanagedCodeSecurity]
		internal unsafe delegate void ProcHandleX3IntPtr061(ContextHandle id, ContextHandle pDest, ContextHandle pSource, int* offset);

		/// <summary>
		/// The float pointer comes after two handles. If several floats are written, the caller's
		/// buffer must be large enough for however many the callee writes.
		/// </summary>
		[SuppressUnmanagedCodeSecurity]
		internal unsafe delegate void ProcHandleX2FloatPtr062(ContextHandle id, ContextHandle pParams, float* out_left);

		[SuppressUnmanagedCodeSecurity]
		internal unsafe delegate void ProcHandleX2IntPtr063(ContextHandle id, ContextHandle pParams, int* isTransparent);

		/// <summary>
		/// The int and the IntPtr differ in width on 64-bit processes, at 4 and 8 bytes
		/// respectively.
		/// </summary>
		[SuppressUnmanagedCodeSecurity]
		internal delegate void ProcHandleIntIntPtr064(ContextHandle id, int sStart, IntPtr iStart);

		[SuppressUnmanagedCodeSecurity]
		internal delegate void IntCallback(int x);

		[SuppressUnmanagedCodeSecurity]
		internal delegate void ProcInt066(int x);

		[SuppressUnmanagedCodeSecurity]
		internal delegate void IntPairAction(int x, int y);

		[SuppressUnmanagedCodeSecurity]
		internal delegate void FloatPairAction(float x, float y);

		[SuppressUnmanagedCodeSecurity]
		internal delegate void ProcIntX2069(int x, int y);

		/// <summary>
		/// ProcVoid070 and ProcVoid085 both take nothing and return nothing, yet are distinct
		/// types.
		/// </summary>
		[SuppressUnmanagedCodeSecurity]
		internal delegate void ProcVoid070();

		[SuppressUnmanagedCodeSecurity]
		internal unsafe delegate void ProcHandleIntPtr071(ContextHandle id, int* out_clampMin);

		[SuppressUnmanagedCodeSecurity]
		internal unsafe delegate void ProcHandleIntPtr072(ContextHandle id, int* out_clampMax);

		[SuppressUnmanagedCodeSecurity]
		internal unsafe delegate void ProcHandleIntPtr073(ContextHandle id, int* out_compareFunction);

		/// <summary>
		/// Each byte argument ranges from 0 to 255. A larger int needs an explicit cast that keeps
		/// only the low eight bits in an unchecked context, so (byte)300 arrives as 44.
		/// </summary>
		[SuppressUnmanagedCodeSecurity]
		internal delegate void ProcByteX4074(byte mask, byte enables, byte zEnable, byte front);

		/// <summary>
		/// Same shape as ProcFloatX4031 and FourFloatAction, with four floats by value, but
		/// declared as its own type.
		/// </summary>
		[SuppressUnmanagedCodeSecurity]
		internal delegate void ProcFloatX4075(float r, float g, float b, float a);

		[SuppressUnmanagedCodeSecurity]
		internal delegate void ProcIntX4076(int x, int y, int width, int height);

		[SuppressUnmanagedCodeSecurity]
		internal delegate void ProcIntX4077(int x, int y, int width, int height);

		[SuppressUnmanagedCodeSecurity]
		internal unsafe delegate void ProcHandleX2IntPtr078(ContextHandle id, ContextHandle state, int* out_enable);

		[SuppressUnmanagedCodeSecurity]
		internal unsafe delegate void ProcHandleX2FloatPtr079(ContextHandle id, ContextHandle state, float* out_constant);

		[SuppressUnmanagedCodeSecurity]
		internal unsafe delegate void ProcHandleX2IntPtr080(ContextHandle id, ContextHandle state, int* out_function);

		[SuppressUnmanagedCodeSecurity]
		internal delegate void ProcHandleIntPtr081(ContextHandle id, IntPtr effect);

		[SuppressUnmanagedCodeSecurity]
		internal unsafe delegate void ProcHandleX2IntPtr082(ContextHandle id, ContextHandle state, int* value);

		[SuppressUnmanagedCodeSecurity]
		internal unsafe delegate void ProcHandleX2IntPtr083(ContextHandle id, ContextHandle state, int* out_fail);

		[SuppressUnmanagedCodeSecurity]
		internal delegate IntPtr FuncHandleToIntPtr084(ContextHandle id);

		[SuppressUnmanagedCodeSecurity]
		internal delegate void ProcVoid085();

		/// <summary>
		/// Returns an int and also hands two int addresses to the callee. A typical call inside an
		/// unsafe block takes two stack locals: int a, b; var r = funcIntPtrX2ToInt086(&amp;a,
		/// &amp;b);
		/// </summary>
		[SuppressUnmanagedCodeSecurity]
		internal unsafe delegate int FuncIntPtrX2ToInt086(int* width, int* height);

		/// <summary>
		/// Has seven parameters in the order four ints, two handles, then one IntPtr. The IntPtr at
		/// the end is the only one whose width depends on process bitness.
		/// </summary>
		[SuppressUnmanagedCodeSecurity]
		internal delegate void ProcIntX4HandleX2IntPtr087(int index, int elementCount, int startVertex, int baseVertex, ContextHandle pVertexBuffer, ContextHandle pIndexDecl, IntPtr type);

		[SuppressUnmanagedCodeSecurity]
		internal delegate void FourFloatAction(float r, float g, float b, float a);

		[SuppressUnmanagedCodeSecurity]
		internal delegate void ProcHandleX2IntX2089(ContextHandle id, ContextHandle id2, int srcSubID, int dstSubID);

		[SuppressUnmanagedCodeSecurity]
		internal delegate void FourIntAction(int x, int y, int w, int h);

		[SuppressUnmanagedCodeSecurity]
		internal delegate void ProcIntX4091(int x, int y, int width, int height);

		/// <summary>
		/// The bool arguments are marshaled by value as four-byte Win32 BOOL values, so each true
		/// becomes 1 and each false becomes 0 at the native boundary.
		/// </summary>
		[SuppressUnmanagedCodeSecurity]
		internal delegate void ProcBoolX4092(bool color, bool depth, bool stencil, bool invert);

		[SuppressUnmanagedCodeSecurity]
		internal delegate void ProcIntHandleIntIntPtr093(int param0, ContextHandle param1, int srcBlend, IntPtr buf);

		/// <summary>
		/// Differs from ProcHandleIntHandleIntX6095 only in its last parameter, an IntPtr rather
		/// than an int, so the final argument is 8 bytes wide in a 64-bit process instead of 4.
		/// </summary>
		[SuppressUnmanagedCodeSecurity]
		internal delegate void ProcHandleIntHandleIntX5IntPtr094(ContextHandle id, int subID, ContextHandle target, int dstSubID, int dstX, int dstY, int z, IntPtr flip);

		[SuppressUnmanagedCodeSecurity]
		internal delegate void ProcHandleIntHandleIntX6095(ContextHandle id, int subID, ContextHandle target, int dstSubID, int dstX, int dstY, int z, int flip);

		/// <summary>
		/// This nine-parameter list interleaves ints and handles. The handle in the seventh
		/// position separates the four-int run before it from the int and IntPtr after it.
		/// </summary>
		[SuppressUnmanagedCodeSecurity]
		internal delegate void ProcHandleIntX5HandleIntIntPtr096(ContextHandle id, int subID, int x, int y, int w, int h, ContextHandle target, int dstSubID, IntPtr buf);

		/// <summary>
		/// Takes a handle followed by seven ints. Because every argument after the handle is an
		/// int, the compiler cannot detect a reordering.
		/// </summary>
		[SuppressUnmanagedCodeSecurity]
		internal delegate void ProcHandleIntX7097(ContextHandle id, int subID, int x, int y, int w, int h, int param6, int param7);

		[SuppressUnmanagedCodeSecurity]
		internal delegate void ProcHandle098(ContextHandle id);

		/// <summary>
		/// This type and the six types through ProcHandleX2IntPtr105 share one shape, a handle, a
		/// handle and a pointer to one result value. They differ only in whether the pointer is
		/// float or int, and every type is distinct.
		/// </summary>
		[SuppressUnmanagedCodeSecurity]
		internal unsafe delegate void ProcHandleX2FloatPtr099(ContextHandle id, ContextHandle value, float* out_result);

		[SuppressUnmanagedCodeSecurity]
		internal unsafe delegate void ProcHandleX2IntPtr100(ContextHandle id, ContextHandle value, int* out_result);

		[SuppressUnmanagedCodeSecurity]
		internal unsafe delegate void ProcHandleX2IntPtr101(ContextHandle id, ContextHandle value, int* out_result);

		[SuppressUnmanagedCodeSecurity]
		internal unsafe delegate void ProcHandleX2FloatPtr102(ContextHandle id, ContextHandle value, float* out_result);

		[SuppressUnmanagedCodeSecurity]
		internal unsafe delegate void ProcHandleX2IntPtr103(ContextHandle id, ContextHandle value, int* out_result);

		[SuppressUnmanagedCodeSecurity]
		internal unsafe delegate void ProcHandleX2IntPtr104(ContextHandle id, ContextHandle value, int* out_result);

		[SuppressUnmanagedCodeSecurity]
		internal unsafe delegate void ProcHandleX2IntPtr105(ContextHandle id, ContextHandle value, int* out_result);

		/// <summary>
		/// The float is passed by value, and the bool is marshaled as a four-byte BOOL.
		/// </summary>
		[SuppressUnmanagedCodeSecurity]
		internal delegate void FloatBoolAction(float depth, bool stencil);

		[SuppressUnmanagedCodeSecurity]
		internal delegate void IntBoolAction(int targetNumber, bool data);

		[SuppressUnmanagedCodeSecurity]
		internal delegate void ProcIntBool108(int targetNumber, bool clearTarget);

		[SuppressUnmanagedCodeSecurity]
		internal delegate void ProcIntX3109(int wrapState, int textureCoordinate, int sampler);

		[SuppressUnmanagedCodeSecurity]
		internal delegate void ProcFloatX3110(float r, float g, float b);

		[SuppressUnmanagedCodeSecurity]
		internal delegate void ProcIntX3111(int colorRGB, int colorA, int sampler);

		[SuppressUnmanagedCodeSecurity]
		internal delegate void FourIntCallback(int textureFilter, int textureMipFilter, int mipLODBias, int sampler);

		[SuppressUnmanagedCodeSecurity]
		internal delegate void ProcUInt113(uint value);

		[SuppressUnmanagedCodeSecurity]
		internal unsafe delegate void ProcIntUIntPtr114(int samplerStates, uint* value);

		[SuppressUnmanagedCodeSecurity]
		internal unsafe delegate void ProcIntUIntPtr115(int samplerStates, uint* value);

		[SuppressUnmanagedCodeSecurity]
		internal unsafe delegate void ProcIntUIntPtr116(int samplerStates, uint* value);

		[SuppressUnmanagedCodeSecurity]
		internal unsafe delegate void ProcIntUIntPtr117(int samplerStates, uint* value);

		[SuppressUnmanagedCodeSecurity]
		internal unsafe delegate void ProcIntUIntPtr118(int samplerStates, uint* value);

		[SuppressUnmanagedCodeSecurity]
		internal delegate void ProcHandle119(ContextHandle id);

		[SuppressUnmanagedCodeSecurity]
		internal unsafe delegate void ProcHandleX2FloatPtr120(ContextHandle id, ContextHandle param1, float* value);

		[SuppressUnmanagedCodeSecurity]
		internal unsafe delegate void ProcHandleX2IntPtr121(ContextHandle id, ContextHandle param1, int* value);

		[SuppressUnmanagedCodeSecurity]
		internal unsafe delegate void ProcHandleX2IntPtr122(ContextHandle id, ContextHandle param1, int* value);

		[SuppressUnmanagedCodeSecurity]
		internal delegate void ProcHandleX2123(ContextHandle id, ContextHandle pEffect);

		[SuppressUnmanagedCodeSecurity]
		internal unsafe delegate void ProcHandleX2IntPtr124(ContextHandle id, ContextHandle param1, int* technique);

		/// <summary>
		/// The bool return is marshaled from a four-byte native value, so any nonzero result reads
		/// as true. A return of 2 gives true, and 0 gives false.
		/// </summary>
		[SuppressUnmanagedCodeSecurity]
		internal delegate bool FuncUIntToBool125(uint renderState);

		/// <summary>
		/// Uses the same bool return conversion as FuncUIntToBool125, but takes a handle as its
		/// argument instead of a uint.
		/// </summary>
		[SuppressUnmanagedCodeSecurity]
		internal delegate bool FuncHandleToBool126(ContextHandle id);

		[SuppressUnmanagedCodeSecurity]
		internal delegate void ProcUIntHandle127(uint renderState, ContextHandle value);

		[SuppressUnmanagedCodeSecurity]
		internal delegate void ObjectCallbackAlt(ContextHandle id);

		[SuppressUnmanagedCodeSecurity]
		internal delegate void ObjectIntUIntAction(ContextHandle id, int stride, uint usage);

		[SuppressUnmanagedCodeSecurity]
		internal delegate void ProcHandleX3130(ContextHandle id, ContextHandle vbData, ContextHandle buffer);

		[SuppressUnmanagedCodeSecurity]
		internal delegate void ProcUInt131(uint status);

		[SuppressUnmanagedCodeSecurity]
		internal delegate bool FuncUIntToBool132(uint state);

		/// <summary>
		/// A ContextHandle sits between two ints in the parameter list, and the last parameter is a
		/// pointer-sized IntPtr.
		/// </summary>
		[SuppressUnmanagedCodeSecurity]
		internal delegate void IntObjectIntNativeAction(int primitiveType, ContextHandle indexType, int primitiveCount, IntPtr indexBuffer);

		/// <summary>
		/// The single bool is marshaled by value as a four-byte BOOL.
		/// </summary>
		[SuppressUnmanagedCodeSecurity]
		internal delegate void ProcBool134(bool should);

		/// <summary>
		/// ProcFloatX2135 and ProcFloatX2136 have identical (float, float) signatures but are
		/// separate types.
		/// </summary>
		[SuppressUnmanagedCodeSecurity]
		internal delegate void ProcFloatX2135(float bias, float slopeScale);

		[SuppressUnmanagedCodeSecurity]
		internal delegate void ProcFloatX2136(float bias, float slopeScale);

		/// <summary>
		/// ProcIntX2137 and ProcIntX2138 likewise share an (int, int) shape under two distinct
		/// types.
		/// </summary>
		[SuppressUnmanagedCodeSecurity]
		internal delegate void ProcIntX2137(int targetID, int isCubeMap);

		[SuppressUnmanagedCodeSecurity]
		internal delegate void ProcIntX2138(int targetID, int usage);

		[SuppressUnmanagedCodeSecurity]
		internal delegate void ProcHandle139(ContextHandle id);

		[SuppressUnmanagedCodeSecurity]
		internal delegate void ProcHandle140(ContextHandle id);

		/// <summary>
		/// FuncUIntToBool141, 142, 143 and 145 share the (uint) to bool shape of FuncUIntToBool125
		/// and 132 and use its nonzero-is-true return conversion.
		/// </summary>
		[SuppressUnmanagedCodeSecurity]
		internal delegate bool FuncUIntToBool141(uint state);

		[SuppressUnmanagedCodeSecurity]
		internal delegate bool FuncUIntToBool142(uint state);

		[SuppressUnmanagedCodeSecurity]
		internal delegate bool FuncUIntToBool143(uint state);

		/// <summary>
		/// The trailing float is passed by value after two handles.
		/// </summary>
		[SuppressUnmanagedCodeSecurity]
		internal delegate void ProcHandleX2Float144(ContextHandle id, ContextHandle value, float depth);

		[SuppressUnmanagedCodeSecurity]
		internal delegate bool FuncUIntToBool145(uint state);

		[SuppressUnmanagedCodeSecurity]
		internal unsafe delegate void ObjectPairFloatPointerAction(ContextHandle id, ContextHandle state, float* value);

		[SuppressUnmanagedCodeSecurity]
		internal delegate void ObjectFloatAction(ContextHandle id, float value);

		[SuppressUnmanagedCodeSecurity]
		internal delegate void ObjectPairFloatActionB(ContextHandle id, ContextHandle state, float value);

		[SuppressUnmanagedCodeSecurity]
		internal unsafe delegate void ObjectPairFloatPointerActionB(ContextHandle id, ContextHandle state, float* value);

		/// <summary>
		/// BinaryIntInvoker, BinaryIntInvokerSecond and ProcHandleX2Int153 all take (handle,
		/// handle, int) and are still not interchangeable types.
		/// </summary>
		[SuppressUnmanagedCodeSecurity]
		internal delegate void BinaryIntInvoker(ContextHandle id, ContextHandle state, int value);

		[SuppressUnmanagedCodeSecurity]
		internal delegate void BinaryIntInvokerSecond(ContextHandle id, ContextHandle state, int value);

		/// <summary>
		/// The int pointer must stay valid and fixed until the call returns, just as with the other
		/// pointer parameters.
		/// </summary>
		[SuppressUnmanagedCodeSecurity]
		internal unsafe delegate void BinaryIntPointerInvoker(ContextHandle id, ContextHandle state, int* value);

		[SuppressUnmanagedCodeSecurity]
		internal delegate void ProcHandleX2Int153(ContextHandle id, ContextHandle state, int value);

		[SuppressUnmanagedCodeSecurity]
		internal unsafe delegate void BinaryIntPointerInvokerSecond(ContextHandle id, ContextHandle state, int* value);

		[SuppressUnmanagedCodeSecurity]
		internal delegate void ProcUInt155(uint index);

		[SuppressUnmanagedCodeSecurity]
		internal delegate void ProcHandleIntX2156(ContextHandle id, int channels, int vertexOffset);

		/// <summary>
		/// The last argument is a raw IntPtr that follows a handle. The caller keeps whatever it
		/// points to alive for the length of the call.
		/// </summary>
		[SuppressUnmanagedCodeSecurity]
		internal delegate void ProcHandleIntHandleIntPtr157(ContextHandle id, int channels, ContextHandle indexData, IntPtr indxData2);

		/// <summary>
		/// Takes a lone float pointer, so the callee alone determines how many floats it reads or
		/// writes there. The buffer has to cover at least that many.
		/// </summary>
		[SuppressUnmanagedCodeSecurity]
		internal unsafe delegate void ProcFloatPtr158(float* param0);

		/// <summary>
		/// The five float arguments are positional and of one type, so an argument mix-up cannot be
		/// caught at compile time.
		/// </summary>
		[SuppressUnmanagedCodeSecurity]
		internal delegate void ProcFloatX5159(float param0, float param1, float param2, float param3, float param4);

		[SuppressUnmanagedCodeSecurity]
		internal delegate void ProcIntX5160(int param0, int param1, int param2, int param3, int param4);

		[SuppressUnmanagedCodeSecurity]
		internal unsafe delegate void ProcIntPtr161(int* param0);

		[SuppressUnmanagedCodeSecurity]
		internal unsafe delegate void ObjectFloatPointerAction(ContextHandle id, float* out_texCoords);

		[SuppressUnmanagedCodeSecurity]
		internal delegate void ObjectIntAction(ContextHandle id, int baseValue);

		[SuppressUnmanagedCodeSecurity]
		internal delegate void ProcHandleInt164(ContextHandle id, int minValue);

		[SuppressUnmanagedCodeSecurity]
		internal unsafe delegate void ProcHandleIntPtr165(ContextHandle id, int* param0);

		[SuppressUnmanagedCodeSecurity]
		internal unsafe delegate void ObjectIntPointerAction(ContextHandle id, int* param0);

		[SuppressUnmanagedCodeSecurity]
		internal delegate void ObjectPairIntAction(ContextHandle id, ContextHandle mipObject, int selectIndex);

		[SuppressUnmanagedCodeSecurity]
		internal delegate void ProcHandleX2Int168(ContextHandle id, ContextHandle coreObject, int type);

		/// <summary>
		/// The handle in the second position is passed by value like the others, so only the int
		/// pointer can carry data back to the caller.
		/// </summary>
		[SuppressUnmanagedCodeSecurity]
		internal unsafe delegate void ProcHandleX2IntPtr169(ContextHandle id, ContextHandle out_param, int* param1);

		[SuppressUnmanagedCodeSecurity]
		internal delegate void ProcHandleX2Float170(ContextHandle id, ContextHandle out_mip, float param1);

		[SuppressUnmanagedCodeSecurity]
		internal unsafe delegate void ProcHandleX2FloatPtr171(ContextHandle id, ContextHandle param1, float* out_temp);

		/// <summary>
		/// The int pointer is the only parameter through which data can return to the caller.
		/// </summary>
		[SuppressUnmanagedCodeSecurity]
		internal unsafe delegate void ProcHandleX2IntPtr172(ContextHandle id, ContextHandle param1, int* out_param);

		[SuppressUnmanagedCodeSecurity]
		internal delegate void ProcHandleX2Int173(ContextHandle id, ContextHandle param1, int semantic);

		[SuppressUnmanagedCodeSecurity]
		internal delegate void ProcHandleX2Int174(ContextHandle id, ContextHandle param1, int semantic);

		[SuppressUnmanagedCodeSecurity]
		internal unsafe delegate void ProcHandleX2IntPtr175(ContextHandle id, ContextHandle param1, int* out_semantic);

		/// <summary>
		/// Each short holds -32768 to 32767. A larger int cast in an unchecked context wraps
		/// around, so (short)40000 arrives as -25536.
		/// </summary>
		[SuppressUnmanagedCodeSecurity]
		internal delegate void ProcShortX5176(short left, short top, short right, short bottom, short backface);

		/// <summary>
		/// Passes the address of a 16-bit short. Writing through it changes two bytes, not four.
		/// </summary>
		[SuppressUnmanagedCodeSecurity]
		internal unsafe delegate void ProcShortPtr177(short* out_left);

		/// <summary>
		/// The leading int is followed by four more ints, so all five arguments are positional and
		/// of one type.
		/// </summary>
		[SuppressUnmanagedCodeSecurity]
		internal delegate void ProcIntX5178(int index, int x, int y, int width, int height);

		/// <summary>
		/// The IntPtr is handed over unchanged. If it addresses managed memory, that memory must be
		/// pinned or on the stack for the whole call.
		/// </summary>
		[SuppressUnmanagedCodeSecurity]
		internal delegate void ProcHandleIntPtr179(ContextHandle id, IntPtr clearColor);
	}
}
