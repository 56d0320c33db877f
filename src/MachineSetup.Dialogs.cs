/// <summary>
/// The positions the settings dialog edits besides the work offsets: the top Z, top X and table
/// centre offsets. The dialog's writes are held until CommitPositionChanges takes them all in at
/// once, so a dialog that fails part way changes none of them.
/// </summary>
public sealed partial class MachineSetup
{
	private AxisMapper.AxisMotion topOffsetZ = AxisMapper.AxisMotion.ZeroOffset;
	private AxisMapper.AxisMotion topOffsetX = AxisMapper.AxisMotion.ZeroOffset;
	private AxisMapper.AxisMotion tableCenterOffset = AxisMapper.AxisMotion.ZeroOffset;
	private readonly System.Collections.Generic.Dictionary<int, AxisMapper.AxisMotion> pendingPositions = new System.Collections.Generic.Dictionary<int, AxisMapper.AxisMotion>();

	public AxisMapper.AxisMotion GetTopOffsetZ()
	{
		return this.topOffsetZ;
	}

	public AxisMapper.AxisMotion GetTopOffsetX()
	{
		return this.topOffsetX;
	}

	public AxisMapper.AxisMotion GetTableCenterOffset()
	{
		return this.tableCenterOffset;
	}

	/// <summary>Work offset index (1 to 9) is held until the commit.</summary>
	public void SetWorkOffset(int index, AxisMapper.AxisMotion position)
	{
		this.pendingPositions[index] = position;
	}

	public void SetTopOffsetZ(AxisMapper.AxisMotion position)
	{
		this.pendingPositions[19] = position;
	}

	public void SetTopOffsetX(AxisMapper.AxisMotion position)
	{
		this.pendingPositions[20] = position;
	}

	public void SetTableCenterOffset(AxisMapper.AxisMotion position)
	{
		this.pendingPositions[21] = position;
	}

	/// <summary>Takes every held position in and clears the held set.</summary>
	public void CommitPositionChanges()
	{
		foreach (System.Collections.Generic.KeyValuePair<int, AxisMapper.AxisMotion> pending in this.pendingPositions)
		{
			if (pending.Key == 19)
			{
				this.topOffsetZ = pending.Value;
			}
			else if (pending.Key == 20)
			{
				this.topOffsetX = pending.Value;
			}
			else if (pending.Key == 21)
			{
				this.tableCenterOffset = pending.Value;
			}
			else
			{
				this.workOffsets[pending.Key] = pending.Value;
			}
		}
		this.pendingPositions.Clear();
	}

	// Names used by other callers for the same members.
	public void SetUsbAxisPosition(int index, AxisMapper.AxisMotion position) { SetWorkOffset(index, position); }
	public void SetUsbAxisPosition(AxisMapper.AxisMotion position) { SetTopOffsetZ(position); }
	public void SetAxisZeroPos(AxisMapper.AxisMotion position) { SetTopOffsetX(position); }
	public void SetAxisToolZeroPos(AxisMapper.AxisMotion position) { SetTableCenterOffset(position); }
}
