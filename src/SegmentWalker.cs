/*
 * Integer stepper that walks an arc, optionally raised into a helix, one grid step per Next, and
 * reports each move in DeltaX, DeltaY and DeltaZ. Setup takes the start and end relative to the
 * arc centre, a precomputed arc step count and a Z travel. StepHelix interleaves StepArc's
 * midpoint-circle steps with Bresenham Z steps until the arc count or Z target is met. After that,
 * Next runs one Bresenham line from where the arc stopped to the requested end, and Finished turns
 * true when that line ends. FillArcStepPoints derives the step count with ClassifySegment and
 * drives a walker to build a point list.
 */
using System.Windows.Forms;

using CncMachine;

public sealed partial class SegmentWalker {
	/// <summary>
	/// Output of the latest Next: a unit or zero per axis when the turn is ±1.
	/// </summary>
	public int DeltaX;
	public int DeltaY;
	public int DeltaZ;
	/// <summary>
	/// Arc position relative to the centre, moved only by StepArc.
	/// </summary>
	private int curX;
	private int curY;
	private int startX;
	private int startY;
	private int endX;
	private int endY;
	private int radius;
	private sbyte direction;
	private int error;
	private byte octant;
	/// <summary>
	/// Arc step budget and count; arcDone ends the helix phase and lets Next start the closing
	/// line.
	/// </summary>
	private int arcSteps;
	private int arcCount;
	private bool arcDone;
	private Mode mode;
	private int arcTwice;
	private int zError;
	/// <summary>
	/// Line-phase counters measured from where the line began, used with the targets, signs and
	/// doubled extents below for Bresenham stepping.
	/// </summary>
	private int lineX;
	private int lineY;
	private int posZ;
	private int targetX;
	private int targetY;
	private int targetZ;
	private int signX;
	private int signY;
	private int signZ;
	private int twiceX;
	private int twiceY;
	private int twiceZ;
	private int errorX;
	private int errorY;
	private int errorZ;
	private bool lineStarted;
	/// <summary>
	/// True until Setup accepts a segment, so Next on an unconfigured walker reports no movement.
	/// </summary>
	public bool Finished = true;
    /// <summary>
    /// Splits the plane around the centre into octants 1 to 8, counted from the positive x axis
    /// toward positive y, and returns the octant of (x,y), with its major axis in segmentMode.
    /// first and second receive the x and y distances from the point to the octant boundary ahead:
    /// the diagonal where a coordinate equals radius, or the axis where one equals extent or zero.
    /// A positive turn looks toward the next-numbered octant. The centre yields 0, None and zeros.
    /// Example: radius 70.71, extent 100, point (100,0), turn 1 gives octant 1, YMajor, second
    /// 70.71.
    /// </summary>
    public static byte ClassifySegment(double radius,int x,int y,int extent,int turn,out Mode segmentMode,out double first,out double second){
		if ((x>0&&y>=0)&&(x>y)){
			if (turn>0){
				first=x-radius;
				second=radius-y;
			}else{
				first=extent-x;
				second=y;
			}
			segmentMode=Mode.YMajor;
			return 1;
		}
		if ((x>0&&y>=0)&&(x<=y)){
			if (turn>0){
				first=x;
				second=extent-y;
			}else{
				first=radius-x;
				second=y-radius;
			}
			segmentMode=Mode.XMajor;
			return 2;
		}
		if ((x<=0&&y>0)&&(-x<y)){
			if (turn>0){
				first=radius+x;
				second=y-radius;
			}else{
				first=-x;
				second=extent-y;
			}
			segmentMode=Mode.XMajor;
			return 3;
		}
		if ((x<=0&&y>0)&&(-x>=y)){
			if (turn>0){
				first=extent+x;
				second=y;
			}else{
				first=-x-radius;
				second=radius-y;
			}
			segmentMode=Mode.YMajor;
			return 4;
		}
		if ((x<0&&y<=0)&&(-x>-y)){
			if (turn>0){
				first=-x-radius;
				second=radius+y;
			}else{
				first=extent+x;
				second=-y;
			}
			segmentMode=Mode.YMajor;
			return 5;
		}
		if ((x<0&&y<=0)&&(-x<=-y)){
			if (turn>0){
				first=-x;
				second=extent+y;
			}else{
				first=radius+x;
				second=-y-radius;
			}
			segmentMode=Mode.XMajor;
			return 6;
		}
		if ((x>=0&&y<0)&&(x<-y)){
			if (turn>0){
				first=radius-x;
				second=-y-radius;
			}else{
				first=x;
				second=extent+y;
			}
			segmentMode=Mode.XMajor;
			return 7;
		}
		if ((x>=0&&y<0)&&(x>=-y)){
			if (turn>0){
				first=extent-x;
				second=-y;
			}else{
				first=x-radius;
				second=radius+y;
			}
			segmentMode=Mode.YMajor;
			return 8;
		}
		segmentMode=Mode.None;
		first=0.0;
		second=0.0;
		return 0;
	}

