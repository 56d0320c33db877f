/*
 * Holds five fixed COM GUIDs as static readonly fields and exposes four of them through named
 * read-only properties; the fifth is reached only by its field name.
 */
using System;
/// <summary>
/// COM class identifiers.
/// </summary>
[System.Runtime.InteropServices.ComVisible(false)]
internal sealed class ClassIds
{
	public static readonly Guid ComGuidA = new Guid(0x62BE5D10, 0x60EB, 0x11D0, 0xBD, 0x3B, 0x00, 0xA0, 0xC9, 0x11, 0xCE, 0x86);
	public static readonly Guid ComGuidB     = new Guid(0xE436EBB3u, 0x524F, 0x11CE, 0x9F, 0x53, 0x00, 0x20, 0xAF, 0x0B, 0xA7, 0x70);
	public static readonly Guid ComGuidC = new Guid(0xBF87B6E1u, 0x8C27, 0x11D0, 0xB3, 0xF0, 0x00, 0xAA, 0x00, 0x37, 0x61, 0xC5);
	public static readonly Guid ComGuidD = new Guid(0xC1F400A0u, 0x3F08, 0x11D3, 0x9F, 0x0B, 0x00, 0x60, 0x08, 0x03, 0x9E, 0x37);
	public static readonly Guid ComGuidE = new Guid(0xFCC152B7u, 0xF372, 0x11D0, 0x8E, 0x00, 0x00, 0xC0, 0x4F, 0xD7, 0xC0, 0x8B);

	/// <summary>
	/// Each property returns a copy of its field, so callers cannot change the stored GUID, and a
	/// caller of CreateInstance must copy it into a local because properties cannot be passed by
	/// ref.
	/// </summary>
	public static Guid SystemDeviceEnum { get { return ComGuidA; } }
	public static Guid FilterGraph { get { return ComGuidB; } }
	public static Guid CaptureGraphBuilder2 { get { return ComGuidC; } }
	public static Guid SampleGrabber { get { return ComGuidD; } }
}
