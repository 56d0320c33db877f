using System;
using System.Drawing;
using System.Runtime.InteropServices;

/// <summary>
/// Lit, textured mesh vertex: position, normal, texture coordinate and packed colour (36 bytes).
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
internal struct MeshVertex
{
	public Vector3 Position;
	public Vector3 Normal;
	public TexCoord TexCoord;
	public uint Color;

	public MeshVertex(Vector3 position, Vector3 normal, TexCoord texCoord, Color color)
	{
		this.Position = position;
		this.Normal = normal;
		this.TexCoord = texCoord;
		this.Color = ColorConverter.ColorToUInt(color);
	}

	public TexCoord Uv { get { return this.TexCoord; } set { this.TexCoord = value; } }
}

/// <summary>
/// Unlit line vertex: position and packed colour (16 bytes).
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
internal struct ClipVertex
{
	public Vector3 Position;
	public uint Color;

	public ClipVertex(Vector3 position, Color color)
	{
		this.Position = position;
		this.Color = ColorConverter.ColorToUInt(color);
	}
}

/// <summary>
/// Overlay vertex: position and normal (24 bytes).
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
internal struct OverlayVertex
{
	public Vector3 Position;
	public Vector3 Normal;

	public OverlayVertex(Vector3 position, Vector3 normal)
	{
		this.Position = position;
		this.Normal = normal;
	}
}
