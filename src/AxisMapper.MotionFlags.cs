/*
 * Translates between four bit-flag encodings of axis and direction: LayerMask button pairs for
 * hardware axes A to I, HWAxis hardware axes, AxisFlags logical axes X, Y, Z, A, B, C, U, V, W,
 * and CompareFlags direction pairs for those logical axes. In every pair, the flag ending in 1
 * means the negative direction and the flag ending in 2 means the positive direction. Conversions
 * between hardware and logical axes depend on the live settings: AppSettings.Current().AxisNames
 * gives the logical axis for each hardware slot, and the static AppSettings.HwAxisTags gives the
 * hardware axis for each slot. The other conversions use fixed tables. The instance methods use
 * the same hardware-to-logical lookup to read or set one axis value of an AxisMotion.
 */
using System;
using CncMachine;

public sealed partial class AxisMapper
{
    public partial struct AxisMotion : IEquatable<AxisMotion>, IFormattable
    {
        /// <summary>
        /// Builds a motion from a set of pressed buttons, with the same magnitude on every touched
        /// hardware axis. A flag ending in 1 passes the negated value and a flag ending in 2 passes
        /// it unchanged, each through ToMotion on the local move.
        /// </summary>
        public static AxisMotion FromButtons(LayerMask dir, VALUE val)
        {
            // The starting motion is always created in millimetres, whatever units val carries.
            AxisMotion move = new AxisMotion(UNITS.MM);
            // Buttons are checked in order from A to I, negative flag first. If both flags of one
            // pair are set, both ToMotion calls run and the positive one is made second.
            if ((dir & LayerMask.A1) == LayerMask.A1)
                move.ToMotion(-val, HWAxis.A);
            if ((dir & LayerMask.A2) == LayerMask.A2)
                move.ToMotion(+val, HWAxis.A);
            if ((dir & LayerMask.B1) == LayerMask.B1)
                move.ToMotion(-val, HWAxis.B);
            if ((dir & LayerMask.B2) == LayerMask.B2)
                move.ToMotion(+val, HWAxis.B);
            if ((dir & LayerMask.C1) == LayerMask.C1)
                move.ToMotion(-val, HWAxis.C);
            if ((dir & LayerMask.C2) == LayerMask.C2)
                move.ToMotion(+val, HWAxis.C);
            if ((dir & LayerMask.D1) == LayerMask.D1)
                move.ToMotion(-val, HWAxis.D);
            if ((dir & LayerMask.D2) == LayerMask.D2)
                move.ToMotion(+val, HWAxis.D);
            if ((dir & LayerMask.E1) == LayerMask.E1)
                move.ToMotion(-val, HWAxis.E);
            if ((dir & LayerMask.E2) == LayerMask.E2)
                move.ToMotion(+val, HWAxis.E);
            if ((dir & LayerMask.F1) == LayerMask.F1)
                move.ToMotion(-val, HWAxis.F);
            if ((dir & LayerMask.F2) == LayerMask.F2)
                move.ToMotion(+val, HWAxis.F);
            if ((dir & LayerMask.G1) == LayerMask.G1)
                move.ToMotion(-val, HWAxis.G);
            if ((dir & LayerMask.G2) == LayerMask.G2)
                move.ToMotion(+val, HWAxis.G);
            if ((dir & LayerMask.H1) == LayerMask.H1)
                move.ToMotion(-val, HWAxis.H);
            if ((dir & LayerMask.H2) == LayerMask.H2)
                move.ToMotion(+val, HWAxis.H);
            if ((dir & LayerMask.I1) == LayerMask.I1)
                move.ToMotion(-val, HWAxis.I);
            if ((dir & LayerMask.I2) == LayerMask.I2)
                move.ToMotion(+val, HWAxis.I);
            // An empty mask makes no ToMotion call, so the freshly constructed motion is returned.
            return move;
        }
        /// <summary>
        /// Maps hardware axes to logical axes using the axis-name table in the current settings.
        /// With no current settings it returns None instead of failing.
        /// </summary>
        public static AxisFlags ToAxisFlags(HWAxis axis)
        {
            // Current() is called again on the next line, so the check and the read depend on it
            // returning the same settings both times.
            if (AppSettings.Current() == null)
                return AxisFlags.None;

            AxisFlags[] names = AppSettings.Current().AxisNames;
            return ToAxisFlagsWithNames(axis, names);
        }

