/*
 * Declares native-callback delegate signatures nested in NativeBindings.DelegateTable, and two
 * PrioritizedItem parsers that read integers after letter markers in a text line. MarkerParser
 * stores the integer after 'M' in its own field, while FlagParser turns the integers after 'A' and
 * 'B' into the two mirror flags of a GraphicsState. Both parsers run the same sequence: a null
 * input returns 100, input missing a prefix fetched from StringTable returns 200, then
 * MarkerScanner finds a marker and reads the integer after it. The delegates and the parsers do
 * not call each other in this code.
 */
using System;

internal sealed partial class NativeBindings : ComponentBase
{

	internal static partial class DelegateTable
	{
		
		/// <summary>
		/// Every delegate here carries SuppressUnmanagedCodeSecurity, so in .NET Framework
		/// code-access security the permission check for calls into unmanaged code is not repeated
		/// with a full stack walk on each call. Callers in this assembly therefore decide who may
		/// reach them.
		/// </summary>
		[System.Security.SuppressUnmanagedCodeSecurity()]
		internal unsafe delegate void IntPointerAction( int *dummy );
		[System.Security.SuppressUnmanagedCodeSecurity()]
		internal delegate void HandleSizeAction( ContextHandle dyc, IntPtr functionPtr );
		[System.Security.SuppressUnmanagedCodeSecurity()]
		internal delegate void HandleAction( ContextHandle dyc );
		[System.Security.SuppressUnmanagedCodeSecurity()]
		internal unsafe delegate void HandlePairOutIntAction( ContextHandle dyc, ContextHandle obj, int *retvalue );
		[System.Security.SuppressUnmanagedCodeSecurity()]
		internal unsafe delegate void HandlePairRefIntAction( ContextHandle dyc, ContextHandle linz, int *retvalue );
		[System.Security.SuppressUnmanagedCodeSecurity()]
		internal delegate void FloatAction( float val );
		[System.Security.SuppressUnmanagedCodeSecurity()]
		internal delegate void Int32Action( int val );
		[System.Security.SuppressUnmanagedCodeSecurity()]
		internal delegate void Int32ValueAction( int val );
		[System.Security.SuppressUnmanagedCodeSecurity()]
		internal delegate void VoidAction();
		[System.Security.SuppressUnmanagedCodeSecurity()]
		internal unsafe delegate void FloatPointerAction( float *period );
		[System.Security.SuppressUnmanagedCodeSecurity()]
		internal delegate void HandleIntervalStateAction( ContextHandle dyc, int swx, int swy, int swz, int twx, int twy, ContextHandle back, ContextHandle forward, IntPtr background );
		[System.Security.SuppressUnmanagedCodeSecurity()]
		internal delegate void BinaryFloatInvoker( ContextHandle dyc, ContextHandle obj, float val );
		[System.Security.SuppressUnmanagedCodeSecurity()]
		internal unsafe delegate void BinaryFloatPointerInvoker( ContextHandle dyc, ContextHandle obj, float *val );
		[System.Security.SuppressUnmanagedCodeSecurity()]
		internal unsafe delegate void BinaryIntPointerInvokerThird( ContextHandle dyc, ContextHandle obj, int *val );
		[System.Security.SuppressUnmanagedCodeSecurity()]
		internal delegate void BinaryIntInvokerThird( ContextHandle dyc, ContextHandle obj, int val );
		[System.Security.SuppressUnmanagedCodeSecurity()]
		internal delegate void BinaryIntInvokerFourth( ContextHandle dyc, ContextHandle obj, int val );
		[System.Security.SuppressUnmanagedCodeSecurity()]
		internal delegate void HandlePairInt32FlagAction( ContextHandle dyc, ContextHandle obj, int val );
		[System.Security.SuppressUnmanagedCodeSecurity()]
		internal delegate void HandleOnlyAction( ContextHandle dyc );
		[System.Security.SuppressUnmanagedCodeSecurity()]
		internal delegate void UInt32Action( uint num );
		[System.Security.SuppressUnmanagedCodeSecurity()]
		internal delegate void NoArgAction();
		[System.Security.SuppressUnmanagedCodeSecurity()]
		internal delegate void ResetAction();
		[System.Security.SuppressUnmanagedCodeSecurity()]
		internal delegate void UInt32ValueAction( uint num );
		[System.Security.SuppressUnmanagedCodeSecurity()]
		internal delegate void HandleSingleAction( ContextHandle dyc, float val );
		[System.Security.SuppressUnmanagedCodeSecurity()]
		internal unsafe delegate void HandleSinglePointerAction( ContextHandle dyc, float *val );
		[System.Security.SuppressUnmanagedCodeSecurity()]
		internal unsafe delegate void Int32PointerAction( int *args );
		[System.Security.SuppressUnmanagedCodeSecurity()]
		internal unsafe delegate void Int32PointerValueAction( int *note );
		[System.Security.SuppressUnmanagedCodeSecurity()]
		internal delegate void VoidProcAction();
		[System.Security.SuppressUnmanagedCodeSecurity()]
		internal delegate IntPtr HandlePairIntPtrFunc( ContextHandle dyc, ContextHandle obj );
		[System.Security.SuppressUnmanagedCodeSecurity()]
		internal delegate void HandleOnlyValueAction( ContextHandle dyc );
		[System.Security.SuppressUnmanagedCodeSecurity()]
		internal delegate void HandlePairSingleValueAction( ContextHandle dyc, ContextHandle obj, float val );
		[System.Security.SuppressUnmanagedCodeSecurity()]
		internal unsafe delegate void HandlePairSinglePointerValueAction( ContextHandle dyc, ContextHandle obj, float *val );
		[System.Security.SuppressUnmanagedCodeSecurity()]
		internal unsafe delegate void BinaryIntPointerInvokerFourth( ContextHandle dyc, ContextHandle obj, int *val );
		[System.Security.SuppressUnmanagedCodeSecurity()]
		internal unsafe delegate void HandlePairInt32PointerOutAction( ContextHandle dyc, ContextHandle obj, int *val );
		[System.Security.SuppressUnmanagedCodeSecurity()]
		internal delegate void HandleIntervalStateValueAction( ContextHandle dyc, int swx, int swy, int swz, int twx, int twy, ContextHandle back, ContextHandle forward, IntPtr background );
		[System.Security.SuppressUnmanagedCodeSecurity()]
		internal delegate void Int32TripleAction( int r, int g, int b );
		[System.Security.SuppressUnmanagedCodeSecurity()]
		internal delegate void FloatTripleInvoker( float r, float g, float b );
		[System.Security.SuppressUnmanagedCodeSecurity()]
		internal delegate void Int32TripleValueAction( int r, int g, int b );
		[System.Security.SuppressUnmanagedCodeSecurity()]
		internal delegate bool HandlePredicate( ContextHandle dyc );
		[System.Security.SuppressUnmanagedCodeSecurity()]
		internal delegate void HandleInt32Action( ContextHandle dyc, int note );
		[System.Security.SuppressUnmanagedCodeSecurity()]
		internal delegate void HandleInt32ValueAction( ContextHandle dyc, int note );
		[System.Security.SuppressUnmanagedCodeSecurity()]
		internal unsafe delegate void HandlePointerAction( ContextHandle dyc, int* args );
		[System.Security.SuppressUnmanagedCodeSecurity()]
		internal delegate void HandleTripleUInt32Action( ContextHandle dyc, ContextHandle file, ContextHandle password, uint flags);
		[System.Security.SuppressUnmanagedCodeSecurity()]
		internal unsafe delegate void HandlePointerValueAction(ContextHandle dyc, int* settings);
		[System.Security.SuppressUnmanagedCodeSecurity()]
		internal delegate void HandleTripleUInt32Int32Action( ContextHandle dyc, ContextHandle file, ContextHandle password, uint flags, int canOverride);
		[System.Security.SuppressUnmanagedCodeSecurity()]
		internal delegate void HandleSimpleAction( ContextHandle dyc );
		[System.Security.SuppressUnmanagedCodeSecurity()]
		internal delegate void HandlePairInt32ResultAction( ContextHandle dyc, ContextHandle orbj, int val );
		[System.Security.SuppressUnmanagedCodeSecurity()]
		internal delegate void HandlePairInt32ParamAction( ContextHandle dyc, ContextHandle file, int val );
		[System.Security.SuppressUnmanagedCodeSecurity()]
		internal unsafe delegate void HandlePairInt32OutParamAction( ContextHandle dyc, ContextHandle file, int *issue );
		[System.Security.SuppressUnmanagedCodeSecurity()]
		internal delegate void Int32HandleSizeAction( int direction, ContextHandle dyc, int axis, IntPtr param );
		[System.Security.SuppressUnmanagedCodeSecurity()]
		internal unsafe delegate void HandlePairInt32OutCallback( ContextHandle dyc, ContextHandle file, int *flags );
		[System.Security.SuppressUnmanagedCodeSecurity()]
		internal delegate void HandleCallback( ContextHandle dyc );
		[System.Security.SuppressUnmanagedCodeSecurity()]
		internal delegate void HandleQuadSingleAction( ContextHandle dyc, float x, float y, float w, float h );
		[System.Security.SuppressUnmanagedCodeSecurity()]
		internal delegate void Int32HandleSizeCallback( int direction, ContextHandle dyc, int axis, IntPtr param );
		[System.Security.SuppressUnmanagedCodeSecurity()]
		internal delegate void Int32QuadAction( int r1, int g1, int b1, int r2 );
		[System.Security.SuppressUnmanagedCodeSecurity()]
		internal delegate void Int32HandleSizeNotify( int direction, ContextHandle dyc, int axis, IntPtr param );
		[System.Security.SuppressUnmanagedCodeSecurity()]
		internal delegate void SingleSextetAction( float r1, float g1, float b1, float r2, float g2, float b2 );
		[System.Security.SuppressUnmanagedCodeSecurity()]
		internal delegate void SingleSextetCallback( float r1, float g1, float b1, float r2, float g2, float b2 );
		[System.Security.SuppressUnmanagedCodeSecurity()]
		internal delegate void Int32SextetAction( int x1, int y1, int x2, int y2, int x3, int y3 );
		[System.Security.SuppressUnmanagedCodeSecurity()]
		internal unsafe delegate void Int32UInt32PointerAction( int size, uint *retValue );
		[System.Security.SuppressUnmanagedCodeSecurity()]
		internal delegate void Int32SextetCallback( int x1, int y1, int x2, int y2, int x3, int y3 );
		[System.Security.SuppressUnmanagedCodeSecurity()]
		internal delegate void HandleActionWide( ContextHandle dyc );
		[System.Security.SuppressUnmanagedCodeSecurity()]
		internal unsafe delegate void Int32UInt32PointerCallback( int size, uint *retValue );
		[System.Security.SuppressUnmanagedCodeSecurity()]
		internal delegate void HandleQuadInt32Action( ContextHandle dyc, int x1, int y1, int x2, int y2 );
		[System.Security.SuppressUnmanagedCodeSecurity()]
		internal delegate void HandleQuadInt32Callback( ContextHandle dyc, int x1, int y1, int x2, int y2 );
		[System.Security.SuppressUnmanagedCodeSecurity()]
		internal unsafe delegate void FloatPointerCallback( float *period );
		[System.Security.SuppressUnmanagedCodeSecurity()]
		internal unsafe delegate void Int32PointerCallback( int *textmode );
		[System.Security.SuppressUnmanagedCodeSecurity()]
		internal unsafe delegate void Int32PointerNotify( int *val );
		[System.Security.SuppressUnmanagedCodeSecurity()]
		internal delegate void SingleTripleCallback( float x, float y, float z );
		[System.Security.SuppressUnmanagedCodeSecurity()]
		internal delegate void Int32TripleCallback( int r, int g, int b );
	}
}

