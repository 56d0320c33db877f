//**********************************************
// Algorytm Bresenhama
//**********************************************

public sealed class TripleSlotPacker
{
    public bool IsFinished = true;

    public int ChosenStep;
    public int Delta1;
    public int Delta2;

    int dx2;
    int dy2;
    int dz2;

    int cx;
    int cy;
    int cz;

    int errX;
    int errY;
    int errZ;

    int xa;
    int ya;
    int za;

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

    TripleSlot ndir;


    static int sgn(int g)
    {
        if (g < 0)
            return -1;
        if (g > 0)
            return 1;
        return 0;
    }

    static int abs(int g)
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

        cx = 0;
        cy = 0;
        cz = 0;

        dx2 = lX;
        dy2 = lY;
        dz2 = lZ;

        xa=sgn(dx2);
        ya = sgn(dy2);
        za = sgn(dz2);

        // Doubling lets the half-step start error stay in integers; for lengths 5 and 3 the
        // doubled values are 10 and 6, and the start error is 6 - 5 = 1.
        x_ua = abs(dx2) << 1;
        y_ua = abs(dy2) << 1;
        z_ua = abs(dz2) << 1;

        // Ties go to X, then Y, then Z, so exactly one driving axis is picked whenever any length
        // is nonzero; with all three zero X drives and the first Step only sets IsFinished.
        if (x_ua >= max(y_ua, z_ua))
        {
            ndir = TripleSlot.SK_SX;
            // Each minor error starts at its doubled length minus half the driving span; a minor
            // axis steps once its error is zero or more.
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

    /// <summary>
    /// Advances one tick along the driving axis and clears the step outputs first, so a call after
    /// the end reports no motion.
    /// </summary>
    public void Step()
    {
        ChosenStep = 0;
        Delta1 = 0;
        Delta2 = 0;

        switch (ndir)
        {
            
            case TripleSlot.SK_SX:
                
                // A zero-length driving axis never steps and only raises IsFinished, so a zero
                // move needs one Step call.
                if (cx != dx2)
                {                        
                    // ChosenStep, Delta1 and Delta2 report the X, Y and Z step of this tick as -1,
                    // 0 or +1 whatever axis drives.
                    ChosenStep = xa;
                    if (errY >= 0)
                    {
                        cy += ya;
                        Delta1 = ya;
                        // Subtract the driving span before adding the minor span below, so each
                        // error stays within one span of zero and the minor axis ends on its
                        // target.
                        errY -= x_ua;
                    }
                    if (errZ >= 0)
                    {
                        cz += za;
                        Delta2 = za;
                        errZ -= x_ua;
                    }
                    // The driving axis advances on every tick, so the move takes exactly |driving
                    // length| ticks.
                    cx += xa;
                    errY += y_ua;
                    errZ += z_ua;
                    if (cx == dx2)
                        IsFinished = true;
                }
                else
                    IsFinished = true;
                break;
            case TripleSlot.SK_SY:

                if (cy != dy2)
                {
                    Delta1 = ya;
                    if (errX >= 0)
                    {
                        cx += xa;
                        ChosenStep = xa;
                        errX -= y_ua;
                    }
                    if (errZ >= 0)
                    {
                        cz += za;
                        Delta2 = za;
                        errZ -= y_ua;
                    }
                    cy += ya;
                    errX += x_ua;
                    errZ += z_ua;
                    if (cy == dy2)
                        IsFinished = true;
                }
                else
                    IsFinished = true;
                break;
            case TripleSlot.SK_SZ:

                if (cz != dz2)
                {
                    Delta2 = za;
                    if (errY >= 0)
                    {
                        cy += ya;
                        Delta1 = ya;
                        errY -= z_ua;
                    }
                    if (errX >= 0)
                    {
                        cx += xa;
                        ChosenStep = xa;
                        errX -= z_ua;
                    }
                    cz += za;
                    errY += y_ua;
                    errX += x_ua;
                    if (cz == dz2)
                        IsFinished = true;

                }
                else
                    IsFinished = true;                    
                break;
        }
    }

}
