/*
 * Models a straight-line machine move between two multi-axis positions. Initialize stores the
 * endpoints and axis flags. For any instance that is not an ArcPath, it also derives the travel
 * distance for the current machine type and the step count of the axis that moves the most, using
 * ComputeDominantAxis. SelectValue picks a segment's feed or rapid value and may replace it with
 * the active speed override. The other members are plain accessors and public fields for feed,
 * speed, rotation, offsets and toolpath-view indices.
 */
using System;
using CncMachine;

public class LinearMove : StateBase
{
    /// <summary>
    /// Distance between the start and end positions. Initialize sets it only for non-arc moves and
    /// leaves it unchanged for ArcPath instances.
    /// </summary>
    protected VALUE travelValue;
    public double feedRate;
    /// <summary>
    /// Step count of the dominant axis, filled from the out parameter of ComputeDominantAxis when
    /// Initialize handles a non-arc move.
    /// </summary>
    protected int stepCount;
    protected int overrideLevel;
    public double maxSpeed;
    protected AxisMapper.AxisMotion startPosition;
    protected AxisMapper.AxisMotion endPosition;
    protected AxisMapper.AxisFlags startAxis;
    protected AxisMapper.AxisFlags endAxis;
    public int priority;
    public int repeatCount;
    public double rotationXRadians;
    public double rotationYRadians;
    public double offsetX;
    public double offsetY;
    public double offsetZ;
    public double offsetA;
    public double offsetB;
    public double offsetC;
    public double offsetU;
    public AxisMapper.AxisDirection startVelocity;
    public AxisMapper.AxisDirection endVelocity;
    public HWAxis primaryAxis;
    public HWAxis secondaryAxis;
    public HWAxis tertiaryAxis;
    public HWAxis quaternaryAxis;
    public bool isFeedOnly;
    public bool isComplete;
    public int stepIndex;
    public int segmentIndex;
    /// <summary>First vertex and vertex count of this move in the toolpath view.</summary>
    public int vertexStart;
    public int vertexCount;

    /// <summary>
    /// Aliases that return the same stored endpoints as GetStartPosition and GetEndPosition.
    /// </summary>
    public AxisMapper.AxisMotion GetStartPoint() { return GetStartPosition(); }
    public AxisMapper.AxisMotion GetEndPoint() { return GetEndPosition(); }

    public VALUE GetTravel()
    {
        return travelValue;
    }

    public double GetFeedRate()
    {
        return feedRate;
    }

    public void SetFeedRate(double value)
    {
        feedRate = value;
    }

    public int GetStepCount()
    {
        return stepCount;
    }

    public void SetStepCount(int value)
    {
        stepCount = value;
    }

    public int GetOverrideLevel()
    {
        return overrideLevel;
    }

    public void SetOverrideLevel(int value)
    {
        overrideLevel = value;
    }

    public double GetMaxSpeed()
    {
        return maxSpeed;
    }

    public void SetMaxSpeed(double value)
    {
        maxSpeed = value;
    }

    public AxisMapper.AxisMotion GetStartPosition()
    {
        return startPosition;
    }

    public AxisMapper.AxisMotion GetEndPosition()
    {
        return endPosition;
    }

    public AxisMapper.AxisFlags GetStartAxis()
    {
        return startAxis;
    }

    public void SetStartAxis(AxisMapper.AxisFlags value)
    {
        startAxis = value;
    }

    public AxisMapper.AxisFlags GetEndAxis()
    {
        return endAxis;
    }

    public void SetEndAxis(AxisMapper.AxisFlags value)
    {
        endAxis = value;
    }

