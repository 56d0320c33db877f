/*
 * Handlers derived from PrioritizedItem that each test a command string against a StringTable
 * prefix and return a status code: 100 for null input, 200 for a prefix mismatch and 0 once
 * handled. UnitSetter reads characters 2 and 3 to switch the GraphicsState between inches and
 * millimetres. DimensionParser and DimensionReader read numbers that follow 'A' and 'B' markers
 * and store them in the GraphicsState, while the two prefix matchers only report a match.
 */
using System;

public sealed class UnitSetter : PrioritizedItem
{
    public UnitSetter(string name, string caption, int priority) : base(name, caption, priority) { }
    public override int ResolveValue(string cmdString, GraphicsState machine)
    {
        if (cmdString == null)
            return 100;
        if (!cmdString.StartsWith(StringTable.Get(1491435872)))
            return 200;

        char[] buff = cmdString.ToCharArray();
        if (buff == null)
            return 300;

        // Characters 2 and 3 carry the unit, so fewer than four characters returns 400.
        if (buff.Length < 4)
            return 400;

        if (buff[2] == 'I' && buff[3] == 'N')
            machine.SetUnits(AxisMapper.UNITS.Inches);
        else if (buff[2] == 'M' && buff[3] == 'M')
            machine.SetUnits(AxisMapper.UNITS.Millimeters);
        else
            return 78;
        return 0;
    }
}
public sealed class PrefixMatcher : PrioritizedItem
{
    public PrefixMatcher(string name, string caption, int priority) : base(name, caption, priority) { }
    public override int ResolveValue(string cmdString, GraphicsState machine)
    {
        if (cmdString == null)
            return 100;
        if (!cmdString.StartsWith(StringTable.Get(1491439265)))
            return 200;

        return 0;
    }
}
public sealed class DimensionParser : PrioritizedItem
{
    public DimensionParser(string name, string caption, int priority) : base(name, caption, priority) { }
    public override int ResolveValue(string cmdString, GraphicsState machine)
    {
        float f = 0;
        int pos = 0;
        if (cmdString == null)
            return 100;

        if (!cmdString.StartsWith(StringTable.Get(1491439255)))
            return 200;

        pos = 0;
        // A negative position from FindNumber skips that axis. A parse failure returns 0 at once,
        // so B is not read.
        pos = MarkerScanner.FindNumber(cmdString, 'A', pos);
        if (pos >= 0 && pos <= cmdString.Length)
        {
            if (MarkerScanner.ParseFloatToken(cmdString, pos, ref f, ref pos))
                machine.SetAPosition(machine.GetUnits() == AxisMapper.UNITS.Inches ? f * 25.4f : f);
            else
                return 0;
        }

        // pos is reset so the B search scans from the start of the string, independent of where A
        // was found.
        pos = 0;
        pos = MarkerScanner.FindNumber(cmdString, 'B', pos);
        if (pos >= 0 && pos <= cmdString.Length)
        {
            if (MarkerScanner.ParseFloatToken(cmdString, pos, ref f, ref pos))
                machine.SetBPosition(machine.GetUnits() == AxisMapper.UNITS.Inches ? f * 25.4f : f);
            else
                return 0;
        }
        return 0;
    }
}
public sealed class DimensionReader : PrioritizedItem
{
    public DimensionReader(string name, string caption, int priority) : base(name, caption, priority) { }
    public override int ResolveValue(string cmdString, GraphicsState machine)
    {
        float f = 0;
        int pos = 0;
        if (cmdString == null)
            return 100;

        if (!cmdString.StartsWith(StringTable.Get(1491439262)))
            return 200;
        pos = 0;
        pos = MarkerScanner.FindNumber(cmdString, 'A', pos);

        if (pos >= 0)
        {
            if (pos <= cmdString.Length)
            {
                if (MarkerScanner.ParseFloatToken(cmdString, pos, ref f, ref pos))
                    machine.SetAXISofWCO(f);
                else
                    return 0;
            }
        }

        pos = 0;
        pos = MarkerScanner.FindNumber(cmdString, 'B', pos);
        if (pos >= 0 && pos <= cmdString.Length)
        {
            if (MarkerScanner.ParseFloatToken(cmdString, pos, ref f, ref pos))
                machine.SetBXISofWCO(f);
            else
                return 0;
        }
        // Returns 0 whether or not either axis was present.
        return 0;
    }
}
public sealed class TagPrefixMatcher : PrioritizedItem
{
    public TagPrefixMatcher(string name, string caption, int priority) : base(name, caption, priority) { }
    public override int ResolveValue(string cmdString, GraphicsState machine)
    {
        if (cmdString == null)
            return 100;
        if (!cmdString.StartsWith(StringTable.Get(1491439302)))
            return 200;

        return 0;
    }
}
