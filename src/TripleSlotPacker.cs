//**********************************************
// Algorytm Bresenhama
//**********************************************

public sealed class TripleSlotPacker
{
    public bool IsFinished = true;

    /// <summary>
    /// ChosenStep, Delta1 and Delta2 hold the X, Y and Z move of the last Step, each -1, 0 or 1.
    /// </summary>
    public int ChosenStep;
    public int Delta1;
    public int Delta2;

    /// <summary>
    /// Target offsets per axis as passed to Initialize; the positions count from 0 toward them.
    /// </summary>
    int dx2;
    int dy2;
    int dz2;

    int positionX;
    int positionY;
    int positionZ;

    int errX;
    int errY;
    int errZ;

    int directionX;
    int directionY;
    int directionZ;

    /// <summary>
    /// Doubled absolute targets, which keep the half-step seed of the error terms integral.
    /// </summary>
    int x_ua;
    int y_ua;
    int z_ua;

    public enum TripleSlot
    {
        SK_NONE,
        SK_SX,
        SK_SY,
        SK_SZ
    };

    /// <summary>
    /// Dominant axis, which moves on every Step and decides completion; before Initialize it is
    /// SK_NONE and Step only zeroes the outputs.
    /// </summary>
    TripleSlot ndir;


    static int sgn(int g)
    {
        if (g < 0)
            return -1;
        if (g > 0)
            return 1;
        return 0;
    }

    static int Abs(int g)
    {
        if (g < 0)
            return -g;
        return g;
    }

    static int max(int g, int i)
    {
        if (g > i)
            return g;
        return i;
    }

    // Algorytm
    public void Initialize(int lX, int lY, int lZ)
    {
        ChosenStep = 0;
        Delta1 = 0;
        Delta2 = 0;
        IsFinished = false;

        positionX = 0;
        positionY = 0;
        positionZ = 0;

        dx2 = lX;
        dy2 = lY;
        dz2 = lZ;

        directionX=sgn(dx2);
        directionY = sgn(dy2);
        directionZ = sgn(dz2);

        x_ua = Abs(dx2) << 1;
        y_ua = Abs(dy2) << 1;
        z_ua = Abs(dz2) << 1;

        // X wins ties, then Y, so (2,2,1) steps along X; each minor error starts at 2|d| - |D|.
        if (x_ua >= max(y_ua, z_ua))
        {
            ndir = TripleSlot.SK_SX;
            // Example Initialize(3,1,-2): x_ua 6, y_ua 2 and z_ua 4 give errY -1 and errZ 1; the
            // three steps emit (1,0,-1), (1,1,0), (1,0,-1) and end at (3,1,-2).
            errY = y_ua - (x_ua >> 1);
            errZ = z_ua - (x_ua >> 1);                
       }
       else
       {
           if (y_ua >= max(x_ua, z_ua))
           {
                ndir = TripleSlot.SK_SY;
                errX = x_ua - (y_ua >> 1);
                errZ = z_ua - (y_ua >> 1);                    
           }
           else
           {
               if (z_ua >= max(x_ua, y_ua))
               {
                    ndir = TripleSlot.SK_SZ;
                    errX = x_ua - (z_ua >> 1);
                    errY = y_ua - (z_ua >> 1);                        
               }
           }                
       }            
    }

    public void Step()
    {
        ChosenStep = 0;
        Delta1 = 0;
        Delta2 = 0;

        switch (ndir)
        {
            
            case TripleSlot.SK_SX:
                
                // A zero dominant target, as with all three lengths 0, finishes at once without
                // any move.
                if (positionX != dx2)
                {                        
                    ChosenStep = directionX;
                    if (errY >= 0)
                    {
                        positionY += directionY;
                        Delta1 = directionY;
                        // Subtracting the doubled dominant length pays for the minor move just
                        // made, while adding the minor's doubled length after each step
                        // accumulates its slope.
                        errY -= x_ua;
                    }
                    if (errZ >= 0)
                    {
                        positionZ += directionZ;
                        Delta2 = directionZ;
                        errZ -= x_ua;
                    }
                    positionX += directionX;
                    errY += y_ua;
                    errZ += z_ua;
                    // Set on the step that reaches the target, so exactly |D| steps produce moves;
                    // later calls report zero moves.
                    if (positionX == dx2)
                        IsFinished = true;
                }
                else
                    IsFinished = true;
                break;
            case TripleSlot.SK_SY:

                if (positionY != dy2)
                {
                    Delta1 = directionY;
                    // With Y dominant, Delta1 carries the Y move and ChosenStep reports an X move
                    // only when X's error allows it.
                    if (errX >= 0)
                    {
                        positionX += directionX;
                        ChosenStep = directionX;
                        errX -= y_ua;
                    }
                    if (errZ >= 0)
                    {
                        positionZ += directionZ;
                        Delta2 = directionZ;
                        errZ -= y_ua;
                    }
                    positionY += directionY;
                    errX += x_ua;
                    errZ += z_ua;
                    if (positionY == dy2)
                        IsFinished = true;
                }
                else
                    IsFinished = true;
                break;
            case TripleSlot.SK_SZ:

                if (positionZ != dz2)
                {
                    // Same scheme with Z dominant; Y and X are checked in that order, which does
                    // not change the result since each error is independent.
                    Delta2 = directionZ;
                    if (errY >= 0)
                    {
                        positionY += directionY;
                        Delta1 = directionY;
                        errY -= z_ua;
                    }
                    if (errX >= 0)
                    {
                        positionX += directionX;
                        ChosenStep = directionX;
                        errX -= z_ua;
                    }
                    positionZ += directionZ;
                    errY += y_ua;
                    errX += x_ua;
                    if (positionZ == dz2)
                        IsFinished = true;

                }
                else
                    IsFinished = true;                    
                break;
        }
    }

}
