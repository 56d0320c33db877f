/*
 * Single-bit table kind flags from 0x1 to 0x200, with TAB_NOTSET as zero.
 */
using System;

[Flags]
public enum TableKind
{
    DIMSTYLE = 0x4,
    VPORT = 0x100,
    TAB_NOTSET = 0x0,
    LAYER = 0x8,
    VIEW = 0x80,
    UNKNOWN = 0x200,
    STYLE = 0x20,
    LTYPE = 0x10,
    BLOCK_RECORD = 0x2,
    APPID = 0x1,
    UCS = 0x40
}