    /// <summary>
    /// Call this before relying on GetTravel or GetStepCount. The endpoints are stored first so the
    /// distance calculation below reads the new values through the getters.
    /// </summary>
    public void Initialize(AxisMapper.AxisMotion StartPosition, AxisMapper.AxisMotion EndPosition, AxisMapper.AxisFlags StartAxis, AxisMapper.AxisFlags EndAxis)
    {
        startPosition = StartPosition;
        endPosition = EndPosition;
        startAxis = StartAxis;
        endAxis = EndAxis;

        if (!(this is ArcPath))
        {
            startAxis = StartAxis;
            endAxis = EndAxis;

            // The distance depends on the configured machine type, so the same two positions can
            // yield different travel on different machines.
            travelValue = AxisMapper.AxisMotion.Distance(GetStartPosition(), GetEndPosition(), AppSettings.Current().MachineType);

            // calculate register values for each axis
            AxisMapper.AxisMotion offsetSteps;
            // Scales the position difference into motor steps per axis. Its sign does not matter,
            // because ComputeDominantAxis works on absolute values.
            offsetSteps = (AppSettings.Current().AxisStepsPerUnit * (startPosition - endPosition)).WithUnits(AxisMapper.UNITS.Steps);
            int axisLimit;
            double travelMillimeters;
            // Of the outputs, only the step count is kept; the returned axis flag, the axis limit
            // and the millimetre travel are discarded.
            ComputeDominantAxis(VALUE.Empty(AxisMapper.UNITS.Millimeters), offsetSteps, out axisLimit, out travelMillimeters, out stepCount);
        }
        else
        {
            // Arc instances take EndAxis for both axis fields and get no travel or step count
            // here.
            startAxis = EndAxis;
            endAxis = EndAxis;
        }
    }

    public double GetRotationXDegrees()
    {
        // Example: π/2 radians gives 90 degrees; GetRotationYDegrees converts the same way.
        return rotationXRadians * 180 / System.Math.PI;
    }

    public double GetRotationYDegrees()
    {
        return rotationYRadians * 180 / System.Math.PI;
    }

    /// <summary>
    /// Starts from the feed value for feed segments and the rapid value otherwise, then may replace
    /// it with the speed override converted for the segment's speedOverride.
    /// </summary>
    public static VALUE SelectValue(Segment3 data)
    {
        VALUE __result;
        if (data.IsFeed())
        {
            __result = data.feedValue;
        }
        else
        {
            __result = data.rapidValue;
        }
        if (AppSettings.IsSpeedOverrideActive())
        {
            // The override applies to every non-feed segment. It applies to feed segments only
            // when SpeedOverrideFeedOnly is false, so with that setting on, feed moves keep their
            // own feed value.
            if (data.IsFeed() && !AppSettings.Current().SpeedOverrideFeedOnly || !data.IsFeed())
            {
                __result = AppSettings.GetSpeedOverride().ToVALUE(data.speedOverride);
            }
        }
        return __result;
    }

    public override void OnUpdate(Segment3 data)
    {
        base.OnUpdate(data);
    }