        private static AxisFlags ToAxisFlagsWithNames(HWAxis axis, AxisFlags[] axisNames)
        {
            AxisFlags hwaxis = AxisFlags.None;

            // A null table maps everything to None.
            if (axisNames != null)
            {
                if ((axis & HWAxis.A) == HWAxis.A && axisNames.Length > 0)
                    hwaxis |= axisNames[0];
                if ((axis & HWAxis.B) == HWAxis.B && axisNames.Length > 1)
                    hwaxis |= axisNames[1];
                if ((axis & HWAxis.C) == HWAxis.C && axisNames.Length > 2)
                    hwaxis |= axisNames[2];
                if ((axis & HWAxis.D) == HWAxis.D && axisNames.Length > 3)
                    hwaxis |= axisNames[3];
                if ((axis & HWAxis.E) == HWAxis.E && axisNames.Length > 4)
                    hwaxis |= axisNames[4];
                if ((axis & HWAxis.F) == HWAxis.F && axisNames.Length > 5)
                    hwaxis |= axisNames[5];
                if ((axis & HWAxis.G) == HWAxis.G && axisNames.Length > 6)
                    hwaxis |= axisNames[6];
                if ((axis & HWAxis.H) == HWAxis.H && axisNames.Length > 7)
                    hwaxis |= axisNames[7];
                if ((axis & HWAxis.I) == HWAxis.I && axisNames.Length > 8)
                    hwaxis |= axisNames[8];
            }

            // None comes back when no selected hardware axis has a slot, or when the slots hold
            // None.
            return hwaxis;
        }
        /// <summary>
        /// This is the reverse of ToAxisFlags. It needs both the settings table and HwAxisTags, and
        /// it returns None when there are no current settings.
        /// </summary>
        public static HWAxis ToHwAxis(AxisFlags axis)
        {
            if (AppSettings.Current() == null)
                return HWAxis.None;

            AxisFlags[] names = AppSettings.Current().AxisNames;
            return ToHwAxisWithNames(axis, names);
        }

        /// <summary>
        /// Scans every slot rather than looking one up. Any slot whose logical flags overlap the
        /// requested ones contributes HwAxisTags at the same index, so one logical axis named in
        /// two slots yields two hardware bits.
        /// </summary>
        private static HWAxis ToHwAxisWithNames(AxisFlags axis, AxisFlags[] axisNames)
        {
            HWAxis hwaxis = HWAxis.None;

            if (axisNames != null)
            {
                // The reverse direction takes its hardware bit from HwAxisTags[i], not from the
                // fixed A-to-I order used by ToAxisFlagsWithNames. A round trip therefore returns
                // the start value only when the two orders agree.
                for (int i = 0; i < axisNames.Length; i++)
                {
                    // Overlap is tested with != 0, so a multi-axis request such as X|Y matches a
                    // slot holding either one. Slots beyond the end of HwAxisTags, or a null
                    // HwAxisTags, are skipped.
                    if ((axisNames[i] & axis) != 0 && AppSettings.HwAxisTags != null && AppSettings.HwAxisTags.Length > i)
                        hwaxis |= AppSettings.HwAxisTags[i];
                }
            }

            return hwaxis;
        }
        /// <summary>
        /// Turns logical direction flags into physical button flags. It returns None when there are
        /// no current settings.
        /// </summary>
        public static LayerMask ToButtons(CompareFlags joy)
        {
            if (AppSettings.Current() == null)
                return LayerMask.None;

            AxisFlags[] names = AppSettings.Current().AxisNames;
            return ToButtonsWithNames(joy, names);
        }

