using System;
using System.IO;
using System.Runtime.InteropServices;
using CncMachine.DirectShow;

/// <summary> A few static methods to display the property pages of the
/// filters. </summary>
[ComVisible(false)]
internal sealed class PropertyPageHelper
{
	/// <summary>
	/// Shows a modal property sheet. With objectCount 1, the ref argument passes the single object.
	/// </summary>
	[DllImport("olepro32.dll", EntryPoint = "OleCreatePropertyFrame", ExactSpelling = true, CharSet = CharSet.Unicode)]
	private static extern int OleCreatePropertyFrame(IntPtr hwndOwner, int x, int y, string caption, int objectCount,
		[In] [MarshalAs(UnmanagedType.Interface)] ref object objects, int pageCount, IntPtr pageIds, int locale, int reserved, IntPtr reservedPointer);

	/// <summary> Returns true if property pages are available. </summary>
	public static bool HasOleFrameLibrary()
	{
		// True only when the named file exists in the system directory.
		string path = Path.Combine(
			Environment.SystemDirectory, StringTable.Get(1491413410));
		return File.Exists(path);
	}

	/// <summary> Display property pages for the filter. </summary>
	/// <param name="capBuilder">CaptureGraphBuilder2 to use.</param>
	/// <param name="filter">Filter for which to display the property
	/// pages.</param>
	/// <param name="hwndOwner">Owner window.</param>
	public static bool ShowFilterPages(ICaptureGraphBuilder2 capBuilder,
		IBaseFilter filter, IntPtr hwndOwner)
	{
		object objFilter = null;
		ISpecifyPropertyPages specPages = null;
		PropertyPagesInfo uuid = new PropertyPagesInfo();
		try
		{
			objFilter = filter;
			// Filters that don't implement ISpecifyPropertyPages show no pages and return false.
			specPages = objFilter as ISpecifyPropertyPages;
			if( specPages == null )
				return false;

			// Get the propertypages from the property bag
			specPages.GetPages(out uuid);

			// Create and display the OlePropertyFrame
			OleCreatePropertyFrame(hwndOwner, 30, 30, null, 1,
				ref objFilter, uuid.cElems, uuid.pElems, 0, 0, IntPtr.Zero);

			// The frame is modal, so this returns after the user closes it.
			return true;
		}
		catch
		{
			return false;
		}
		finally
		{
			// GetPages allocates the GUID array with CoTaskMemAlloc. The caller frees it on every
			// path.
			if( uuid.pElems != IntPtr.Zero )
				 Marshal.FreeCoTaskMem(uuid.pElems);
			// The filter belongs to the caller, so it is only dropped, not released.
			specPages = null;
		}
	}

	/// <summary> Display property pages for the capture device of the
	/// device filter. </summary>
	/// <param name="capBuilder">CaptureGraphBuilder2 to use.</param>
	/// <param name="filter">Filter for which to display the property
	/// pages.</param>
	/// <param name="hwndOwner">Owner window.</param>
	public static bool ShowCapturePropertyPages(ICaptureGraphBuilder2 capBuilder,
		IBaseFilter filter, IntPtr hwndOwner)
	{
		Guid category;
		int hr;

		object iface = null;
		ISpecifyPropertyPages specPages = null;
		PropertyPagesInfo cauuid = new PropertyPagesInfo();

		try
		{
			category= PropertyPageGuids.Capture;
			Guid mediaType= FilterGuids.Interleaved;
			Guid riid= typeof(IAMStreamConfig).GUID;
			// Tries the interleaved media type first, then video. Any non-zero HRESULT counts as
			// not found.
			hr = capBuilder.FindInterface(ref category, ref mediaType, filter, ref riid, out iface);
			if( hr!=0 )
			{
				mediaType= FilterGuids.Video;
				hr = capBuilder.FindInterface(ref category, ref mediaType, filter, ref riid, out iface);
				if( hr!=0 )
					return false;
			}

			specPages = iface as ISpecifyPropertyPages;
			if( specPages == null )
				return false;

			hr = specPages.GetPages(out cauuid);
			hr = OleCreatePropertyFrame(hwndOwner, 30, 30, null, 1,
				ref iface, cauuid.cElems, cauuid.pElems, 0, 0, IntPtr.Zero);
			return true;
		}
		catch (Exception)
		{
			return false;
		}
		finally
		{
			if( cauuid.pElems != IntPtr.Zero )
				Marshal.FreeCoTaskMem(cauuid.pElems);
			specPages = null;
			// FindInterface returned its own reference, which is released here. specPages is the
			// same object, so it is only nulled.
			if( iface != null )
				Marshal.ReleaseComObject(iface);
			iface = null;
		}
	}