public sealed class MarkerParser : PrioritizedItem
{
	public MarkerParser(string name, string caption, int priority) : base(name, caption, priority) { }
	/// <summary>
	/// Holds the last integer read after 'M'. It stays 0 until a parse succeeds or SetMarkerValue
	/// runs, and a failed read or a missing marker leaves it unchanged.
	/// </summary>
	private int		markerValue;

	public int GetMarkerValue ()
	{
		return markerValue;
	}

	/// <summary>
	/// Overwrites the value without any check; the next ResolveValue that finds an 'M' replaces it
	/// again.
	/// </summary>
	public void SetMarkerValue (int dat)
	{
		markerValue = dat;
	}

	public override int ResolveValue(string valueString, GraphicsState buffer)
	{
		// Starts at -1 before ReadInt writes to it through ref.
		int result = -1;
		int pos = 0;
		if( valueString == null ) 
		{
			return 100;
		}
		// String.StartsWith(string) compares using the current culture, so the prefix match
		// follows culture rules rather than an ordinal comparison.
		if( valueString.StartsWith( StringTable.Get(1491460464) ) == false ) 
		{
			return 200;
		}
		pos = 0;
		// The search starts at index 0. Any negative result counts as not found, and the range
		// check accepts positions from 0 through Length inclusive.
		pos = MarkerScanner.FindMarker( valueString, 'M', pos );
		if( pos >= 0 && pos <= valueString.Length ) 
		{
			// pos goes in as the place to start reading and comes back through ref, so after this
			// call it no longer points at the marker.
			bool readOk = MarkerScanner.ReadInt( valueString, pos, ref result, ref pos );
			if( readOk == false ) 
			{
				// A failed read returns 333 and keeps the previous markerValue.
				return 333;
			}
			markerValue = result;
		}
		// Returns 0 both after a successful read and when no 'M' is found. Callers cannot tell
		// these apart by the return value, only by whether markerValue changed.
		return 0;
	}
}