	private static int Max(int g,int i){
		if (g>i){
			return g;
		}
		return i;
	}

	private static int Abs(int g){
		if (g<0){
			return-g;
		}
		return g;
	}

	/// <summary>
	/// Same octant partition as ClassifySegment, applied by StepArc to the current position.
	/// Boundary points follow the inclusive comparisons, so (5,5) is octant 2, (0,5) is octant 3
	/// and the centre returns 0.
	/// </summary>
	public byte OctantOf(int g,int i){
		if ((g>0&&i>=0)&&(g>i)){
			return 1;
		}
		if ((g>0&&i>=0)&&(g<=i)){
			return 2;
		}
		if ((g<=0&&i>0)&&(-g<i)){
			return 3;
		}
		if ((g<=0&&i>0)&&(-g>=i)){
			return 4;
		}
		if ((g<0&&i<=0)&&(-g>-i)){
			return 5;
		}
		if ((g<0&&i<=0)&&(-g<=-i)){
			return 6;
		}
		if ((g>=0&&i<0)&&(g<-i)){
			return 7;
		}
		if ((g>=0&&i<0)&&(g>=-i)){
			return 8;
		}
		return 0;
	}

	private static int Sign(int g){
		if (g<0){
			return-1;
		}
		if (g>0){
			return 1;
		}
		return 0;
	}

