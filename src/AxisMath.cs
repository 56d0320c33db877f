/*
 * Plans and steps a stepper-style motion ramp for a single axis, using timer ticks per step. The
 * static helpers turn steps per unit, speed and acceleration into step intervals, ramp lengths and
 * reachable speeds. UpdateModel takes a move length and speed limits, picks the starting phase and
 * loads the shared fields: window, windowBase, stepCount, extraCount, threshold and budget. After
 * that, AdvanceState is called once per step and moves window toward windowBase through the
 * accelerating, cruising, stopping and idle phases. UpdateModel must run before the first
 * AdvanceState of each move.
 */
using System;

public sealed class AxisMath
{
	public ModelState state;
	public uint budget;
	/// <summary>
	/// Current step interval in timer ticks, kept with 8 fractional bits (ticks shifted left by 8)
	/// so the per-step corrections in AdvanceState keep sub-tick precision.
	/// </summary>
	public uint window;
	public uint windowBase;
	public int stepCount;
	public int extraCount;
	/// <summary>
	/// Tick count after which the stop ramp begins. UpdateModel resets it to 8388607, so a stop
	/// only starts early when one is planned.
	/// </summary>
	public int threshold;
	public int delta;
	public int ticks;
	public uint step;
	public bool isDone = true;
	public AxisMath()
	{
	}
	public uint ScaledWindow()
	{
		// Rounds the fixed-point window to whole ticks. Any value with the top byte set is clamped
		// to 0xFFC0.
		if ((this.window & 0xFF000000) > 0)
		{
			return 0xFFC0;
		}
		return (this.window + 0x80) >> 8;
	}
	public uint ScaledWindowBase()
	{
		if ((this.windowBase & 0xFF000000) > 0)
		{
			return 0xFFC0;
		}
		return (this.windowBase + 0x80) >> 8;
	}
	public static void ComputeRates(CncMachine.VALUE stepsPerUnit, CncMachine.VALUE acceleration, CncMachine.VALUE speed, ref int rampSteps, ref uint delay)
	{
		// Zero or negative acceleration leaves both outputs unchanged. If speed is not positive,
		// rampSteps keeps the caller's value.
		if (!((double)acceleration > 0.0))
		{
			return;
		}
		if ((double)speed > 0.0)
		{
			rampSteps = ComputeStepCount((int)Math.Round(Math.Abs((double)stepsPerUnit)), (double)speed, (double)acceleration, AppSettings.GetTimerFrequency());
		}
		if (rampSteps > 0)
		{
			delay = EstimateLengthRatio((int)Math.Round(Math.Abs((double)stepsPerUnit)), (double)speed, AppSettings.GetTimerFrequency());
			return;
		}
		delay = EstimateCostSqrt((int)Math.Round(Math.Abs((double)stepsPerUnit)), (double)acceleration, AppSettings.GetTimerFrequency());
	}
	public static uint EstimateCostSqrt(int stepsPerUnit, double acceleration, int frequency)
	{
		// First step interval from rest, 0.676·f·√(2/(spu·a)). With spu=100, a=50 and f=1,000,000:
		// √0.0004=0.02, which gives 13520 ticks.
		return (uint)(0.676 * frequency * System.Math.Sqrt(2.0 * (1.0 / stepsPerUnit) / acceleration));
	}
	public static uint EstimateCostInverse(int stepsPerUnit, int acceleration, int frequency)
	{
		// Integer variant built on IntegerSqrt. A zero product of steps and acceleration throws
		// DivideByZeroException.
		return (uint)(0.676 * frequency / 1000.0 * IntegerSqrt(200000000 / (stepsPerUnit * acceleration)));
	}
	public static uint EstimateLengthRatio(int stepsPerUnit, double speed, int frequency)
	{
		// Ticks per step at a given speed. With f=1,000,000, spu=100 and speed=50 this is 200.
		return (uint)(frequency / (stepsPerUnit * speed));
	}
	public static uint EstimateRatio(int stepsPerUnit, int speed, int frequency)
	{
		return (uint)(100 * frequency / (stepsPerUnit * speed));
	}
	public static double ComputeSqrtTerm(int stepsPerUnit, double speed, double acceleration, int steps, int frequency)
	{
		// Speed reached after the given steps at constant acceleration. Passing negative steps
		// gives the speed after slowing down.
		return System.Math.Sqrt(speed * speed + (2.0 * (1.0 / stepsPerUnit) * acceleration * steps));
	}
	public static double ComputeInverseRatio(int stepsPerUnit, uint delay, int frequency)
	{
		return (1.0 * frequency) / (delay * stepsPerUnit);
	}
	public static int ComputeStepCount(int stepsPerUnit, double speed, double acceleration, int frequency)
	{
		// Steps needed to reach speed from rest, v²·spu/(2a). With spu=100, v=50 and a=50: 2500/1
		// gives 2500 steps.
		return (int)((speed * speed) / (2.0 * (1.0 / stepsPerUnit) * acceleration));
	}
	public static double ComputeInverseCost(int stepsPerUnit, uint delay, int frequency)
	{
		return ((double)frequency) / ((long)delay * stepsPerUnit);
	}
	public static int ComputeCorrection(int stepsPerUnit, uint delay, double acceleration, int frequency)
	{
		uint packetSize = EstimateCostSqrt(stepsPerUnit, acceleration, frequency);
		// tt is the squared ratio of delay to the first-step interval, minus one. The result grows
		// as delay moves away from that interval.
		double tt = Math.Pow((double)delay / (double)packetSize, 2) - 1;
		return (int)(Math.Pow(tt, 2) / (4 * (1 + tt)));
	}
	public double UpdateModel(int stepsPerUnit, int steps, double acceleration, double deceleration, double targetSpeed, double startSpeed, bool stopAtEnd, double endSpeed, int frequency, int reserved)
	{
		this.isDone = true;
		// Negative step counts are taken as their magnitude. A zero count returns startSpeed with
		// isDone still true.
		if (steps < 0)
		{
			steps = -steps;
		}
		else if (steps <= 0)
		{
			return startSpeed;
		}
		this.delta = 0;
		int decelSteps = 0;
		this.step = 0u;
		this.ticks = 0;
		this.budget = (uint)steps;
		this.stepCount = 0;
		this.extraCount = 0;
		this.threshold = 8388607;
		double result = targetSpeed;
		uint targetWindow = EstimateLengthRatio(stepsPerUnit, targetSpeed, frequency);
		uint startWindow = targetWindow;
		if (steps != 0)
		{
			if (startSpeed < targetSpeed)
			{
				if (acceleration > 0.0)
				{
					this.state = ModelState.Accelerating;
					if (startSpeed == 0.0)
					{
						// Starting from rest, the first interval comes from acceleration, not
						// speed, because the interval at speed 0 would be infinite.
						startWindow = EstimateCostSqrt(stepsPerUnit, acceleration, frequency);
						this.stepCount = 0;
						this.delta = ComputeStepCount(stepsPerUnit, targetSpeed, acceleration, frequency);
						if ((this.delta + this.stepCount) > steps)
						{
							// The ramp does not fit in the move, so the returned speed is the peak
							// reachable within the available steps.
							result = ComputeSqrtTerm(stepsPerUnit, startSpeed, acceleration, Math.Min(steps, this.delta), frequency);
						}
					}
					else
					{
						startWindow = EstimateLengthRatio(stepsPerUnit, startSpeed, frequency);
						// stepCount is the step position on the from-rest ramp that matches
						// startSpeed, so the ramp picks up from there.
						this.stepCount = ComputeStepCount(stepsPerUnit, startSpeed, acceleration, frequency);
						this.delta = ComputeStepCount(stepsPerUnit, targetSpeed, acceleration, frequency);
						this.delta -= this.stepCount;
						if ((this.delta + this.stepCount) > steps)
						{
							result = ComputeSqrtTerm(stepsPerUnit, startSpeed, acceleration, Math.Min(steps, this.delta), frequency);
						}
					}
				}
				else
				{
					this.state = ModelState.Cruising;
				}
			}
			else if (startSpeed > targetSpeed)
			{
				if (deceleration > 0.0)
				{
					this.state = ModelState.Decelerating;
					startWindow = EstimateLengthRatio(stepsPerUnit, startSpeed, frequency);
					this.stepCount = ComputeStepCount(stepsPerUnit, startSpeed, deceleration, frequency);
					this.delta = ComputeStepCount(stepsPerUnit, targetSpeed, deceleration, frequency);
					this.delta -= this.stepCount;
					// delta is negative here, so this checks whether slowing to target needs more
					// steps than the move has.
					if (-this.delta > steps)
					{
						result = ComputeSqrtTerm(stepsPerUnit, startSpeed, deceleration, -steps, frequency);
					}
				}
				else
				{
					this.state = ModelState.Cruising;
				}
			}
			else
			{
				this.state = ModelState.Cruising;
			}
			if (stopAtEnd && deceleration > 0.0)
			{
				decelSteps = ComputeStepCount(stepsPerUnit, targetSpeed, deceleration, frequency);
				this.extraCount = decelSteps;
				int endSteps = ComputeStepCount(stepsPerUnit, endSpeed, deceleration, frequency);
				// The stop begins decelSteps−endSteps before the end. With steps=10000,
				// decelSteps=2500 and endSteps=0, threshold is 7500.
				this.threshold = steps - decelSteps + endSteps;
				result = endSpeed;
				if (this.threshold < this.delta)
				{
					if (this.delta > 0)
					{
						// The speed-up and stop overlap, so the steps are split by the
						// decel/(accel+decel) ratio. With steps=3000 and equal rates, threshold is
						// 1500.
						this.threshold = (int)((steps * deceleration) / (acceleration + deceleration));
						decelSteps = steps - this.threshold + endSteps;
						this.extraCount = decelSteps;
					}
					else
					{
						this.threshold = 0;
						decelSteps = steps;
						this.extraCount = 0;
					}
				}
			}
			this.isDone = false;
		}
		// Both windows are stored shifted left by 8 to match the fixed-point format.
		this.windowBase = targetWindow << 8;
		this.window = startWindow << 8;
		return result;
	}
	public void AdvanceState(int minWindow, int minStep)
	{
		this.ticks++;
		switch (this.state)
		{
		case ModelState.Idle:
			this.isDone = true;
			return;
		case ModelState.Accelerating:
			this.stepCount++;
			if (this.window > minWindow)
			{
				// Interval correction 2w/(4n+1). From window 3461120 (13520 ticks), with n=1 the
				// step is 1384448 and the window drops to 2076672, about 8112 ticks.
				this.step = (uint)((this.window << 1) / ((this.stepCount << 2) + 1));
			}
			else
			{
				this.step = (uint)minStep;
			}
			// A minimum step of 1 keeps a ramp moving when integer division rounds to zero.
			if (this.step == 0u)
			{
				this.step = 1u;
			}
			this.window -= this.step;
			// The planned stop takes priority over reaching cruise. Otherwise, overshooting
			// windowBase is clamped back to it.
			if (this.ticks > this.threshold && this.extraCount != 0)
			{
				this.state = ModelState.Stopping;
			}
			else if (this.window < this.windowBase)
			{
				this.window = this.windowBase;
				this.state = ModelState.Cruising;
			}
			break;
		case ModelState.Decelerating:
			this.stepCount--;
			if (this.window > minWindow)
			{
				this.step = (uint)((this.window << 1) / ((this.stepCount << 2) + 1));
			}
			else
			{
				this.step = (uint)minStep;
			}
			if (this.step == 0u)
			{
				this.step = 1u;
			}
			this.window += this.step;
			if (this.ticks > this.threshold && this.extraCount != 0)
			{
				this.state = ModelState.Stopping;
			}
			else if (this.window > this.windowBase)
			{
				this.window = this.windowBase;
				this.state = ModelState.Cruising;
			}
			break;
		case ModelState.Cruising:
			this.window = this.windowBase;
			if (this.ticks > this.threshold && this.extraCount != 0)
			{
				this.state = ModelState.Stopping;
			}
			break;
		case ModelState.Stopping:
			// extraCount counts down the remaining stop steps while the window grows. The call
			// after it reaches zero switches to Idle.
			if (this.extraCount > 0)
			{
				this.extraCount--;
				if (this.window > minWindow)
				{
					this.step = (uint)((this.window << 1) / ((this.extraCount << 2) + 1));
				}
				else
				{
					this.step = (uint)minStep;
				}
				if (this.step == 0u)
				{
					this.step = 1u;
				}
				this.window += this.step;
			}
			else
			{
				this.state = ModelState.Idle;
			}
			break;
		}
		// No move runs past its budget of steps, whatever phase is current.
		if (this.ticks > this.budget)
		{
			this.state = ModelState.Idle;
			this.isDone = true;
		}
	}
	/// <summary>
	/// Bitwise integer square root, rounded to nearest. For 15, root=3 and remainder=6&gt;3, giving
	/// 4. For 12, the remainder 3 is not above 3, giving 3.
	/// </summary>
	public static int IntegerSqrt(int value)
	{
		int root = 0;
		int bit = 1073741824;
		do
		{
			bool setBit;
			if (root + bit <= value)
			{
				value -= root + bit;
				setBit = true;
			}
			else
			{
				setBit = false;
			}
			root >>= 1;
			if (setBit)
			{
				root += bit;
			}
		}
		while ((bit >>= 2) > 0);
		if (root < value)
		{
			return root + 1;
		}
		return root;
	}
}
