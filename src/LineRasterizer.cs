public sealed partial class LineRasterizer
{
    /// <summary>
    /// Offsets moved by the last Step call. Step clears them first, so they are zero when nothing
    /// moved. Only the line phase ever sets StepZ.
    /// </summary>
    public int StepX;
    public int StepY;
    public int StepZ;

    /// <summary>
    /// Current arc point, measured from the origin that GetOctant uses as the center.
    /// </summary>
    private int currentX;
    private int currentY;
    private int startX;
    private int startY;
    private int endX;
    private int endY;
    private int radius;
    private sbyte direction;
    /// <summary>
    /// Arc decision variable, reset when the point enters a new octant and then adjusted by
    /// ArcStep's change on each move.
    /// </summary>
    private int decision;
    /// <summary>
    /// 0 until the first Step. GetOctant returns 1 to 8 for every point except the origin, so the
    /// first arc step resets decision.
    /// </summary>
    private byte octant;
    private int arcSteps;
    private int stepCount;
    private bool arcFinished;

    /// <summary>
    /// Line phase state: positions count progress from the line's start toward the deltas, while
    /// the doubled absolute deltas and the error terms drive integer stepping.
    /// </summary>
    private int positionX;
    private int positionY;
    private int positionZ;
    private int deltaX;
    private int deltaY;
    private int deltaZ;
    private int signX;
    private int signY;
    private int signZ;
    private int doubleAbsX;
    private int doubleAbsY;
    private int doubleAbsZ;
    private int errorX;
    private int errorY;
    private int errorZ;
    private Axis majorAxis;
    private bool lineStarted;

    /// <summary>
    /// Starts true so Step yields zero offsets until Initialize2D accepts a setup.
    /// </summary>
    public bool IsDone = true;

    public LineRasterizer()
    {
    }

    private static int Max(int a, int b)
    {
        if (a > b)
        {
            return a;
        }
        return b;
    }

    private static int Abs(int value)
    {
        if (value < 0)
        {
            return -value;
        }
        return value;
    }

    private static int Sign(int value)
    {
        if (value < 0)
        {
            return -1;
        }
        if (value > 0)
        {
            return 1;
        }
        return 0;
    }

    /// <summary>
    /// A start at the origin, a zero radius or zero steps leaves IsDone true with no motion. The
    /// end point is in the same frame as the start; after the arc, the remaining offset to it is
    /// drawn as a straight line. A negative steps count passes the guard and gives one arc step.
    /// </summary>
    public void Initialize2D(int steps, int startX, int startY, int endX, int endY, int radius, sbyte direction)
    {
        if (startX == 0 && startY == 0 || (radius == 0 || steps == 0))
        {
            IsDone = true;
            return;
        }
        IsDone = false;
        this.startX = startX;
        this.startY = startY;
        this.endX = endX;
        this.endY = endY;
        currentX = this.startX;
        currentY = this.startY;
        this.radius = radius;
        this.direction = direction;
        decision = 0;
        octant = 0;
        arcSteps = steps;
        stepCount = 0;
        arcFinished = false;
        lineStarted = false;
    }

    /// <summary>
    /// Each call makes one move: exactly arcSteps arc moves, then line moves toward the end point
    /// until IsDone.
    /// </summary>
    public void Step()
    {
        StepX = 0;
        StepY = 0;
        StepZ = 0;
        if (IsDone)
        {
            return;
        }
        if (!arcFinished)
        {
            stepCount++;
            byte newOctant = GetOctant(currentX, currentY);
            if (octant != newOctant)
            {
                octant = newOctant;
                // Odd octants start decision at 3 - 2r and even ones at 2r - 3; with radius 5 that
                // is -7 or 7.
                if ((octant & 1) == 1)
                {
                    decision = -(radius << 1) + 3;
                }
                else
                {
                    decision = (radius << 1) - 3;
                }
            }
            ArcStep();
            arcFinished = stepCount >= arcSteps;
            return;
        }
        if (!lineStarted)
        {
            // The line is set up once, from wherever the arc stopped, with no Z travel; its first
            // move happens in this same call.
            InitializeLine(endX - currentX, endY - currentY, 0);
            lineStarted = true;
        }
        LineStep();
    }

    private static byte GetOctant(int x, int y)
    {
        if (x > 0 && y >= 0 && x > y)
        {
            return 1;
        }
        if (x > 0 && y >= 0 && x <= y)
        {
            return 2;
        }
        if (x <= 0 && y > 0 && -x < y)
        {
            return 3;
        }
        if (x <= 0 && y > 0 && -x >= y)
        {
            return 4;
        }
        if (x < 0 && y <= 0 && -x > -y)
        {
            return 5;
        }
        if (x < 0 && y <= 0 && -x <= -y)
        {
            return 6;
        }
        if (x >= 0 && y < 0 && x < -y)
        {
            return 7;
        }
        if (x >= 0 && y < 0 && x >= -y)
        {
            return 8;
        }
        return 0;
    }

    /// <summary>
    /// Computes the decision change from the point before it moves, then the move itself. Trace
    /// with start (5,0), radius 5, direction 1. Octant 1 resets decision to -7. Not diagonal, so
    /// change is 6 and the point moves +Y to (5,1), decision -1. Next, change 10 gives (5,2),
    /// decision 9. Then a diagonal step has change -20+8+10 = -2 and moves (-1,+1) to (4,3),
    /// decision 7.
    /// </summary>
    private void ArcStep()
    {
        int change = 0;
        byte effectiveOctant = octant;
        bool diagonal;
        // A positive direction takes a diagonal step when decision is positive. Otherwise the test
        // flips, and the change formulas of the octant four ahead, wrapping past 8, are used.
        if (direction > 0)
        {
            diagonal = decision > 0;
        }
        else
        {
            // A direction of 0 also lands here, but every offset below is scaled by direction, so
            // the point does not move.
            diagonal = decision < 0;
            effectiveOctant += 4;
            if (effectiveOctant > 8)
            {
                effectiveOctant -= 8;
            }
        }

        switch (effectiveOctant)
        {
            default:
                break;
            case 1:
                if (diagonal)
                {
                    change = -(currentX << 2) + (currentY << 2) + 10;
                }
                else
                {
                    change = (currentY << 2) + 6;
                }
                break;
            case 2:
                if (diagonal)
                {
                    change = (currentX << 2) - (currentY << 2) - 10;
                }
                else
                {
                    change = (currentX << 2) - 6;
                }
                break;
            case 3:
                if (diagonal)
                {
                    change = -(currentX << 2) - (currentY << 2) + 10;
                }
                else
                {
                    change = -(currentX << 2) + 6;
                }
                break;
            case 4:
                if (diagonal)
                {
                    change = (currentX << 2) + (currentY << 2) - 10;
                }
                else
                {
                    change = (currentY << 2) - 6;
                }
                break;
            case 5:
                if (diagonal)
                {
                    change = (currentX << 2) - (currentY << 2) + 10;
                }
                else
                {
                    change = -(currentY << 2) + 6;
                }
                break;
            case 6:
                if (diagonal)
                {
                    change = -(currentX << 2) + (currentY << 2) - 10;
                }
                else
                {
                    change = -(currentX << 2) - 6;
                }
                break;
            case 7:
                if (diagonal)
                {
                    change = (currentX << 2) + (currentY << 2) + 10;
                }
                else
                {
                    change = (currentX << 2) + 6;
                }
                break;
            case 8:
                if (diagonal)
                {
                    change = -(currentX << 2) - (currentY << 2) - 10;
                }
                else
                {
                    change = -(currentY << 2) - 6;
                }
                break;
        }

        // Moves follow the real octant, not effectiveOctant. Each octant moves along one axis and
        // adds the other on a diagonal step, so direction +1 goes from octant 1 toward octant 2
        // and -1 goes the other way.
        switch (octant)
        {
            case 1:
                if (diagonal)
                {
                    StepX = -direction;
                }
                StepY = direction;
                break;
            case 2:
                if (diagonal)
                {
                    StepY = direction;
                }
                StepX = -direction;
                break;
            case 3:
                if (diagonal)
                {
                    StepY = -direction;
                }
                StepX = -direction;
                break;
            case 4:
                if (diagonal)
                {
                    StepX = -direction;
                }
                StepY = -direction;
                break;
            case 5:
                if (diagonal)
                {
                    StepX = direction;
                }
                StepY = -direction;
                break;
            case 6:
                if (diagonal)
                {
                    StepY = -direction;
                }
                StepX = direction;
                break;
            case 7:
                if (diagonal)
                {
                    StepY = direction;
                }
                StepX = direction;
                break;
            case 8:
                if (diagonal)
                {
                    StepX = direction;
                }
                StepY = direction;
                break;
        }

        currentX += StepX;
        currentY += StepY;
        // Offsets and change are applied only after both are computed, so change reflects the
        // point before this move.
        decision += change;
    }

    /// <summary>
    /// Sets up an integer 3D line over dx, dy and dz. The axis with the largest absolute delta
    /// becomes the major one, with ties going to X, then Y, then Z. Each minor error starts at
    /// twice its delta minus the major delta. All-zero deltas choose X and finish on the first
    /// LineStep without moving.
    /// </summary>
    private void InitializeLine(int dx, int dy, int dz)
    {
        StepX = 0;
        StepY = 0;
        StepZ = 0;
        IsDone = false;
        positionX = 0;
        positionY = 0;
        positionZ = 0;
        deltaX = dx;
        deltaY = dy;
        deltaZ = dz;
        signX = Sign(deltaX);
        signY = Sign(deltaY);
        signZ = Sign(deltaZ);
        doubleAbsX = Abs(deltaX) << 1;
        doubleAbsY = Abs(deltaY) << 1;
        doubleAbsZ = Abs(deltaZ) << 1;
        if (doubleAbsX >= Max(doubleAbsY, doubleAbsZ))
        {
            majorAxis = Axis.X;
            errorY = doubleAbsY - (doubleAbsX >> 1);
            // With dz 0, as Step passes, errorZ starts at minus the major length and never grows,
            // so StepZ stays 0.
            errorZ = doubleAbsZ - (doubleAbsX >> 1);
            return;
        }
        if (doubleAbsY >= Max(doubleAbsX, doubleAbsZ))
        {
            majorAxis = Axis.Y;
            errorX = doubleAbsX - (doubleAbsY >> 1);
            errorZ = doubleAbsZ - (doubleAbsY >> 1);
            return;
        }
        if (doubleAbsZ >= Max(doubleAbsX, doubleAbsY))
        {
            majorAxis = Axis.Z;
            errorX = doubleAbsX - (doubleAbsZ >> 1);
            errorY = doubleAbsY - (doubleAbsZ >> 1);
        }
    }

    /// <summary>
    /// Advances the major axis by one on each call, and a minor axis whenever its error is
    /// non-negative, subtracting twice the major delta for that minor step. Trace dx 3, dy 1:
    /// errorY starts at 2 - 3 = -1, and the calls give (1,0), (1,1), (1,0), the last also setting
    /// IsDone.
    /// </summary>
    private void LineStep()
    {
        StepX = 0;
        StepY = 0;
        StepZ = 0;
        switch (majorAxis)
        {
            default:
                return;
            case Axis.X:
                // Checked before moving so a zero-length line ends without motion.
                if (positionX == deltaX)
                {
                    IsDone = true;
                    return;
                }
                StepX = signX;
                if (errorY >= 0)
                {
                    positionY += signY;
                    errorY -= doubleAbsX;
                    StepY = signY;
                }
                if (errorZ >= 0)
                {
                    positionZ += signZ;
                    errorZ -= doubleAbsX;
                    StepZ = signZ;
                }
                positionX += signX;
                errorY += doubleAbsY;
                errorZ += doubleAbsZ;
                // Set on the same call that makes the final move, so callers should apply StepX,
                // StepY and StepZ before testing IsDone.
                if (positionX == deltaX)
                {
                    IsDone = true;
                    return;
                }
                break;
            case Axis.Y:
                if (positionY == deltaY)
                {
                    IsDone = true;
                    return;
                }
                StepY = signY;
                if (errorX >= 0)
                {
                    positionX += signX;
                    errorX -= doubleAbsY;
                    StepX = signX;
                }
                if (errorZ >= 0)
                {
                    positionZ += signZ;
                    errorZ -= doubleAbsY;
                    StepZ = signZ;
                }
                positionY += signY;
                errorX += doubleAbsX;
                errorZ += doubleAbsZ;
                if (positionY == deltaY)
                {
                    IsDone = true;
                    return;
                }
                break;
            case Axis.Z:
                if (positionZ == deltaZ)
                {
                    IsDone = true;
                    return;
                }
                StepZ = signZ;
                if (errorX >= 0)
                {
                    positionX += signX;
                    errorX -= doubleAbsZ;
                    StepX = signX;
                }
                if (errorY >= 0)
                {
                    positionY += signY;
                    errorY -= doubleAbsZ;
                    StepY = signY;
                }
                positionZ += signZ;
                errorX += doubleAbsX;
                errorY += doubleAbsY;
                if (positionZ == deltaZ)
                {
                    IsDone = true;
                }
                break;
        }
    }
}
