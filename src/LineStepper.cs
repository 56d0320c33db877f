/// <summary>
/// Steps along a circular arc one unit at a time, octant by octant
/// </summary>
public sealed class LineStepper
{
    /// <summary>
    /// Set by the last Step to +direction, -direction or 0; both are cleared at the start of each
    /// Step.
    /// </summary>
    public int StepX;
    public int StepY;
    int x;
    int y;
    int endX;
    int endY;
    /// <summary>
    /// Positive values travel counterclockwise (in octant 1, y rises and x falls); negative values
    /// travel clockwise.
    /// </summary>
    sbyte direction;
    /// <summary>
    /// Starts at the value given to Configure; each move adds the exact change it makes to x*x +
    /// y*y.
    /// </summary>
    int error;
    /// <summary>
    /// Counts each entry into a different octant, including the first Step, which leaves the
    /// initial octant 0.
    /// </summary>
    int octantChanges;
    int octant;
    int targetOctant;
    int minOctantChanges;
    /// <summary>
    /// Stays true until Configure; an unconfigured stepper sits at the origin, where Step finds no
    /// octant and reports done.
    /// </summary>
    public bool IsDone = true;

    public LineStepper()
    {
    }

    /// <summary>
    /// Error term of a point against the circle of the given radius
    /// </summary>
    public int Discriminant(int x, int y, int radius, sbyte direction)
    {
        // Example: x=3, y=4, radius=5 gives 0, on the circle; radius 4 gives 9 * direction.
        return direction * (x * x + y * y - radius * radius);
    }

    /// <summary>
    /// Prime the stepper with a start point, an end point, the starting error and the direction of travel
    /// </summary>
    public void Configure(int startX, int startY, int endX, int endY, bool fullTurn, int error, sbyte direction)
    {
        IsDone = false;
        x = startX;
        y = startY;
        this.endX = endX;
        this.endY = endY;
        this.direction = direction;
        this.error = error;
        octantChanges = 0;
        octant = 0;
        minOctantChanges = 0;
        // The end test needs octantChanges above minOctantChanges: at 0 an arc may stop in the
        // octant it starts in, at 1 it must first pass into another octant, as a full turn needs.
        if (fullTurn)
        {
            minOctantChanges = 1;
        }
        // Octants run 1 to 8 counterclockwise from the positive x axis, 45 degrees each; the mixed
        // < and <= tests give every point but the origin exactly one octant. Example: end (3, 5)
        // has x <= y, so octant 2.
        targetOctant = 0;
        if (this.endX > 0 && this.endY >= 0 && this.endX > this.endY)
        {
            targetOctant = 1;
        }
        else if (this.endX > 0 && this.endY > 0 && this.endX <= this.endY)
        {
            targetOctant = 2;
        }
        else if (this.endX <= 0 && this.endY > 0 && -this.endX < this.endY)
        {
            targetOctant = 3;
        }
        else if (this.endX < 0 && this.endY > 0 && -this.endX >= this.endY)
        {
            targetOctant = 4;
        }
        else if (this.endX < 0 && this.endY <= 0 && -this.endX > -this.endY)
        {
            targetOctant = 5;
        }
        else if (this.endX < 0 && this.endY < 0 && -this.endX <= -this.endY)
        {
            targetOctant = 6;
        }
        else if (this.endX >= 0 && this.endY < 0 && this.endX < -this.endY)
        {
            targetOctant = 7;
        }
        else if (this.endX > 0 && this.endY < 0 && this.endX >= -this.endY)
        {
            targetOctant = 8;
        }
        // The origin matches no octant, so an arc ending there is finished before any Step.
        if (targetOctant == 0)
        {
            IsDone = true;
        }
    }

