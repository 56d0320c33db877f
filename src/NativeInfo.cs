using System;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

/// <summary>
/// This is required because Flags is uint, which is not CLS-compliant.
/// </summary>
[System.CLSCompliant(false)]
internal struct NativeInfo
{
	internal IntPtr Address;

	internal Identifier Identifier;

	internal IntPtr Offset;

	internal IntPtr Length;

	internal uint Flags;

	internal IntPair Details;

	/// <returns></returns>
	public override string ToString()
	{
		string format = StringTable.Get(1491418517);
		object[] args = new object[6];
		args[0] = (int)this.Identifier;
		args[1] = this.Identifier.ToString();
		// ToInt64 keeps pointer values outside the int range intact in a 64-bit process.
		args[2] = this.Address.ToInt64();
		args[3] = this.Offset.ToInt64();
		args[4] = this.Length.ToInt64();
		args[5] = this.Details;
		return string.Format(format, args);
	}
}
