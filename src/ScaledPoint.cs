/// <summary>
/// A point in whole clipper units (1/100000 mm in the Gerber import).
/// </summary>
public struct ScaledPoint {
    private long x;
    private long y;

    public ScaledPoint(long x, long y) {
        this.x = x;
        this.y = y;
    }

    public long GetX() {
        return x;
    }

    public long GetY() {
        return y;
    }
}