	/// <summary> Display property pages for the video tuner of the device
	/// filter. </summary>
	/// <param name="capBuilder">CaptureGraphBuilder2 to use.</param>
	/// <param name="filter">Filter for which to display the property
	/// pages.</param>
	/// <param name="hwndOwner">Owner window.</param>
	public static bool ShowTunerPages(ICaptureGraphBuilder2 capBuilder,
		IBaseFilter filter, IntPtr hwndOwner)
	{
		Guid category;
		int hr;

		object iface = null;
		ISpecifyPropertyPages specPages = null;
		PropertyPagesInfo cauuid = new PropertyPagesInfo();

		try
		{
			category= PropertyPageGuids.Capture;
			Guid mediaType= FilterGuids.Interleaved;
			// Same steps as ShowCapturePropertyPages, but for the IAMTVTuner interface.
			Guid riid= typeof(IAMTVTuner).GUID;
			hr = capBuilder.FindInterface(ref category, ref mediaType, filter, ref riid, out iface);
			if( hr!=0 )
			{
				mediaType= FilterGuids.Video;
				hr = capBuilder.FindInterface(ref category, ref mediaType, filter, ref riid, out iface);
				if( hr!=0 )
					return false;
			}

			specPages = iface as ISpecifyPropertyPages;
			if( specPages == null )
				return false;

			hr = specPages.GetPages(out cauuid);
			hr = OleCreatePropertyFrame(hwndOwner, 30, 30, null, 1,
				ref iface, cauuid.cElems, cauuid.pElems, 0, 0, IntPtr.Zero);
			return true;
		}
		catch (Exception)
		{
			return false;
		}
		finally
		{
			if( cauuid.pElems != IntPtr.Zero )
				Marshal.FreeCoTaskMem(cauuid.pElems);
			specPages = null;
			if( iface != null )
				Marshal.ReleaseComObject(iface);
			iface = null;
		}
	}

	/// <summary>
	/// Helper for find pins.
	/// </summary>
	public int FindUnconnectedPin( IBaseFilter filter, PinDirection dirrequired, int num, out IPin ppPin )
	{
		ppPin= null;

		int hr;
		IEnumPins epins;
		hr = filter.EnumPins( out epins );
		if( hr<0 || epins==null )
			return hr;

		IPin[] p= new IPin[1];
		do
		{
			int n;
			hr = epins.Next(1, out p, out n);
			if( hr!=0 || p[0]==null )
				break;
			PinDirection dir= (PinDirection)3; // just a number not in the enum
			hr = p[0].QueryDirection( out dir );
			if( hr==0 && dir==dirrequired && !IsPinConnected( p[0] ) )
			{
				if( num==0 )
				{
					ppPin= p[0];
					// Nulled so the pin handed to the caller is not released; break skips the
					// release below.
					p[0]= null;
					break;
				}
				else
					num--;
			}
			Marshal.ReleaseComObject( p[0] );
			p[0]= null;
		} while( hr==0 );
		Marshal.ReleaseComObject( epins );
		epins= null;

		return hr;
	}

	private static bool IsPinConnected( IPin pin )
	{
		IPin other= null;
		pin.ConnectedTo( out other );
		if( other==null )
			return false;
		Marshal.ReleaseComObject( other );
		return true;
	}
}
