/*
 * Holds an integer X,Y pair, converts it to a System.Drawing.Point and formats it as "(X, Y)", for
 * example "(3, -4)".
 */
using CncMachine;
using System.Drawing;

internal struct IntPair {
    internal int X;

    internal int Y;

    internal IntPair(int x, int y) {
        this.X = x;
        this.Y = y;
    }

    internal Point ToPoint() {
        return new Point(this.X, this.Y);
    }

    public override string ToString() {
        return "(" + this.X.ToString() + ", " + this.Y.ToString() + ")";
    }
}