        /// <summary>
        /// Each set CompareFlags bit is handled on its own. Its logical axis is resolved through
        /// ToHwAxis, which reads the current settings itself, and is then combined with that bit's
        /// sign in FromHwAxes.
        /// </summary>
        private static LayerMask ToButtonsWithNames(CompareFlags joy, AxisFlags[] axisNames)
        {
            LayerMask buttons = LayerMask.None;

            // Worked case: with joy = X2, slot 0 naming X and HwAxisTags[0] = HWAxis.A, ToHwAxis
            // gives A, FlagSign gives +1, and FromHwAxes returns A2. When both X1 and X2 are set,
            // both A1 and A2 come back.
            if ((joy & CompareFlags.X1) == CompareFlags.X1)
                buttons |= FromHwAxes(ToHwAxis(AxisFlags.X), FlagSign(CompareFlags.X1));
            if ((joy & CompareFlags.X2) == CompareFlags.X2)
                buttons |= FromHwAxes(ToHwAxis(AxisFlags.X), FlagSign(CompareFlags.X2));
            if ((joy & CompareFlags.Y1) == CompareFlags.Y1)
                buttons |= FromHwAxes(ToHwAxis(AxisFlags.Y), FlagSign(CompareFlags.Y1));
            if ((joy & CompareFlags.Y2) == CompareFlags.Y2)
                buttons |= FromHwAxes(ToHwAxis(AxisFlags.Y), FlagSign(CompareFlags.Y2));
            if ((joy & CompareFlags.Z1) == CompareFlags.Z1)
                buttons |= FromHwAxes(ToHwAxis(AxisFlags.Z), FlagSign(CompareFlags.Z1));
            if ((joy & CompareFlags.Z2) == CompareFlags.Z2)
                buttons |= FromHwAxes(ToHwAxis(AxisFlags.Z), FlagSign(CompareFlags.Z2));
            if ((joy & CompareFlags.A1) == CompareFlags.A1)
                buttons |= FromHwAxes(ToHwAxis(AxisFlags.A), FlagSign(CompareFlags.A1));
            if ((joy & CompareFlags.A2) == CompareFlags.A2)
                buttons |= FromHwAxes(ToHwAxis(AxisFlags.A), FlagSign(CompareFlags.A2));
            if ((joy & CompareFlags.B1) == CompareFlags.B1)
                buttons |= FromHwAxes(ToHwAxis(AxisFlags.B), FlagSign(CompareFlags.B1));
            if ((joy & CompareFlags.B2) == CompareFlags.B2)
                buttons |= FromHwAxes(ToHwAxis(AxisFlags.B), FlagSign(CompareFlags.B2));
            if ((joy & CompareFlags.C1) == CompareFlags.C1)
                buttons |= FromHwAxes(ToHwAxis(AxisFlags.C), FlagSign(CompareFlags.C1));
            if ((joy & CompareFlags.C2) == CompareFlags.C2)
                buttons |= FromHwAxes(ToHwAxis(AxisFlags.C), FlagSign(CompareFlags.C2));
            if ((joy & CompareFlags.U1) == CompareFlags.U1)
                buttons |= FromHwAxes(ToHwAxis(AxisFlags.U), FlagSign(CompareFlags.U1));
            if ((joy & CompareFlags.U2) == CompareFlags.U2)
                buttons |= FromHwAxes(ToHwAxis(AxisFlags.U), FlagSign(CompareFlags.U2));
            if ((joy & CompareFlags.V1) == CompareFlags.V1)
                buttons |= FromHwAxes(ToHwAxis(AxisFlags.V), FlagSign(CompareFlags.V1));
            if ((joy & CompareFlags.V2) == CompareFlags.V2)
                buttons |= FromHwAxes(ToHwAxis(AxisFlags.V), FlagSign(CompareFlags.V2));
            if ((joy & CompareFlags.W1) == CompareFlags.W1)
                buttons |= FromHwAxes(ToHwAxis(AxisFlags.W), FlagSign(CompareFlags.W1));
            if ((joy & CompareFlags.W2) == CompareFlags.W2)
                buttons |= FromHwAxes(ToHwAxis(AxisFlags.W), FlagSign(CompareFlags.W2));

            // A logical axis with no mapped hardware axis adds no buttons, so the result can be
            // None even for a non-empty joy.
            return buttons;
        }
        /// <summary>
        /// Gives the direction of a single CompareFlags value: -1 for flags ending in 1, +1 for
        /// flags ending in 2.
        /// </summary>
        public static int FlagSign(CompareFlags joy)
        {
            // The switch tests for equality, not for set bits, so a combination such as X1|Y2
            // matches no case.
            switch (joy)
            {
                case CompareFlags.X1:
                case CompareFlags.Y1:
                case CompareFlags.Z1:
                case CompareFlags.A1:
                case CompareFlags.B1:
                case CompareFlags.C1:
                case CompareFlags.U1:
                case CompareFlags.V1:
                case CompareFlags.W1:
                    return -1;
                case CompareFlags.X2:
                case CompareFlags.Y2:
                case CompareFlags.Z2:
                case CompareFlags.A2:
                case CompareFlags.B2:
                case CompareFlags.C2:
                case CompareFlags.U2:
                case CompareFlags.V2:
                case CompareFlags.W2:
                    return +1;
                // None and any combined value give 0. FromHwAxes and FromAxisFlags treat 0 as
                // positive, because they only test sign < 0.
                default:
                    return 0;
            }
        }
        /// <summary>
        /// Does the same as FlagSign, but for button flags. Only a single LayerMask value gives a
        /// nonzero sign.
        /// </summary>
        public static int ButtonSign(LayerMask button)
        {
            switch (button)
            {
                case LayerMask.A1:
                case LayerMask.B1:
                case LayerMask.C1:
                case LayerMask.D1:
                case LayerMask.E1:
                case LayerMask.F1:
                case LayerMask.G1:
                case LayerMask.H1:
                case LayerMask.I1:
                    return -1;
                case LayerMask.A2:
                case LayerMask.B2:
                case LayerMask.C2:
                case LayerMask.D2:
                case LayerMask.E2:
                case LayerMask.F2:
                case LayerMask.G2:
                case LayerMask.H2:
                case LayerMask.I2:
                    return +1;
                // Combined button masks and None give 0.
                default:
                    return 0;
            }
        }
        /// <summary>
        /// Collects every logical axis named in joy and drops direction. X1, X2 or both all produce
        /// X, so X1|Y2 yields X|Y.
        /// </summary>
        public static AxisFlags ToAxisFlagsAll(CompareFlags joy)
        {
            AxisFlags axis = AxisFlags.None;
            if ((joy & CompareFlags.X1) == CompareFlags.X1)
                axis |= AxisFlags.X;
            if ((joy & CompareFlags.X2) == CompareFlags.X2)
                axis |= AxisFlags.X;
            if ((joy & CompareFlags.Y1) == CompareFlags.Y1)
                axis |= AxisFlags.Y;
            if ((joy & CompareFlags.Y2) == CompareFlags.Y2)
                axis |= AxisFlags.Y;
            if ((joy & CompareFlags.Z1) == CompareFlags.Z1)
                axis |= AxisFlags.Z;
            if ((joy & CompareFlags.Z2) == CompareFlags.Z2)
                axis |= AxisFlags.Z;
            if ((joy & CompareFlags.A1) == CompareFlags.A1)
                axis |= AxisFlags.A;
            if ((joy & CompareFlags.A2) == CompareFlags.A2)
                axis |= AxisFlags.A;
            if ((joy & CompareFlags.B1) == CompareFlags.B1)
                axis |= AxisFlags.B;
            if ((joy & CompareFlags.B2) == CompareFlags.B2)
                axis |= AxisFlags.B;
            if ((joy & CompareFlags.C1) == CompareFlags.C1)
                axis |= AxisFlags.C;
            if ((joy & CompareFlags.C2) == CompareFlags.C2)
                axis |= AxisFlags.C;
            if ((joy & CompareFlags.U1) == CompareFlags.U1)
                axis |= AxisFlags.U;
            if ((joy & CompareFlags.U2) == CompareFlags.U2)
                axis |= AxisFlags.U;
            if ((joy & CompareFlags.V1) == CompareFlags.V1)
                axis |= AxisFlags.V;
            if ((joy & CompareFlags.V2) == CompareFlags.V2)
                axis |= AxisFlags.V;
            if ((joy & CompareFlags.W1) == CompareFlags.W1)
                axis |= AxisFlags.W;
            if ((joy & CompareFlags.W2) == CompareFlags.W2)
                axis |= AxisFlags.W;

            // An empty or unrecognised mask gives None.
            return axis;
        }
        /// <summary>
        /// Returns only the highest-priority logical axis in joy, checked in the order X, Y, Z, A,
        /// B, C, U, V, W. For Z1|A2 it returns Z and ignores A.
        /// </summary>
        public static AxisFlags ToFirstAxisFlag(CompareFlags joy)
        {
            if ((joy & CompareFlags.X1) == CompareFlags.X1)
                return AxisFlags.X;
            if ((joy & CompareFlags.X2) == CompareFlags.X2)
                return AxisFlags.X;
            if ((joy & CompareFlags.Y1) == CompareFlags.Y1)
                return AxisFlags.Y;
            if ((joy & CompareFlags.Y2) == CompareFlags.Y2)
                return AxisFlags.Y;
            if ((joy & CompareFlags.Z1) == CompareFlags.Z1)
                return AxisFlags.Z;
            if ((joy & CompareFlags.Z2) == CompareFlags.Z2)
                return AxisFlags.Z;
            if ((joy & CompareFlags.A1) == CompareFlags.A1)
                return AxisFlags.A;
            if ((joy & CompareFlags.A2) == CompareFlags.A2)
                return AxisFlags.A;
            if ((joy & CompareFlags.B1) == CompareFlags.B1)
                return AxisFlags.B;
            if ((joy & CompareFlags.B2) == CompareFlags.B2)
                return AxisFlags.B;
            if ((joy & CompareFlags.C1) == CompareFlags.C1)
                return AxisFlags.C;
            if ((joy & CompareFlags.C2) == CompareFlags.C2)
                return AxisFlags.C;
            if ((joy & CompareFlags.U1) == CompareFlags.U1)
                return AxisFlags.U;
            if ((joy & CompareFlags.U2) == CompareFlags.U2)
                return AxisFlags.U;
            if ((joy & CompareFlags.V1) == CompareFlags.V1)
                return AxisFlags.V;
            if ((joy & CompareFlags.V2) == CompareFlags.V2)
                return AxisFlags.V;
            if ((joy & CompareFlags.W1) == CompareFlags.W1)
                return AxisFlags.W;
            if ((joy & CompareFlags.W2) == CompareFlags.W2)
                return AxisFlags.W;

            // None is returned when no known direction bit is set.
            return AxisFlags.None;
        }
        /// <summary>
        /// Button-side counterpart of ToAxisFlagsAll. It ORs the hardware axis of every set button,
        /// regardless of direction, so A1|C2 gives A|C.
        /// </summary>
        public static HWAxis ToAllHwAxes(LayerMask button)
        {
            HWAxis hwaxis = HWAxis.None;

            if ((button & LayerMask.A1) == LayerMask.A1)
                hwaxis |= HWAxis.A;
            if ((button & LayerMask.A2) == LayerMask.A2)
                hwaxis |= HWAxis.A;
            if ((button & LayerMask.B1) == LayerMask.B1)
                hwaxis |= HWAxis.B;
            if ((button & LayerMask.B2) == LayerMask.B2)
                hwaxis |= HWAxis.B;
            if ((button & LayerMask.C1) == LayerMask.C1)
                hwaxis |= HWAxis.C;
            if ((button & LayerMask.C2) == LayerMask.C2)
                hwaxis |= HWAxis.C;
            if ((button & LayerMask.D1) == LayerMask.D1)
                hwaxis |= HWAxis.D;
            if ((button & LayerMask.D2) == LayerMask.D2)
                hwaxis |= HWAxis.D;
            if ((button & LayerMask.E1) == LayerMask.E1)
                hwaxis |= HWAxis.E;
            if ((button & LayerMask.E2) == LayerMask.E2)
                hwaxis |= HWAxis.E;
            if ((button & LayerMask.F1) == LayerMask.F1)
                hwaxis |= HWAxis.F;
            if ((button & LayerMask.F2) == LayerMask.F2)
                hwaxis |= HWAxis.F;
            if ((button & LayerMask.G1) == LayerMask.G1)
                hwaxis |= HWAxis.G;
            if ((button & LayerMask.G2) == LayerMask.G2)
                hwaxis |= HWAxis.G;
            if ((button & LayerMask.H1) == LayerMask.H1)
                hwaxis |= HWAxis.H;
            if ((button & LayerMask.H2) == LayerMask.H2)
                hwaxis |= HWAxis.H;
            if ((button & LayerMask.I1) == LayerMask.I1)
                hwaxis |= HWAxis.I;
            if ((button & LayerMask.I2) == LayerMask.I2)
                hwaxis |= HWAxis.I;
            return hwaxis;
        }
        /// <summary>
        /// Returns the first hardware axis found in the order A to I. For C2|B1 the result is B,
        /// because B is checked before C.
        /// </summary>
        public static HWAxis ToFirstHwAxis(LayerMask button)
        {
            if ((button & LayerMask.A1) == LayerMask.A1)
                return HWAxis.A;
            if ((button & LayerMask.A2) == LayerMask.A2)
                return HWAxis.A;
            if ((button & LayerMask.B1) == LayerMask.B1)
                return HWAxis.B;
            if ((button & LayerMask.B2) == LayerMask.B2)
                return HWAxis.B;
            if ((button & LayerMask.C1) == LayerMask.C1)
                return HWAxis.C;
            if ((button & LayerMask.C2) == LayerMask.C2)
                return HWAxis.C;
            if ((button & LayerMask.D1) == LayerMask.D1)
                return HWAxis.D;
            if ((button & LayerMask.D2) == LayerMask.D2)
                return HWAxis.D;
            if ((button & LayerMask.E1) == LayerMask.E1)
                return HWAxis.E;
            if ((button & LayerMask.E2) == LayerMask.E2)
                return HWAxis.E;
            if ((button & LayerMask.F1) == LayerMask.F1)
                return HWAxis.F;
            if ((button & LayerMask.F2) == LayerMask.F2)
                return HWAxis.F;
            if ((button & LayerMask.G1) == LayerMask.G1)
                return HWAxis.G;
            if ((button & LayerMask.G2) == LayerMask.G2)
                return HWAxis.G;
            if ((button & LayerMask.H1) == LayerMask.H1)
                return HWAxis.H;
            if ((button & LayerMask.H2) == LayerMask.H2)
                return HWAxis.H;
            if ((button & LayerMask.I1) == LayerMask.I1)
                return HWAxis.I;
            if ((button & LayerMask.I2) == LayerMask.I2)
                return HWAxis.I;
            return HWAxis.None;
        }
        /// <summary>
        /// Expands logical axes into direction flags, with one sign for all of them. A negative
        /// sign picks the flags ending in 1, and zero or a positive sign picks those ending in 2,
        /// so X|Z with sign 0 gives X2|Z2.
        /// </summary>
        public static CompareFlags FromAxisFlags(AxisFlags axis, int sign)
        {
            CompareFlags joy = CompareFlags.None;

            if ((axis & AxisFlags.X) == AxisFlags.X)
            {
                // Only the sign is tested, never its size, so -5 and -1 give the same result.
                if (sign < 0)
                    joy |= CompareFlags.X1;
                else
                    joy |= CompareFlags.X2;
            }
            if ((axis & AxisFlags.Y) == AxisFlags.Y)
            {
                if (sign < 0)
                    joy |= CompareFlags.Y1;
                else
                    joy |= CompareFlags.Y2;
            }
            if ((axis & AxisFlags.Z) == AxisFlags.Z)
            {
                if (sign < 0)
                    joy |= CompareFlags.Z1;
                else
                    joy |= CompareFlags.Z2;
            }
            if ((axis & AxisFlags.A) == AxisFlags.A)
            {
                if (sign < 0)
                    joy |= CompareFlags.A1;
                else
                    joy |= CompareFlags.A2;
            }
            if ((axis & AxisFlags.B) == AxisFlags.B)
            {
                if (sign < 0)
                    joy |= CompareFlags.B1;
                else
                    joy |= CompareFlags.B2;
            }
            if ((axis & AxisFlags.C) == AxisFlags.C)
            {
                if (sign < 0)
                    joy |= CompareFlags.C1;
                else
                    joy |= CompareFlags.C2;
            }
            if ((axis & AxisFlags.U) == AxisFlags.U)
            {
                if (sign < 0)
                    joy |= CompareFlags.U1;
                else
                    joy |= CompareFlags.U2;
            }
            if ((axis & AxisFlags.V) == AxisFlags.V)
            {
                if (sign < 0)
                    joy |= CompareFlags.V1;
                else
                    joy |= CompareFlags.V2;
            }
            if ((axis & AxisFlags.W) == AxisFlags.W)
            {
                if (sign < 0)
                    joy |= CompareFlags.W1;
                else
                    joy |= CompareFlags.W2;
            }
            // None in gives None out, whatever the sign.
            return joy;
        }
        /// <summary>
        /// Hardware-side counterpart of FromAxisFlags. Each selected hardware axis becomes its
        /// button ending in 1 when sign is negative, or its button ending in 2 otherwise. For
        /// example, A|B with sign -1 gives A1|B1.
        /// </summary>
        public static LayerMask FromHwAxes(HWAxis axis, int sign)
        {
            LayerMask button = LayerMask.None;

            if ((axis & HWAxis.A) == HWAxis.A)
            {
                // A zero sign lands in the else branch, so it produces the positive button.
                if (sign < 0)
                    button |= LayerMask.A1;
                else
                    button |= LayerMask.A2;
            }
            if ((axis & HWAxis.B) == HWAxis.B)
            {
                if (sign < 0)
                    button |= LayerMask.B1;
                else
                    button |= LayerMask.B2;
            }
            if ((axis & HWAxis.C) == HWAxis.C)
            {
                if (sign < 0)
                    button |= LayerMask.C1;
                else
                    button |= LayerMask.C2;
            }
            if ((axis & HWAxis.D) == HWAxis.D)
            {
                if (sign < 0)
                    button |= LayerMask.D1;
                else
                    button |= LayerMask.D2;
            }
            if ((axis & HWAxis.E) == HWAxis.E)
            {
                if (sign < 0)
                    button |= LayerMask.E1;
                else
                    button |= LayerMask.E2;
            }
            if ((axis & HWAxis.F) == HWAxis.F)
            {
                if (sign < 0)
                    button |= LayerMask.F1;
                else
                    button |= LayerMask.F2;
            }
            if ((axis & HWAxis.G) == HWAxis.G)
            {
                if (sign < 0)
                    button |= LayerMask.G1;
                else
                    button |= LayerMask.G2;
            }
            if ((axis & HWAxis.H) == HWAxis.H)
            {
                if (sign < 0)
                    button |= LayerMask.H1;
                else
                    button |= LayerMask.H2;
            }
            if ((axis & HWAxis.I) == HWAxis.I)
            {
                if (sign < 0)
                    button |= LayerMask.I1;
                else
                    button |= LayerMask.I2;
            }
            return button;
        }
        /// <summary>
        /// Swaps a single button for its opposite on the same hardware axis, such as A1 to A2.
        /// </summary>
        public static LayerMask InvertButton(LayerMask button)
        {
            // Matching is by equality, so only one button flag at a time can be inverted.
            switch (button)
            {
                case LayerMask.A1:
                    return LayerMask.A2;
                case LayerMask.A2:
                    return LayerMask.A1;
                case LayerMask.B1:
                    return LayerMask.B2;
                case LayerMask.B2:
                    return LayerMask.B1;
                case LayerMask.C1:
                    return LayerMask.C2;
                case LayerMask.C2:
                    return LayerMask.C1;
                case LayerMask.D1:
                    return LayerMask.D2;
                case LayerMask.D2:
                    return LayerMask.D1;
                case LayerMask.E1:
                    return LayerMask.E2;
                case LayerMask.E2:
                    return LayerMask.E1;
                case LayerMask.F1:
                    return LayerMask.F2;
                case LayerMask.F2:
                    return LayerMask.F1;
                case LayerMask.G1:
                    return LayerMask.G2;
                case LayerMask.G2:
                    return LayerMask.G1;
                case LayerMask.H1:
                    return LayerMask.H2;
                case LayerMask.H2:
                    return LayerMask.H1;
                case LayerMask.I1:
                    return LayerMask.I2;
                case LayerMask.I2:
                    return LayerMask.I1;
                // A combined mask such as A1|B2, or None, gives None instead of the inverted pair.
                default:
                    return LayerMask.None;
            }
        }