public sealed class FlagParser : PrioritizedItem
{	
	public FlagParser(string name, string caption, int priority) : base(name, caption, priority) { }
	/// <summary>
	/// Shares the null and prefix checks of MarkerParser, then reads 'A' and 'B' in that order and
	/// writes each result to the buffer as soon as it is read.
	/// </summary>
	public override int ResolveValue( string valueString, GraphicsState buffer)
	{
		// One variable serves both reads, so the value read for 'A' is still held when the 'B'
		// read begins.
		int result = 0;
		int pos = 0;
		if( valueString == null ) 
		{
			return 100;
		}
		if( valueString.StartsWith( StringTable.Get(1491435897) ) == false ) 
		{
			return 200;
		}
		pos = 0;
		pos = MarkerScanner.FindMarker( valueString, 'A', pos );
		if( pos >= 0 && pos <= valueString.Length ) 
		{
			bool readOk = MarkerScanner.ReadInt( valueString, pos, ref result, ref pos );
			if( readOk == false ) 
			{
				// A failed 'A' read returns 0 at once, so 'B' is never examined and mirror B keeps
				// its earlier state.
				return 0;
			}
			// Only exactly 1 turns the mirror on. For example, a read of 2 or -1 gives false, the
			// same as 0.
			buffer.SetMirrorA( result == 1 );
		}
		// Resetting pos makes the 'B' search start from the beginning, so 'B' is found whether it
		// comes before or after 'A' in the line.
		pos = 0;
		pos = MarkerScanner.FindMarker( valueString, 'B', pos );
		if( pos >= 0 && pos <= valueString.Length ) 
		{
			bool readOk = MarkerScanner.ReadInt( valueString, pos, ref result, ref pos );
			if( readOk == false ) 
			{
				return 0;
			}
			// Same rule as for A: if ReadInt yields 1 for 'A' and 2 for 'B', mirror A becomes true
			// and mirror B false.
			buffer.SetMirrorB( result == 1 );
		}
		// Every input that is non-null and has the prefix ends with 0, including failed reads and
		// lines with neither marker.
		return 0;
	}
}