    /// <summary>
    /// calculate register values for linear motions
    /// </summary>
    public static AxisMapper.AxisFlags ComputeDominantAxis(VALUE travel, AxisMapper.AxisMotion offsetSteps, out int axisLimit, out double travelMillimeters, out int steps)
    {
        // Finds the axis with the largest absolute step offset and returns its flag. The rounded
        // step count goes to steps, and a steps-per-millimetre figure goes to axisLimit.
        AxisMapper.AxisFlags __result = AxisMapper.AxisFlags.None;
        steps = 0;
        AxisMapper.AxisMotion absoluteSteps = AxisMapper.AxisMotion.AbsoluteValue(offsetSteps);

        // Axes are tested in order X, Y, Z, A, B, C, U, V, W, so on a tie the earlier axis wins.
        // Example: absolute steps (400, 400, 100) select X with 400 steps.
        if (absoluteSteps.GetX() >= MathHelpers.MaxOfMany(absoluteSteps.GetY(), absoluteSteps.GetZ(), absoluteSteps.GetA(), absoluteSteps.GetB(), absoluteSteps.GetC(), absoluteSteps.GetU(), absoluteSteps.GetV(), absoluteSteps.GetW()))
        {
            __result = AxisMapper.AxisFlags.X;
            steps = (int)System.Math.Round(absoluteSteps.GetX());
        }
        else if (absoluteSteps.GetY() >= MathHelpers.MaxOfMany(absoluteSteps.GetX(), absoluteSteps.GetZ(), absoluteSteps.GetA(), absoluteSteps.GetB(), absoluteSteps.GetC(), absoluteSteps.GetU(), absoluteSteps.GetV(), absoluteSteps.GetW()))
        {
            __result = AxisMapper.AxisFlags.Y;
            steps = (int)System.Math.Round(absoluteSteps.GetY());
        }
        else if (absoluteSteps.GetZ() >= MathHelpers.MaxOfMany(absoluteSteps.GetX(), absoluteSteps.GetY(), absoluteSteps.GetA(), absoluteSteps.GetB(), absoluteSteps.GetC(), absoluteSteps.GetU(), absoluteSteps.GetV(), absoluteSteps.GetW()))
        {
            __result = AxisMapper.AxisFlags.Z;
            steps = (int)System.Math.Round(absoluteSteps.GetZ());
        }
        else if (absoluteSteps.GetA() >= MathHelpers.MaxOfMany(absoluteSteps.GetX(), absoluteSteps.GetY(), absoluteSteps.GetZ(), absoluteSteps.GetB(), absoluteSteps.GetC(), absoluteSteps.GetU(), absoluteSteps.GetV(), absoluteSteps.GetW()))
        {
            __result = AxisMapper.AxisFlags.A;
            steps = (int)System.Math.Round(absoluteSteps.GetA());
        }
        else if (absoluteSteps.GetB() >= MathHelpers.MaxOfMany(absoluteSteps.GetX(), absoluteSteps.GetY(), absoluteSteps.GetZ(), absoluteSteps.GetA(), absoluteSteps.GetC(), absoluteSteps.GetU(), absoluteSteps.GetV(), absoluteSteps.GetW()))
        {
            __result = AxisMapper.AxisFlags.B;
            steps = (int)System.Math.Round(absoluteSteps.GetB());
        }
        else if (absoluteSteps.GetC() >= MathHelpers.MaxOfMany(absoluteSteps.GetX(), absoluteSteps.GetY(), absoluteSteps.GetZ(), absoluteSteps.GetA(), absoluteSteps.GetB(), absoluteSteps.GetU(), absoluteSteps.GetV(), absoluteSteps.GetW()))
        {
            __result = AxisMapper.AxisFlags.C;
            steps = (int)System.Math.Round(absoluteSteps.GetC());
        }
        else if (absoluteSteps.GetU() >= MathHelpers.MaxOfMany(absoluteSteps.GetX(), absoluteSteps.GetY(), absoluteSteps.GetZ(), absoluteSteps.GetA(), absoluteSteps.GetB(), absoluteSteps.GetC(), absoluteSteps.GetV(), absoluteSteps.GetW()))
        {
            __result = AxisMapper.AxisFlags.U;
            steps = (int)System.Math.Round(absoluteSteps.GetU());
        }
        else if (absoluteSteps.GetV() >= MathHelpers.MaxOfMany(absoluteSteps.GetX(), absoluteSteps.GetY(), absoluteSteps.GetZ(), absoluteSteps.GetA(), absoluteSteps.GetB(), absoluteSteps.GetC(), absoluteSteps.GetU(), absoluteSteps.GetW()))
        {
            __result = AxisMapper.AxisFlags.V;
            steps = (int)System.Math.Round(absoluteSteps.GetV());
        }
        else if (absoluteSteps.GetW() >= MathHelpers.MaxOfMany(absoluteSteps.GetX(), absoluteSteps.GetY(), absoluteSteps.GetZ(), absoluteSteps.GetA(), absoluteSteps.GetB(), absoluteSteps.GetC(), absoluteSteps.GetU(), absoluteSteps.GetV()))
        {
            __result = AxisMapper.AxisFlags.W;
            steps = (int)System.Math.Round(absoluteSteps.GetW());
        }
        else
        {
            // Reached only when no component passes its comparison; the message comes from the
            // string table.
            throw new System.Exception(StringTable.GetString(1491563740));
        }
        // Example: 800 steps over 20 mm travel gives an axisLimit of 40.
        travelMillimeters = (double)travel.ToVALUE(AxisMapper.UNITS.Millimeters);
        if (travelMillimeters > 0)
        {
            axisLimit = (int)System.Math.Round(steps / travelMillimeters);
        }
        else
        {
            // When travel is zero or negative, the division is skipped and axisLimit falls back to
            // the raw step count.
            axisLimit = steps;
        }
        return __result;
    }
}