        /// <summary>
        /// Display name for hardware axes, found by mapping them to logical axes through the
        /// current settings.
        /// </summary>
        public static string AxisName(HWAxis axis)
        {
            // When there are no current settings, the flags are None, so the fallback text from
            // AxisFlagsName is returned.
            AxisFlags flags = ToAxisFlags(axis);
            return AxisFlagsName(flags);
        }
        /// <summary>
        /// Builds a name by joining the string-table entries for each set logical axis, in the
        /// fixed order X, Y, Z, A, B, C, U, V, W, with no separator.
        /// </summary>
        public static string AxisFlagsName(AxisFlags axis)
        {
            string name = string.Empty;

            // Set bits add their text in this order no matter how the flags were combined, so Z|X
            // and X|Z give the same name.
            if ((axis & AxisFlags.X) == AxisFlags.X)
                name += StringTable.Get(1491406872);
            if ((axis & AxisFlags.Y) == AxisFlags.Y)
                name += StringTable.Get(1491406848);
            if ((axis & AxisFlags.Z) == AxisFlags.Z)
                name += StringTable.Get(1491406856);
            if ((axis & AxisFlags.A) == AxisFlags.A)
                name += StringTable.Get(1491406896);
            if ((axis & AxisFlags.B) == AxisFlags.B)
                name += StringTable.Get(1491406904);
            if ((axis & AxisFlags.C) == AxisFlags.C)
                name += StringTable.Get(1491406880);
            if ((axis & AxisFlags.U) == AxisFlags.U)
                name += StringTable.Get(1491406888);
            if ((axis & AxisFlags.V) == AxisFlags.V)
                name += StringTable.Get(1491406928);
            if ((axis & AxisFlags.W) == AxisFlags.W)
                name += StringTable.Get(1491406936);

            // The fallback entry is used both when no axis bit is set and when every looked-up
            // entry is empty.
            if (string.IsNullOrEmpty(name))
                name = StringTable.Get(1491420901);

            return name;
        }

