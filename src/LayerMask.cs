using System;

[Flags]
public enum LayerMask
{
    A1 = 1,
    A2 = 2,
    /// <summary>
    /// Equals all eighteen single-bit members ORed together, bits 0 to 17.
    /// </summary>
    All = 0x3ffff,
    B1 = 4,
    B2 = 8,
    C1 = 0x10,
    C2 = 0x20,
    D1 = 0x40,
    D2 = 0x80,
    E1 = 0x100,
    E2 = 0x200,
    F1 = 0x400,
    F2 = 0x800,
    G1 = 0x1000,
    G2 = 0x2000,
    H1 = 0x4000,
    H2 = 0x8000,
    I1 = 0x10000,
    I2 = 0x20000,
    None = 0x0
}