    /// <summary>
    /// Advance one step; StepX and StepY hold the movement made
    /// </summary>
    public void Step()
    {
        IsDone = false;
        StepX = 0;
        StepY = 0;
        int errX, errY;
        // These tests repeat those in Configure, so the point's octant and targetOctant share the
        // same boundaries.
        if (x > 0 && y >= 0 && x > y)
        {
            if (octant != 1)
            {
                octant = 1;
                octantChanges++;
            }
            // errX and errY are the exact changes in x*x + y*y from moving x or y by direction:
            // x=5, direction 1 gives errX = -9 = 16 - 25.
            errX = -(2 * x - direction) * direction;
            errY = (2 * y + direction) * direction;
            // In octants 1, 4, 5 and 8, y always moves and x moves only when the test passes;
            // octants 2, 3, 6 and 7 swap the roles.
            StepY = direction;
            y += direction;
            error += errY;
            // From (5, 0) with error 0 and direction 1: y becomes 1, error 1; 2*1 - 9 = -7 is not
            // positive, so x stays 5, and error 1 matches 25 + 1 - 25.
            if ((2 * error + errX) * direction > 0)
            {
                StepX = -direction;
                x -= direction;
                error += errX;
            }
            // Finishes only in the target octant, after enough octant changes, once y has reached
            // endY in the direction of travel.
            if (targetOctant == 1 && octantChanges > minOctantChanges && (direction > 0 && endY <= y || direction < 0 && endY >= y))
            {
                IsDone = true;
            }
        }
        else if (x > 0 && y > 0 && x <= y)
        {
            if (octant != 2)
            {
                octant = 2;
                octantChanges++;
            }
            errX = -(2 * x - direction) * direction;
            errY = (2 * y + direction) * direction;
            StepX = -direction;
            x -= direction;
            error += errX;
            // Here the minor move on y leads away from the centre for direction 1, so it is taken
            // when the doubled error plus errY is zero or below, the mirror of the octant 1 test.
            if ((2 * error + errY) * direction <= 0)
            {
                StepY = direction;
                y += direction;
                error += errY;
            }
            if (targetOctant == 2 && octantChanges > minOctantChanges && (direction > 0 && endX >= x || direction < 0 && endX <= x))
            {
                IsDone = true;
            }
        }
        else if (x <= 0 && y > 0 && -x < y)
        {
            if (octant != 3)
            {
                octant = 3;
                octantChanges++;
            }
            errX = -(2 * x - direction) * direction;
            errY = -(2 * y - direction) * direction;
            StepX = -direction;
            x -= direction;
            error += errX;
            if ((2 * error + errY) * direction > 0)
            {
                StepY = -direction;
                y -= direction;
                error += errY;
            }
            // Each octant ends on its major axis: x in octants 2, 3, 6 and 7, y in the others;
            // negating both sides keeps the same comparison.
            if (targetOctant == 3 && octantChanges > minOctantChanges && (direction > 0 && -endX <= -x || direction < 0 && -endX >= -x))
            {
                IsDone = true;
            }
        }
        else if (x < 0 && y > 0 && -x >= y)
        {
            if (octant != 4)
            {
                octant = 4;
                octantChanges++;
            }
            errX = -(2 * x - direction) * direction;
            errY = -(2 * y - direction) * direction;
            StepY = -direction;
            y -= direction;
            error += errY;
            if ((2 * error + errX) * direction <= 0)
            {
                StepX = -direction;
                x -= direction;
                error += errX;
            }
            if (targetOctant == 4 && octantChanges > minOctantChanges && (direction > 0 && endY >= y || direction < 0 && endY <= y))
            {
                IsDone = true;
            }
        }
        else if (x < 0 && y <= 0 && -x > -y)
        {
            if (octant != 5)
            {
                octant = 5;
                octantChanges++;
            }
            errX = (2 * x + direction) * direction;
            errY = -(2 * y - direction) * direction;
            StepY = -direction;
            y -= direction;
            error += errY;
            if ((2 * error + errX) * direction > 0)
            {
                StepX = direction;
                x += direction;
                error += errX;
            }
            if (targetOctant == 5 && octantChanges > minOctantChanges && (direction > 0 && -endY <= -y || direction < 0 && -endY >= -y))
            {
                IsDone = true;
            }
        }
        else if (x < 0 && y < 0 && -x <= -y)
        {
            if (octant != 6)
            {
                octant = 6;
                octantChanges++;
            }
            errX = (2 * x + direction) * direction;
            errY = -(2 * y - direction) * direction;
            StepX = direction;
            x += direction;
            error += errX;
            if ((2 * error + errY) * direction <= 0)
            {
                StepY = -direction;
                y -= direction;
                error += errY;
            }
            if (targetOctant == 6 && octantChanges > minOctantChanges && (direction > 0 && -endX >= -x || direction < 0 && -endX <= -x))
            {
                IsDone = true;
            }
        }
        else if (x >= 0 && y < 0 && x < -y)
        {
            if (octant != 7)
            {
                octant = 7;
                octantChanges++;
            }
            errX = (2 * x + direction) * direction;
            errY = (2 * y + direction) * direction;
            StepX = direction;
            x += direction;
            error += errX;
            if ((2 * error + errY) * direction > 0)
            {
                StepY = direction;
                y += direction;
                error += errY;
            }
            if (targetOctant == 7 && octantChanges > minOctantChanges && (direction > 0 && endX <= x || direction < 0 && endX >= x))
            {
                IsDone = true;
            }
        }
        else if (x > 0 && y < 0 && x >= -y)
        {
            if (octant != 8)
            {
                octant = 8;
                octantChanges++;
            }
            errX = (2 * x + direction) * direction;
            errY = (2 * y + direction) * direction;
            StepY = direction;
            y += direction;
            error += errY;
            if ((2 * error + errX) * direction <= 0)
            {
                StepX = direction;
                x += direction;
                error += errX;
            }
            if (targetOctant == 8 && octantChanges > minOctantChanges && (direction > 0 && -endY >= -y || direction < 0 && -endY <= -y))
            {
                IsDone = true;
            }
        }
        else
        {
            // Only the origin lands here; stepping ends with StepX and StepY left at 0.
            IsDone = true;
        }
    }
}