        /// <summary>
        /// Reads this motion's value for one hardware axis, found by mapping it to a logical axis
        /// through the current settings.
        /// </summary>
        public VALUE HwAxisToValue(HWAxis axis)
        {
            AxisFlags flags = ToAxisFlags(axis);
            return AxisFlagsToValue(flags);
        }
        /// <summary>
        /// Returns the stored value for exactly one logical axis.
        /// </summary>
        public VALUE AxisFlagsToValue(AxisFlags axis)
        {
            // Exact matching means a combined value such as X|Y, or None, matches no case and
            // falls through to the zero result below.
            switch (axis)
            {
                case AxisFlags.X:
                    return new VALUE(GetX(), GetUnits());
                case AxisFlags.Y:
                    return new VALUE(GetY(), GetUnits());
                case AxisFlags.Z:
                    return new VALUE(GetZ(), GetUnits());
                case AxisFlags.A:
                    // The A, B and C values carry UNITS.DEFAULT, while the X, Y, Z and U, V, W
                    // values carry this motion's own units from GetUnits().
                    return new VALUE(this.GetA(), UNITS.DEFAULT);
                case AxisFlags.B:
                    return new VALUE(this.GetB(), UNITS.DEFAULT);
                case AxisFlags.C:
                    return new VALUE(this.GetC(), UNITS.DEFAULT);
                case AxisFlags.U:
                    return new VALUE(this.GetU(), GetUnits());
                case AxisFlags.V:
                    return new VALUE(this.GetV(), GetUnits());
                case AxisFlags.W:
                    return new VALUE(this.GetW(), GetUnits());
            }

            // An unmatched or empty axis reads as zero in this motion's units, so the caller
            // cannot tell it apart from an axis truly at zero.
            return new VALUE(0d, GetUnits());
        }

        /// <summary>
        /// Sets value on the logical axes mapped from the given hardware axes, and returns the
        /// motion produced by SetAxes.
        /// </summary>
        public AxisMotion ToMotion(VALUE value, HWAxis axis)
        {
            // When the hardware axis has no mapped logical axis, or there are no current settings,
            // SetAxes receives None.
            AxisFlags flags = ToAxisFlags(axis);
            return this.SetAxes(value, flags);
        }
    }
}