	/// <summary>
	/// Advances the arc by one grid step. Entering a new octant resets the decision term to
	/// ±(2·radius−3) by octant parity; because Setup clears octant to 0, the first call always
	/// reinitialises. The sign of error chooses a diagonal over a single-axis step. For a negative
	/// direction the test flips and the increment is taken from the opposite octant (b+4, wrapped
	/// into 1..8). Deltas are ±direction, and the axis not written here keeps the zero that Next
	/// set.
	/// </summary>
	private void StepArc(){
		byte b=this.OctantOf(this.curX,this.curY);
		if (this.octant!=b){
			this.octant=b;
			if ((this.octant&1)==1){
				this.error=-(this.radius<<1)+3;
			}else{
				this.error=(this.radius<<1)-3;
			}
		}
		bool flag;
		if (this.direction>0){
			flag=(this.error>0);
		}else{
			flag=(this.error<0);
			b+=4;
			if (b>8){
				b-=8;
			}
		}
		bool diagonal=flag;
		int num=0;
		switch (b){
		case 1:
			if (diagonal){
				num=-(this.curX<<2)+(this.curY<<2)+10;
			}else{
				num=(this.curY<<2)+6;
			}
			break;
		case 2:
			if (diagonal){
				num=(this.curX<<2)-(this.curY<<2)-10;
			}else{
				num=(this.curX<<2)-6;
			}
			break;
		case 3:
			if (diagonal){
				num=-(this.curX<<2)-(this.curY<<2)+10;
			}else{
				num=-(this.curX<<2)+6;
			}
			break;
		case 4:
			if (diagonal){
				num=(this.curX<<2)+(this.curY<<2)-10;
			}else{
				num=(this.curY<<2)-6;
			}
			break;
		case 5:
			if (diagonal){
				num=(this.curX<<2)-(this.curY<<2)+10;
			}else{
				num=-(this.curY<<2)+6;
			}
			break;
		case 6:
			if (diagonal){
				num=-(this.curX<<2)+(this.curY<<2)-10;
			}else{
				num=-(this.curX<<2)-6;
			}
			break;
		case 7:
			if (diagonal){
				num=(this.curX<<2)+(this.curY<<2)+10;
			}else{
				num=(this.curX<<2)+6;
			}
			break;
		case 8:
			if (diagonal){
				num=-(this.curX<<2)-(this.curY<<2)-10;
			}else{
				num=-(this.curY<<2)-6;
			}
			break;
		default:
			break;
		}
		switch (this.octant){
		case 1:
			if (diagonal){
				this.DeltaX=-this.direction;
			}
			this.DeltaY=this.direction;
			break;
		case 2:
			if (diagonal){
				this.DeltaY=this.direction;
			}
			this.DeltaX=-this.direction;
			break;
		case 3:
			if (diagonal){
				this.DeltaY=-this.direction;
			}
			this.DeltaX=-this.direction;
			break;
		case 4:
			if (diagonal){
				this.DeltaX=-this.direction;
			}
			this.DeltaY=-this.direction;
			break;
		case 5:
			if (diagonal){
				this.DeltaX=this.direction;
			}
			this.DeltaY=-this.direction;
			break;
		case 6:
			if (diagonal){
				this.DeltaY=-this.direction;
			}
			this.DeltaX=this.direction;
			break;
		case 7:
			if (diagonal){
				this.DeltaY=this.direction;
			}
			this.DeltaX=this.direction;
			break;
		case 8:
			if (diagonal){
				this.DeltaX=this.direction;
			}
			this.DeltaY=this.direction;
			break;
		}
		this.curX+=this.DeltaX;
		this.curY+=this.DeltaY;
		// The increment was computed from the pre-move coordinates scaled by four and is added
		// only after the move, so the next call tests the updated term.
		this.error+=num;
	}

	/// <summary>
	/// Arc mode, where arc steps are at least as many as Z steps, steps the arc on every call and Z
	/// through a Bresenham term, ending when arcCount reaches arcSteps. ZMajor steps Z on every
	/// call and the arc only when zError is non-negative, ending when posZ reaches targetZ. Any
	/// other mode leaves the deltas at zero.
	/// </summary>
	private void StepHelix(){
		Mode a=this.mode;
		switch (a){
		case Mode.Arc:
			this.arcCount++;
			this.StepArc();
			if (this.errorZ>=0){
				this.posZ+=this.signZ;
				this.errorZ-=this.arcTwice;
				this.DeltaZ=this.signZ;
			}
			this.errorZ+=this.twiceZ;
			this.arcDone=(this.arcCount>=this.arcSteps);
			return;
		default:
			if (a!=Mode.ZMajor){
				return ;
			}
			break;
		}
		this.DeltaZ=this.signZ;
		if (this.zError>=0){
			this.arcCount++;
			this.StepArc();
			this.zError-=this.twiceZ;
		}
		this.posZ+=this.signZ;
		this.zError+=this.arcTwice;
		this.arcDone=(this.posZ==this.targetZ);
	}

	/// <summary>
	/// A start at the centre, a zero radius or a zero step count leaves the walker Finished with no
	/// motion. Example: 10 arc steps and deltaZ 4 give arcTwice 20 and twiceZ 8, so Arc mode with
	/// errorZ −2. Z then steps on calls 2, 4, 7 and 9, four steps spread over ten.
	/// </summary>
	public void Setup(int stepCount,int deltaZ,int fromX,int fromY,int toX,int toY,int arcRadius,sbyte turn){
		if ((fromX==0&&fromY==0)||arcRadius==0||stepCount==0){
			this.Finished=true;
			return;
		}
		this.Finished=false;
		this.startX=fromX;
		this.startY=fromY;
		this.endX=toX;
		this.endY=toY;
		this.curX=this.startX;
		this.curY=this.startY;
		this.radius=arcRadius;
		this.direction=turn;
		this.error=0;
		this.octant=0;
		this.arcSteps=stepCount;
		this.arcCount=0;
		this.arcDone=false;
		this.lineStarted=false;
		this.posZ=0;
		this.targetZ=deltaZ;
		this.signZ=SegmentWalker.Sign(this.targetZ);
		this.arcTwice=this.arcSteps<<1;
		this.twiceZ=SegmentWalker.Abs(this.targetZ)<<1;
		if (this.arcTwice>=this.twiceZ){
			this.mode=Mode.Arc;
			this.errorZ=this.twiceZ-(this.arcTwice>>1);
			return;
		}
		this.mode=Mode.ZMajor;
		this.zError=this.arcTwice-(this.twiceZ>>1);
	}
	/// <summary>
	/// Deltas are zeroed first, so a finished walker reports no movement. The closing line is set
	/// up once, from the position the arc actually reached to the requested end, which absorbs any
	/// rounding gap. It starts on the call after the arc completes and carries no Z.
	/// </summary>
	public void Next(){
		this.DeltaX=0;
		this.DeltaY=0;
		this.DeltaZ=0;
		if (this.Finished){
			return;
		}
		if (!this.arcDone){
			this.StepHelix();
			return;
		}
		if (!this.lineStarted){
			this.StartLine(this.endX-this.curX,this.endY-this.curY,0);
			this.lineStarted=true;
		}
		this.StepLine();
	}
	/// <summary>
	/// Prepares a 3D Bresenham line from a local origin to (dx,dy,dz). The axis with the largest
	/// doubled extent becomes major, with ties going to X and then Y. A zero-length line is XMajor
	/// and finishes on its first step without moving. Resetting posZ reuses the helix Z counter.
	/// </summary>
	private void StartLine(int dx,int dy,int dz){
		this.DeltaX=0;
		this.DeltaY=0;
		this.DeltaZ=0;
		this.Finished=false;
		this.lineX=0;
		this.lineY=0;
		this.posZ=0;
		this.targetX=dx;
		this.targetY=dy;
		this.targetZ=dz;
		this.signX=SegmentWalker.Sign(this.targetX);
		this.signY=SegmentWalker.Sign(this.targetY);
		this.signZ=SegmentWalker.Sign(this.targetZ);
		this.twiceX=SegmentWalker.Abs(this.targetX)<<1;
		this.twiceY=SegmentWalker.Abs(this.targetY)<<1;
		this.twiceZ=SegmentWalker.Abs(this.targetZ)<<1;
		if (this.twiceX>=SegmentWalker.Max(this.twiceY,this.twiceZ)){
			this.mode=Mode.XMajor;
			this.errorY=this.twiceY-(this.twiceX>>1);
			this.errorZ=this.twiceZ-(this.twiceX>>1);
			return;
		}
		if (this.twiceY>=SegmentWalker.Max(this.twiceX,this.twiceZ)){
			this.mode=Mode.YMajor;
			this.errorX=this.twiceX-(this.twiceY>>1);
			this.errorZ=this.twiceZ-(this.twiceY>>1);
			return;
		}
		if (this.twiceZ>=SegmentWalker.Max(this.twiceX,this.twiceY)){
			this.mode=Mode.ZMajor;
			this.errorX=this.twiceX-(this.twiceZ>>1);
			this.errorY=this.twiceY-(this.twiceZ>>1);
		}
	}
	/// <summary>
	/// Moves one unit on the major axis and, for each minor axis whose error is non-negative, one
	/// unit there as well, then adds the doubled minor extents. Finished is set on the step that
	/// reaches the target, or at entry if the target was already reached.
	/// </summary>
	private void StepLine(){
		this.DeltaX=0;
		this.DeltaY=0;
		this.DeltaZ=0;
		switch (this.mode){
		case Mode.XMajor:
			if (this.lineX==this.targetX){
				this.Finished=true;
				return;
			}
			this.DeltaX=this.signX;
			if (this.errorY>=0){
				this.lineY+=this.signY;
				this.errorY-=this.twiceX;
				this.DeltaY=this.signY;
			}
			if (this.errorZ>=0){
				this.posZ+=this.signZ;
				this.errorZ-=this.twiceX;
				this.DeltaZ=this.signZ;
			}
			this.lineX+=this.signX;
			this.errorY+=this.twiceY;
			this.errorZ+=this.twiceZ;
			if (this.lineX==this.targetX){
				this.Finished=true;
				return;
			}
			break;
		case Mode.YMajor:
			if (this.lineY==this.targetY){
				this.Finished=true;
				return;
			}
			this.DeltaY=this.signY;
			if (this.errorX>=0){
				this.lineX+=this.signX;
				this.errorX-=this.twiceY;
				this.DeltaX=this.signX;
			}
			if (this.errorZ>=0){
				this.posZ+=this.signZ;
				this.errorZ-=this.twiceY;
				this.DeltaZ=this.signZ;
			}
			this.lineY+=this.signY;
			this.errorX+=this.twiceX;
			this.errorZ+=this.twiceZ;
			if (this.lineY==this.targetY){
				this.Finished=true;
				return;
			}
			break;
		case Mode.ZMajor:
			if (this.posZ==this.targetZ){
				this.Finished=true;
				return;
			}
			this.DeltaZ=this.signZ;
			if (this.errorX>=0){
				this.lineX+=this.signX;
				this.errorX-=this.twiceZ;
				this.DeltaX=this.signX;
			}
			if (this.errorY>=0){
				this.lineY+=this.signY;
				this.errorY-=this.twiceZ;
				this.DeltaY=this.signY;
			}
			this.posZ+=this.signZ;
			this.errorX+=this.twiceX;
			this.errorY+=this.twiceY;
			if (this.posZ==this.targetZ){
				this.Finished=true;
			}
			break;
		default:
			return;
		}
	}

	/// <summary>
	/// What the walker steps along. ClassifySegment names the dominant axis of an octant with the
	/// same values; the arc and helix step counts call them by their other names.
	/// </summary>
	public enum Mode {
		None,
		XMajor,
		YMajor,
		ZMajor,
		/// <summary>
		/// Arc and ZMajor also name the two helix modes of StepHelix, while XMajor, YMajor and
		/// ZMajor name the line modes.
		/// </summary>
		Arc,
		EdgeX = XMajor,
		EdgeY = YMajor,
		ARC_CIRCULARCCW = XMajor,
		ARC_CIRCULARCW = YMajor
	}

	/// <summary>
	/// Fills points with the step positions of an arc segment as the walker produces them, with
	/// resolution steps per millimetre: the start, then one point per step. Other segments leave
	/// the collection empty.
	/// </summary>
	public static void FillArcStepPoints(Segment3 segment,double resolution,PointCollection points){
		points.Clear();
		ArcPath arc=(segment==null)?null:segment.GetArc();
		if (arc==null){
			return;
		}
		// Coordinates are rounded onto a grid of scale units per millimetre. Positions relative to
		// the arc origin are what ClassifySegment and Setup receive.
		int scale=(int)System.Math.Round(resolution);
		int u=(int)System.Math.Round(scale*arc.StartU().ToVALUE(AxisMapper.UNITS.Millimeters).Number);
		int v=(int)System.Math.Round(scale*arc.StartV().ToVALUE(AxisMapper.UNITS.Millimeters).Number);
		int w=(int)System.Math.Round(scale*arc.StartW().ToVALUE(AxisMapper.UNITS.Millimeters).Number);
		int eu=(int)System.Math.Round(scale*arc.EndU().ToVALUE(AxisMapper.UNITS.Millimeters).Number);
		int ev=(int)System.Math.Round(scale*arc.EndV().ToVALUE(AxisMapper.UNITS.Millimeters).Number);
		int ew=(int)System.Math.Round(scale*arc.EndW().ToVALUE(AxisMapper.UNITS.Millimeters).Number);
		int ou=(int)System.Math.Round(scale*arc.OriginU().ToVALUE(AxisMapper.UNITS.Millimeters).Number);
		int ov=(int)System.Math.Round(scale*arc.OriginV().ToVALUE(AxisMapper.UNITS.Millimeters).Number);
		// The radius is measured from the end point, so a start at another distance is taken up by
		// the closing line.
		int r=(int)System.Math.Round(System.Math.Sqrt(System.Math.Pow(eu-ou,2.0)+System.Math.Pow(ev-ov,2.0)));
		AxisMapper.AxisMotion start=MotionPlan.InUnits(arc.GetStartPosition(),AxisMapper.UNITS.Millimeters);
		points.Add(start);
		// Steps are counted by octants as for the arc's own step count: whole octants between
		// the start and end octants, trimmed by the partial octants at each end.
		double octant=r*System.Math.Sqrt(2.0)/2.0;
		Mode startMode,endMode;
		double start1,start2,end1,end2;
		// Example: with r 100, a start at (100,0), an end at (0,100) and a positive direction, the
		// octants are 1 and 3. That gives 2·70.71 rounded to 141, plus 71 remaining in octant 1
		// and minus 71 remaining in octant 3, so 141 steps for the quarter turn.
		int a1=ClassifySegment(octant,u-ou,v-ov,r,(int)arc.Direction(),out startMode,out start1,out start2);
		int a2=ClassifySegment(octant,eu-ou,ev-ov,r,(int)arc.Direction(),out endMode,out end1,out end2);
		int octants=a2-a1;
		if (octants<0){
			octants+=8;
		}
		// A negative direction counts octants the other way round: going from 3 to 1, the raw −2
		// becomes 6 and then 2.
		if (octants>0&&arc.Direction()<0){
			octants=8-octants;
		}
		// When start and end coincide and Sweep() exceeds 1.0, the arc is a full turn rather than
		// no travel.
		if (u==eu&&v==ev&&r>1&&arc.Sweep()>1.0){
			octants=8;
		}
		int steps=(int)System.Math.Round(octants*octant);
		if (startMode==Mode.ARC_CIRCULARCCW){
			steps+=(int)System.Math.Round(start1);
		}else if (startMode==Mode.ARC_CIRCULARCW){
			steps+=(int)System.Math.Round(start2);
		}
		if (endMode==Mode.ARC_CIRCULARCCW){
			steps-=(int)System.Math.Round(end1);
		}else if (endMode==Mode.ARC_CIRCULARCW){
			steps-=(int)System.Math.Round(end2);
		}
		// A negative total means the end lies just behind the start, within one octant, so a whole
		// revolution of steps is added.
		if (steps<0){
			steps+=(int)System.Math.Round(8*octant);
		}
		SegmentWalker walker=new SegmentWalker();
		walker.Setup(steps,ew-w,u-ou,v-ov,eu-ou,ev-ov,r,arc.Direction());
		// Finished is checked only before each Next, so the step that ends the walk is still
		// added, even when its deltas are all zero.
		while (!walker.Finished){
			walker.Next();
			u+=walker.DeltaX;
			v+=walker.DeltaY;
			w+=walker.DeltaZ;
			// Grid positions are converted back to millimetres and passed through arc.ToSegment;
			// the rotary and extra axes are copied from the start position.
			AxisMapper.AxisScalar p=arc.ToSegment(new VALUE((double)u/scale,AxisMapper.UNITS.Millimeters),new VALUE((double)v/scale,AxisMapper.UNITS.Millimeters),new VALUE((double)w/scale,AxisMapper.UNITS.Millimeters));
			points.Add(new AxisMapper.AxisMotion(p.X,p.Y,p.Z,start.GetA(),start.GetB(),start.GetC(),start.GetU(),start.GetV(),start.GetW(),AxisMapper.UNITS.Millimeters));
		}
	}
}
