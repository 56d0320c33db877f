/*
 * Maps a palette index from 0 to 255 to a fixed, opaque RGB color. The switch in ColorAt sends
 * each index to its own static accessor, and each accessor builds its color with the
 * three-argument Color.FromArgb. Indexes 0 to 9 hold black, the six fully saturated primaries and
 * secondaries, white and two grays. Indexes 10 to 249 hold 24 hue families of ten shades each, and
 * indexes 250 to 255 hold more grays and a final white. The struct keeps no state, so calls need
 * no order, and an index outside 0 to 255 gives Color.Empty instead of an exception.
 */
using System.IO.Ports;
using System.Resources;
using System.Windows.Forms;
using System.Xml.XPath;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Management;
/// <summary>
/// Has no fields and only static members, so every color is reached through the type name and no
/// instance is ever needed.
/// </summary>
public struct IndexedPalette
{
    /// <summary>
    /// Gets the color for palette index g by dispatching to one accessor per case. In 10 to 249,
    /// the family is (g - 10) / 10 and the shade is (g - 10) % 10. For example, g = 47 gives (47 -
    /// 10) = 37, so family 3 (Amber, after Red, RedOrange and Orange) and shade 7 (dark pale),
    /// which is AmberDarkPale = (104,95,69).
    /// </summary>
    public static Color ColorAt(int g)
    {
        // No range check happens before the switch; an out-of-range value is left to the default
        // arm.
        int rad=g;
        switch(rad)
        {
            
// Indexes 0 to 7 run black, then red, yellow, green, cyan, blue and magenta with every used
// channel at 255, then white.
case 0:
return(Black());
// PureRed returns the same (255,0,0) as Red at index 10. Indexes 2 and 50, 3 and 90, 4 and 130, 5
// and 170, 6 and 210, and 7 and 255 also share values, so mapping a color back to an index does
// not give one unique answer.
case 1:
return(PureRed());
case 2:
return(PureYellow());
case 3:
return(PureGreen());
case 4:
return(PureCyan());
case 5:
return(PureBlue());
case 6:
return(PureMagenta());
case 7:
return(White());
// Indexes 8 and 9 are neutral grays with all three channels at 65 and at 128.
case 8:
return(Gray65());
case 9:
return(Gray128());
// From here to 249, each hue takes a block of ten in the same order: full, pale, mid, mid pale,
// deep, deep pale, dark, dark pale, darkest, darkest pale. Even offsets are saturated shades, and
// the odd index right after each one is its pale partner.
case 10:
return(Red());
case 11:
return(RedPale());
case 12:
return(RedMid());
case 13:
return(RedMidPale());
case 14:
return(RedDeep());
case 15:
return(RedDeepPale());
case 16:
return(RedDark());
case 17:
return(RedDarkPale());
case 18:
return(RedDarkest());
case 19:
return(RedDarkestPale());
case 20:
return(RedOrange());
case 21:
return(RedOrangePale());
case 22:
return(RedOrangeMid());
case 23:
return(RedOrangeMidPale());
case 24:
return(RedOrangeDeep());
case 25:
return(RedOrangeDeepPale());
case 26:
return(RedOrangeDark());
case 27:
return(RedOrangeDarkPale());
case 28:
return(RedOrangeDarkest());
case 29:
return(RedOrangeDarkestPale());
// The family starts step round the color wheel. One channel stays at 255 while another climbs 0,
// 63, 127, 191, 255: Red (255,0,0), RedOrange (255,63,0), Orange (255,127,0), Amber (255,191,0),
// Yellow (255,255,0).
case 30:
return(Orange());
case 31:
return(OrangePale());
case 32:
return(OrangeMid());
case 33:
return(OrangeMidPale());
case 34:
return(OrangeDeep());
case 35:
return(OrangeDeepPale());
case 36:
return(OrangeDark());
case 37:
return(OrangeDarkPale());
case 38:
return(OrangeDarkest());
case 39:
return(OrangeDarkestPale());
case 40:
return(Amber());
case 41:
return(AmberPale());
case 42:
return(AmberMid());
case 43:
return(AmberMidPale());
case 44:
return(AmberDeep());
case 45:
return(AmberDeepPale());
case 46:
return(AmberDark());
case 47:
return(AmberDarkPale());
case 48:
return(AmberDarkest());
case 49:
return(AmberDarkestPale());
case 50:
return(Yellow());
case 51:
return(YellowPale());
case 52:
return(YellowMid());
case 53:
return(YellowMidPale());
case 54:
return(YellowDeep());
case 55:
return(YellowDeepPale());
case 56:
return(YellowDark());
case 57:
return(YellowDarkPale());
case 58:
return(YellowDarkest());
case 59:
return(YellowDarkestPale());
// After yellow, red falls back down the same steps (YellowGreen 191, Chartreuse 127, Lime 63) to
// Green at 0. The same rise-then-fall repeats from green to cyan, cyan to blue, blue to magenta
// and magenta toward red, giving 24 families.
case 60:
return(YellowGreen());
case 61:
return(YellowGreenPale());
case 62:
return(YellowGreenMid());
case 63:
return(YellowGreenMidPale());
case 64:
return(YellowGreenDeep());
case 65:
return(YellowGreenDeepPale());
case 66:
return(YellowGreenDark());
case 67:
return(YellowGreenDarkPale());
case 68:
return(YellowGreenDarkest());
case 69:
return(YellowGreenDarkestPale());
case 70:
return(Chartreuse());
case 71:
return(ChartreusePale());
case 72:
return(ChartreuseMid());
case 73:
return(ChartreuseMidPale());
case 74:
return(ChartreuseDeep());
case 75:
return(ChartreuseDeepPale());
case 76:
return(ChartreuseDark());
case 77:
return(ChartreuseDarkPale());
case 78:
return(ChartreuseDarkest());
case 79:
return(ChartreuseDarkestPale());
case 80:
return(Lime());
case 81:
return(LimePale());
case 82:
return(LimeMid());
case 83:
return(LimeMidPale());
case 84:
return(LimeDeep());
case 85:
return(LimeDeepPale());
case 86:
return(LimeDark());
case 87:
return(LimeDarkPale());
case 88:
return(LimeDarkest());
case 89:
return(LimeDarkestPale());
case 90:
return(Green());
case 91:
return(GreenPale());
case 92:
return(GreenMid());
case 93:
return(GreenMidPale());
case 94:
return(GreenDeep());
case 95:
return(GreenDeepPale());
case 96:
return(GreenDark());
case 97:
return(GreenDarkPale());
case 98:
return(GreenDarkest());
case 99:
return(GreenDarkestPale());
// SpringGreen at 100 begins the green-to-cyan run, with blue rising 63, 127, 191 through
// SpringGreen, Aquamarine and Seafoam before Cyan at 130.
case 100:
return(SpringGreen());
case 101:
return(SpringGreenPale());
case 102:
return(SpringGreenMid());
case 103:
return(SpringGreenMidPale());
case 104:
return(SpringGreenDeep());
case 105:
return(SpringGreenDeepPale());
case 106:
return(SpringGreenDark());
case 107:
return(SpringGreenDarkPale());
case 108:
return(SpringGreenDarkest());
case 109:
return(SpringGreenDarkestPale());
case 110:
return(Aquamarine());
case 111:
return(AquamarinePale());
case 112:
return(AquamarineMid());
case 113:
return(AquamarineMidPale());
case 114:
return(AquamarineDeep());
case 115:
return(AquamarineDeepPale());
case 116:
return(AquamarineDark());
case 117:
return(AquamarineDarkPale());
case 118:
return(AquamarineDarkest());
case 119:
return(AquamarineDarkestPale());
case 120:
return(Seafoam());
case 121:
return(SeafoamPale());
case 122:
return(SeafoamMid());
case 123:
return(SeafoamMidPale());
case 124:
return(SeafoamDeep());
case 125:
return(SeafoamDeepPale());
case 126:
return(SeafoamDark());
case 127:
return(SeafoamDarkPale());
case 128:
return(SeafoamDarkest());
case 129:
return(SeafoamDarkestPale());
case 130:
return(Cyan());
case 131:
return(CyanPale());
case 132:
return(CyanMid());
case 133:
return(CyanMidPale());
case 134:
return(CyanDeep());
case 135:
return(CyanDeepPale());
case 136:
return(CyanDark());
case 137:
return(CyanDarkPale());
case 138:
return(CyanDarkest());
case 139:
return(CyanDarkestPale());
// SkyBlue at 140 begins the cyan-to-blue run, with green falling 191, 127, 63 through SkyBlue,
// Azure and Cornflower before Blue at 170.
case 140:
return(SkyBlue());
case 141:
return(SkyBluePale());
case 142:
return(SkyBlueMid());
case 143:
return(SkyBlueMidPale());
case 144:
return(SkyBlueDeep());
case 145:
return(SkyBlueDeepPale());
case 146:
return(SkyBlueDark());
case 147:
return(SkyBlueDarkPale());
case 148:
return(SkyBlueDarkest());
case 149:
return(SkyBlueDarkestPale());
case 150:
return(Azure());
case 151:
return(AzurePale());
case 152:
return(AzureMid());
case 153:
return(AzureMidPale());
case 154:
return(AzureDeep());
case 155:
return(AzureDeepPale());
case 156:
return(AzureDark());
case 157:
return(AzureDarkPale());
case 158:
return(AzureDarkest());
case 159:
return(AzureDarkestPale());
case 160:
return(Cornflower());
case 161:
return(CornflowerPale());
case 162:
return(CornflowerMid());
case 163:
return(CornflowerMidPale());
case 164:
return(CornflowerDeep());
case 165:
return(CornflowerDeepPale());
case 166:
return(CornflowerDark());
case 167:
return(CornflowerDarkPale());
case 168:
return(CornflowerDarkest());
case 169:
return(CornflowerDarkestPale());
case 170:
return(Blue());
case 171:
return(BluePale());
case 172:
return(BlueMid());
case 173:
return(BlueMidPale());
case 174:
return(BlueDeep());
case 175:
return(BlueDeepPale());
case 176:
return(BlueDark());
case 177:
return(BlueDarkPale());
case 178:
return(BlueDarkest());
case 179:
return(BlueDarkestPale());
// Indigo at 180 begins the blue-to-magenta run, with red rising 63, 127, 191 through Indigo,
// Violet and Purple before Magenta at 210.
case 180:
return(Indigo());
case 181:
return(IndigoPale());
case 182:
return(IndigoMid());
case 183:
return(IndigoMidPale());
case 184:
return(IndigoDeep());
case 185:
return(IndigoDeepPale());
case 186:
return(IndigoDark());
case 187:
return(IndigoDarkPale());
case 188:
return(IndigoDarkest());
case 189:
return(IndigoDarkestPale());
case 190:
return(Violet());
case 191:
return(VioletPale());
case 192:
return(VioletMid());
case 193:
return(VioletMidPale());
case 194:
return(VioletDeep());
case 195:
return(VioletDeepPale());
case 196:
return(VioletDark());
case 197:
return(VioletDarkPale());
case 198:
return(VioletDarkest());
case 199:
return(VioletDarkestPale());
case 200:
return(Purple());
case 201:
return(PurplePale());
case 202:
return(PurpleMid());
case 203:
return(PurpleMidPale());
case 204:
return(PurpleDeep());
case 205:
return(PurpleDeepPale());
case 206:
return(PurpleDark());
case 207:
return(PurpleDarkPale());
case 208:
return(PurpleDarkest());
case 209:
return(PurpleDarkestPale());
case 210:
return(Magenta());
case 211:
return(MagentaPale());
case 212:
return(MagentaMid());
case 213:
return(MagentaMidPale());
case 214:
return(MagentaDeep());
case 215:
return(MagentaDeepPale());
case 216:
return(MagentaDark());
case 217:
return(MagentaDarkPale());
case 218:
return(MagentaDarkest());
case 219:
return(MagentaDarkestPale());
// Fuchsia at 220 begins the magenta-to-red run, with blue falling 191, 127, 63 through Fuchsia,
// Rose and Crimson.
case 220:
return(Fuchsia());
case 221:
return(FuchsiaPale());
case 222:
return(FuchsiaMid());
case 223:
return(FuchsiaMidPale());
case 224:
return(FuchsiaDeep());
case 225:
return(FuchsiaDeepPale());
case 226:
return(FuchsiaDark());
case 227:
return(FuchsiaDarkPale());
case 228:
return(FuchsiaDarkest());
case 229:
return(FuchsiaDarkestPale());
case 230:
return(Rose());
case 231:
return(RosePale());
case 232:
return(RoseMid());
case 233:
return(RoseMidPale());
case 234:
return(RoseDeep());
case 235:
return(RoseDeepPale());
case 236:
return(RoseDark());
case 237:
return(RoseDarkPale());
case 238:
return(RoseDarkest());
case 239:
return(RoseDarkestPale());
case 240:
return(Crimson());
case 241:
return(CrimsonPale());
case 242:
return(CrimsonMid());
case 243:
return(CrimsonMidPale());
case 244:
return(CrimsonDeep());
case 245:
return(CrimsonDeepPale());
case 246:
return(CrimsonDark());
case 247:
return(CrimsonDarkPale());
case 248:
return(CrimsonDarkest());
case 249:
return(CrimsonDarkestPale());
// Indexes 250 to 254 are neutral grays rising through 51, 80, 105, 130 and 190, and 255 is white.
// With 8 and 9, these are the only colorless entries besides black and white.
case 250:
return(Gray51());
case 251:
return(Gray80());
case 252:
return(Gray105());
case 253:
return(Gray130());
case 254:
return(Gray190());
case 255:
return(BrightWhite());

// Any index below 0 or above 255 lands here; the break leaves the switch and the method returns
// Color.Empty below.
default:
break;
}

        // Color.Empty has IsEmpty true and alpha 0, while every palette entry is opaque. Callers
        // can test IsEmpty to detect an out-of-range index.
        return Color.Empty;
    }

/// <summary>
/// Index 0. FromArgb with three arguments sets alpha to 255, so this is opaque black, unlike
/// Color.Empty, which also has zero red, green and blue.
/// </summary>
public static Color Black()
{
return(Color.FromArgb(0,0,0));
}

public static Color PureRed()
{
return(Color.FromArgb(255,0,0));
}

public static Color PureYellow()
{
return(Color.FromArgb(255,255,0));
}

public static Color PureGreen()
{
return(Color.FromArgb(0,255,0));
}

public static Color PureCyan()
{
return(Color.FromArgb(0,255,255));
}

public static Color PureBlue()
{
return(Color.FromArgb(0,0,255));
}

public static Color PureMagenta()
{
return(Color.FromArgb(255,0,255));
}

public static Color White()
{
return(Color.FromArgb(255,255,255));
}

/// <summary>
/// Index 8; all channels are equal, so the entry has no hue.
/// </summary>
public static Color Gray65()
{
return(Color.FromArgb(65,65,65));
}

public static Color Gray128()
{
return(Color.FromArgb(128,128,128));
}

/// <summary>
/// Index 10, the full shade of the first family. The dominant channel is at 255, the level every
/// full shade in 10 to 249 uses.
/// </summary>
public static Color Red()
{
return(Color.FromArgb(255,0,0));
}

/// <summary>
/// Index 11. The pale partner keeps the level of 255 and lifts each zero channel to 170, about two
/// thirds of that level. At levels 189, 129, 104 and 79, zero channels become 126, 86, 69 and 53 in
/// every family.
/// </summary>
public static Color RedPale()
{
return(Color.FromArgb(255,170,170));
}

/// <summary>
/// Index 12. Down each block, the dominant channel takes the levels 255, 189, 129, 104 and 79 for
/// full, mid, deep, dark and darkest, and every family uses the same five levels.
/// </summary>
public static Color RedMid()
{
return(Color.FromArgb(189,0,0));
}

public static Color RedMidPale()
{
return(Color.FromArgb(189,126,126));
}

public static Color RedDeep()
{
return(Color.FromArgb(129,0,0));
}

public static Color RedDeepPale()
{
return(Color.FromArgb(129,86,86));
}

public static Color RedDark()
{
return(Color.FromArgb(104,0,0));
}

public static Color RedDarkPale()
{
return(Color.FromArgb(104,69,69));
}

public static Color RedDarkest()
{
return(Color.FromArgb(79,0,0));
}

public static Color RedDarkestPale()
{
return(Color.FromArgb(79,53,53));
}

/// <summary>
/// Index 20. The secondary channel of 63 shrinks with the level in darker shades: 46 at 189, 31 at
/// 129, 25 at 104 and 19 at 79, close to 63 × level / 255.
/// </summary>
public static Color RedOrange()
{
return(Color.FromArgb(255,63,0));
}

/// <summary>
/// Index 21. Each channel moves about two thirds of the way from its saturated value up to the
/// level: at 255, 0 becomes 170 and 63 becomes 191.
/// </summary>
public static Color RedOrangePale()
{
return(Color.FromArgb(255,191,170));
}

public static Color RedOrangeMid()
{
return(Color.FromArgb(189,46,0));
}

/// <summary>
/// Index 23, worked at level 189. The saturated secondary of 46 moves to about 46 + 2/3 × (189 −
/// 46) ≈ 141, and 0 moves to 126, giving (189,141,126).
/// </summary>
public static Color RedOrangeMidPale()
{
return(Color.FromArgb(189,141,126));
}

public static Color RedOrangeDeep()
{
return(Color.FromArgb(129,31,0));
}

public static Color RedOrangeDeepPale()
{
return(Color.FromArgb(129,96,86));
}

public static Color RedOrangeDark()
{
return(Color.FromArgb(104,25,0));
}

public static Color RedOrangeDarkPale()
{
return(Color.FromArgb(104,78,69));
}

public static Color RedOrangeDarkest()
{
return(Color.FromArgb(79,19,0));
}

public static Color RedOrangeDarkestPale()
{
return(Color.FromArgb(79,59,53));
}

/// <summary>
/// Index 30. The secondary of 127 scales to 94, 64, 52 and 39 across the mid, deep, dark and
/// darkest shades.
/// </summary>
public static Color Orange()
{
return(Color.FromArgb(255,127,0));
}

public static Color OrangePale()
{
return(Color.FromArgb(255,212,170));
}

public static Color OrangeMid()
{
return(Color.FromArgb(189,94,0));
}

public static Color OrangeMidPale()
{
return(Color.FromArgb(189,157,126));
}

public static Color OrangeDeep()
{
return(Color.FromArgb(129,64,0));
}

public static Color OrangeDeepPale()
{
return(Color.FromArgb(129,107,86));
}

public static Color OrangeDark()
{
return(Color.FromArgb(104,52,0));
}

public static Color OrangeDarkPale()
{
return(Color.FromArgb(104,86,69));
}

public static Color OrangeDarkest()
{
return(Color.FromArgb(79,39,0));
}

public static Color OrangeDarkestPale()
{
return(Color.FromArgb(79,66,53));
}

/// <summary>
/// Index 40. The secondary of 191 scales to 141, 96, 78 and 59 across the darker shades, and lifts
/// to 234 in the pale entry.
/// </summary>
public static Color Amber()
{
return(Color.FromArgb(255,191,0));
}

public static Color AmberPale()
{
return(Color.FromArgb(255,234,170));
}

public static Color AmberMid()
{
return(Color.FromArgb(189,141,0));
}

public static Color AmberMidPale()
{
return(Color.FromArgb(189,173,126));
}

public static Color AmberDeep()
{
return(Color.FromArgb(129,96,0));
}

public static Color AmberDeepPale()
{
return(Color.FromArgb(129,118,86));
}

public static Color AmberDark()
{
return(Color.FromArgb(104,78,0));
}

public static Color AmberDarkPale()
{
return(Color.FromArgb(104,95,69));
}

public static Color AmberDarkest()
{
return(Color.FromArgb(79,59,0));
}

public static Color AmberDarkestPale()
{
return(Color.FromArgb(79,73,53));
}

/// <summary>
/// Index 50. Red and green both sit at the level, so each pale entry of this family only raises
/// blue, for example (255,255,170).
/// </summary>
public static Color Yellow()
{
return(Color.FromArgb(255,255,0));
}

public static Color YellowPale()
{
return(Color.FromArgb(255,255,170));
}

public static Color YellowMid()
{
return(Color.FromArgb(189,189,0));
}

public static Color YellowMidPale()
{
return(Color.FromArgb(189,189,126));
}

public static Color YellowDeep()
{
return(Color.FromArgb(129,129,0));
}

public static Color YellowDeepPale()
{
return(Color.FromArgb(129,129,86));
}

public static Color YellowDark()
{
return(Color.FromArgb(104,104,0));
}

public static Color YellowDarkPale()
{
return(Color.FromArgb(104,104,69));
}

public static Color YellowDarkest()
{
return(Color.FromArgb(79,79,0));
}

public static Color YellowDarkestPale()
{
return(Color.FromArgb(79,79,53));
}

/// <summary>
/// Index 60. Green now holds the level and red is the secondary at 191, a mirror of Amber: AmberMid
/// is (189,141,0) and YellowGreenMid is (141,189,0).
/// </summary>
public static Color YellowGreen()
{
return(Color.FromArgb(191,255,0));
}

public static Color YellowGreenPale()
{
return(Color.FromArgb(234,255,170));
}

public static Color YellowGreenMid()
{
return(Color.FromArgb(141,189,0));
}

public static Color YellowGreenMidPale()
{
return(Color.FromArgb(173,189,126));
}

public static Color YellowGreenDeep()
{
return(Color.FromArgb(96,129,0));
}

public static Color YellowGreenDeepPale()
{
return(Color.FromArgb(118,129,86));
}

public static Color YellowGreenDark()
{
return(Color.FromArgb(78,104,0));
}

public static Color YellowGreenDarkPale()
{
return(Color.FromArgb(95,104,69));
}

public static Color YellowGreenDarkest()
{
return(Color.FromArgb(59,79,0));
}

public static Color YellowGreenDarkestPale()
{
return(Color.FromArgb(73,79,53));
}

/// <summary>
/// Index 70; the secondary of 127 mirrors Orange with red and green swapped.
/// </summary>
public static Color Chartreuse()
{
return(Color.FromArgb(127,255,0));
}

public static Color ChartreusePale()
{
return(Color.FromArgb(212,255,170));
}

public static Color ChartreuseMid()
{
return(Color.FromArgb(94,189,0));
}

public static Color ChartreuseMidPale()
{
return(Color.FromArgb(157,189,126));
}

public static Color ChartreuseDeep()
{
return(Color.FromArgb(64,129,0));
}

public static Color ChartreuseDeepPale()
{
return(Color.FromArgb(107,129,86));
}

public static Color ChartreuseDark()
{
return(Color.FromArgb(52,104,0));
}

public static Color ChartreuseDarkPale()
{
return(Color.FromArgb(86,104,69));
}

public static Color ChartreuseDarkest()
{
return(Color.FromArgb(39,79,0));
}

public static Color ChartreuseDarkestPale()
{
return(Color.FromArgb(66,79,53));
}

/// <summary>
/// Index 80; the secondary of 63 mirrors RedOrange with red and green swapped, and is the last step
/// before pure green.
/// </summary>
public static Color Lime()
{
return(Color.FromArgb(63,255,0));
}

public static Color LimePale()
{
return(Color.FromArgb(191,255,170));
}

public static Color LimeMid()
{
return(Color.FromArgb(46,189,0));
}

public static Color LimeMidPale()
{
return(Color.FromArgb(141,189,126));
}

public static Color LimeDeep()
{
return(Color.FromArgb(31,129,0));
}

public static Color LimeDeepPale()
{
return(Color.FromArgb(96,129,86));
}

public static Color LimeDark()
{
return(Color.FromArgb(25,104,0));
}

public static Color LimeDarkPale()
{
return(Color.FromArgb(78,104,69));
}

public static Color LimeDarkest()
{
return(Color.FromArgb(19,79,0));
}

public static Color LimeDarkestPale()
{
return(Color.FromArgb(59,79,53));
}

/// <summary>
/// Index 90; only green is nonzero, so the block matches Red's with the channels rotated, for
/// example GreenPale (170,255,170).
/// </summary>
public static Color Green()
{
return(Color.FromArgb(0,255,0));
}

public static Color GreenPale()
{
return(Color.FromArgb(170,255,170));
}

public static Color GreenMid()
{
return(Color.FromArgb(0,189,0));
}

public static Color GreenMidPale()
{
return(Color.FromArgb(126,189,126));
}

public static Color GreenDeep()
{
return(Color.FromArgb(0,129,0));
}

public static Color GreenDeepPale()
{
return(Color.FromArgb(86,129,86));
}

public static Color GreenDark()
{
return(Color.FromArgb(0,104,0));
}

public static Color GreenDarkPale()
{
return(Color.FromArgb(69,104,69));
}

public static Color GreenDarkest()
{
return(Color.FromArgb(0,79,0));
}

public static Color GreenDarkestPale()
{
return(Color.FromArgb(53,79,53));
}

/// <summary>
/// Index 100; green holds the level and blue is the rising secondary at 63.
/// </summary>
public static Color SpringGreen()
{
return(Color.FromArgb(0,255,63));
}

public static Color SpringGreenPale()
{
return(Color.FromArgb(170,255,191));
}

public static Color SpringGreenMid()
{
return(Color.FromArgb(0,189,46));
}

public static Color SpringGreenMidPale()
{
return(Color.FromArgb(126,189,141));
}

public static Color SpringGreenDeep()
{
return(Color.FromArgb(0,129,31));
}

public static Color SpringGreenDeepPale()
{
return(Color.FromArgb(86,129,96));
}

public static Color SpringGreenDark()
{
return(Color.FromArgb(0,104,25));
}

public static Color SpringGreenDarkPale()
{
return(Color.FromArgb(69,104,78));
}

public static Color SpringGreenDarkest()
{
return(Color.FromArgb(0,79,19));
}

public static Color SpringGreenDarkestPale()
{
return(Color.FromArgb(53,79,59));
}

public static Color Aquamarine()
{
return(Color.FromArgb(0,255,127));
}

public static Color AquamarinePale()
{
return(Color.FromArgb(170,255,212));
}

public static Color AquamarineMid()
{
return(Color.FromArgb(0,189,94));
}

public static Color AquamarineMidPale()
{
return(Color.FromArgb(126,189,157));
}

public static Color AquamarineDeep()
{
return(Color.FromArgb(0,129,64));
}

public static Color AquamarineDeepPale()
{
return(Color.FromArgb(86,129,107));
}

public static Color AquamarineDark()
{
return(Color.FromArgb(0,104,52));
}

public static Color AquamarineDarkPale()
{
return(Color.FromArgb(69,104,86));
}

public static Color AquamarineDarkest()
{
return(Color.FromArgb(0,79,39));
}

public static Color AquamarineDarkestPale()
{
return(Color.FromArgb(53,79,66));
}

public static Color Seafoam()
{
return(Color.FromArgb(0,255,191));
}

public static Color SeafoamPale()
{
return(Color.FromArgb(170,255,234));
}

public static Color SeafoamMid()
{
return(Color.FromArgb(0,189,141));
}

public static Color SeafoamMidPale()
{
return(Color.FromArgb(126,189,173));
}

public static Color SeafoamDeep()
{
return(Color.FromArgb(0,129,96));
}

public static Color SeafoamDeepPale()
{
return(Color.FromArgb(86,129,118));
}

public static Color SeafoamDark()
{
return(Color.FromArgb(0,104,78));
}

public static Color SeafoamDarkPale()
{
return(Color.FromArgb(69,104,95));
}

public static Color SeafoamDarkest()
{
return(Color.FromArgb(0,79,59));
}

public static Color SeafoamDarkestPale()
{
return(Color.FromArgb(53,79,73));
}

/// <summary>
/// Index 130. Green and blue both sit at the level, so each pale entry only raises red, for example
/// CyanPale (170,255,255).
/// </summary>
public static Color Cyan()
{
return(Color.FromArgb(0,255,255));
}

public static Color CyanPale()
{
return(Color.FromArgb(170,255,255));
}

public static Color CyanMid()
{
return(Color.FromArgb(0,189,189));
}

public static Color CyanMidPale()
{
return(Color.FromArgb(126,189,189));
}

public static Color CyanDeep()
{
return(Color.FromArgb(0,129,129));
}

public static Color CyanDeepPale()
{
return(Color.FromArgb(86,129,129));
}

public static Color CyanDark()
{
return(Color.FromArgb(0,104,104));
}

public static Color CyanDarkPale()
{
return(Color.FromArgb(69,104,104));
}

public static Color CyanDarkest()
{
return(Color.FromArgb(0,79,79));
}

public static Color CyanDarkestPale()
{
return(Color.FromArgb(53,79,79));
}

/// <summary>
/// Index 140; blue holds the level and green is the falling secondary at 191.
/// </summary>
public static Color SkyBlue()
{
return(Color.FromArgb(0,191,255));
}

public static Color SkyBluePale()
{
return(Color.FromArgb(170,234,255));
}

public static Color SkyBlueMid()
{
return(Color.FromArgb(0,141,189));
}

public static Color SkyBlueMidPale()
{
return(Color.FromArgb(126,173,189));
}

public static Color SkyBlueDeep()
{
return(Color.FromArgb(0,96,129));
}

public static Color SkyBlueDeepPale()
{
return(Color.FromArgb(86,118,129));
}

public static Color SkyBlueDark()
{
return(Color.FromArgb(0,78,104));
}

public static Color SkyBlueDarkPale()
{
return(Color.FromArgb(69,95,104));
}

public static Color SkyBlueDarkest()
{
return(Color.FromArgb(0,59,79));
}

public static Color SkyBlueDarkestPale()
{
return(Color.FromArgb(53,73,79));
}

public static Color Azure()
{
return(Color.FromArgb(0,127,255));
}

public static Color AzurePale()
{
return(Color.FromArgb(170,212,255));
}

public static Color AzureMid()
{
return(Color.FromArgb(0,94,189));
}

public static Color AzureMidPale()
{
return(Color.FromArgb(126,157,189));
}

public static Color AzureDeep()
{
return(Color.FromArgb(0,64,129));
}

public static Color AzureDeepPale()
{
return(Color.FromArgb(86,107,129));
}

public static Color AzureDark()
{
return(Color.FromArgb(0,52,104));
}

public static Color AzureDarkPale()
{
return(Color.FromArgb(69,86,104));
}

public static Color AzureDarkest()
{
return(Color.FromArgb(0,39,79));
}

public static Color AzureDarkestPale()
{
return(Color.FromArgb(53,66,79));
}

public static Color Cornflower()
{
return(Color.FromArgb(0,63,255));
}

public static Color CornflowerPale()
{
return(Color.FromArgb(170,191,255));
}

public static Color CornflowerMid()
{
return(Color.FromArgb(0,46,189));
}

public static Color CornflowerMidPale()
{
return(Color.FromArgb(126,141,189));
}

public static Color CornflowerDeep()
{
return(Color.FromArgb(0,31,129));
}

public static Color CornflowerDeepPale()
{
return(Color.FromArgb(86,96,129));
}

public static Color CornflowerDark()
{
return(Color.FromArgb(0,25,104));
}

public static Color CornflowerDarkPale()
{
return(Color.FromArgb(69,78,104));
}

public static Color CornflowerDarkest()
{
return(Color.FromArgb(0,19,79));
}

public static Color CornflowerDarkestPale()
{
return(Color.FromArgb(53,59,79));
}

/// <summary>
/// Index 170; only blue is nonzero, and pale entries raise red and green together, for example
/// BluePale (170,170,255).
/// </summary>
public static Color Blue()
{
return(Color.FromArgb(0,0,255));
}

public static Color BluePale()
{
return(Color.FromArgb(170,170,255));
}

public static Color BlueMid()
{
return(Color.FromArgb(0,0,189));
}

public static Color BlueMidPale()
{
return(Color.FromArgb(126,126,189));
}

public static Color BlueDeep()
{
return(Color.FromArgb(0,0,129));
}

public static Color BlueDeepPale()
{
return(Color.FromArgb(86,86,129));
}

public static Color BlueDark()
{
return(Color.FromArgb(0,0,104));
}

public static Color BlueDarkPale()
{
return(Color.FromArgb(69,69,104));
}

public static Color BlueDarkest()
{
return(Color.FromArgb(0,0,79));
}

public static Color BlueDarkestPale()
{
return(Color.FromArgb(53,53,79));
}

/// <summary>
/// Index 180; blue holds the level and red is the rising secondary at 63.
/// </summary>
public static Color Indigo()
{
return(Color.FromArgb(63,0,255));
}

public static Color IndigoPale()
{
return(Color.FromArgb(191,170,255));
}

public static Color IndigoMid()
{
return(Color.FromArgb(46,0,189));
}

public static Color IndigoMidPale()
{
return(Color.FromArgb(141,126,189));
}

public static Color IndigoDeep()
{
return(Color.FromArgb(31,0,129));
}

public static Color IndigoDeepPale()
{
return(Color.FromArgb(96,86,129));
}

public static Color IndigoDark()
{
return(Color.FromArgb(25,0,104));
}

public static Color IndigoDarkPale()
{
return(Color.FromArgb(78,69,104));
}

public static Color IndigoDarkest()
{
return(Color.FromArgb(19,0,79));
}

public static Color IndigoDarkestPale()
{
return(Color.FromArgb(59,53,79));
}

public static Color Violet()
{
return(Color.FromArgb(127,0,255));
}

public static Color VioletPale()
{
return(Color.FromArgb(212,170,255));
}

public static Color VioletMid()
{
return(Color.FromArgb(94,0,189));
}

public static Color VioletMidPale()
{
return(Color.FromArgb(157,126,189));
}

public static Color VioletDeep()
{
return(Color.FromArgb(64,0,129));
}

public static Color VioletDeepPale()
{
return(Color.FromArgb(107,86,129));
}

public static Color VioletDark()
{
return(Color.FromArgb(52,0,104));
}

public static Color VioletDarkPale()
{
return(Color.FromArgb(86,69,104));
}

public static Color VioletDarkest()
{
return(Color.FromArgb(39,0,79));
}

public static Color VioletDarkestPale()
{
return(Color.FromArgb(66,53,79));
}

public static Color Purple()
{
return(Color.FromArgb(191,0,255));
}

public static Color PurplePale()
{
return(Color.FromArgb(234,170,255));
}

public static Color PurpleMid()
{
return(Color.FromArgb(141,0,189));
}

public static Color PurpleMidPale()
{
return(Color.FromArgb(173,126,189));
}

public static Color PurpleDeep()
{
return(Color.FromArgb(96,0,129));
}

public static Color PurpleDeepPale()
{
return(Color.FromArgb(118,86,129));
}

public static Color PurpleDark()
{
return(Color.FromArgb(78,0,104));
}

public static Color PurpleDarkPale()
{
return(Color.FromArgb(95,69,104));
}

public static Color PurpleDarkest()
{
return(Color.FromArgb(59,0,79));
}

public static Color PurpleDarkestPale()
{
return(Color.FromArgb(73,53,79));
}

/// <summary>
/// Index 210. Red and blue both sit at the level, so each pale entry only raises green, for example
/// MagentaPale (255,170,255).
/// </summary>
public static Color Magenta()
{
return(Color.FromArgb(255,0,255));
}

public static Color MagentaPale()
{
return(Color.FromArgb(255,170,255));
}

public static Color MagentaMid()
{
return(Color.FromArgb(189,0,189));
}

public static Color MagentaMidPale()
{
return(Color.FromArgb(189,126,189));
}

public static Color MagentaDeep()
{
return(Color.FromArgb(129,0,129));
}

public static Color MagentaDeepPale()
{
return(Color.FromArgb(129,86,129));
}

public static Color MagentaDark()
{
return(Color.FromArgb(104,0,104));
}

public static Color MagentaDarkPale()
{
return(Color.FromArgb(104,69,104));
}

public static Color MagentaDarkest()
{
return(Color.FromArgb(79,0,79));
}

public static Color MagentaDarkestPale()
{
return(Color.FromArgb(79,53,79));
}

/// <summary>
/// Index 220; red holds the level and blue is the falling secondary at 191.
/// </summary>
public static Color Fuchsia()
{
return(Color.FromArgb(255,0,191));
}

public static Color FuchsiaPale()
{
return(Color.FromArgb(255,170,234));
}

public static Color FuchsiaMid()
{
return(Color.FromArgb(189,0,141));
}

public static Color FuchsiaMidPale()
{
return(Color.FromArgb(189,126,173));
}

public static Color FuchsiaDeep()
{
return(Color.FromArgb(129,0,96));
}

public static Color FuchsiaDeepPale()
{
return(Color.FromArgb(129,86,118));
}

public static Color FuchsiaDark()
{
return(Color.FromArgb(104,0,78));
}

public static Color FuchsiaDarkPale()
{
return(Color.FromArgb(104,69,95));
}

public static Color FuchsiaDarkest()
{
return(Color.FromArgb(79,0,59));
}

public static Color FuchsiaDarkestPale()
{
return(Color.FromArgb(79,53,73));
}

public static Color Rose()
{
return(Color.FromArgb(255,0,127));
}

public static Color RosePale()
{
return(Color.FromArgb(255,170,212));
}

public static Color RoseMid()
{
return(Color.FromArgb(189,0,94));
}

public static Color RoseMidPale()
{
return(Color.FromArgb(189,126,157));
}

public static Color RoseDeep()
{
return(Color.FromArgb(129,0,64));
}

public static Color RoseDeepPale()
{
return(Color.FromArgb(129,86,107));
}

public static Color RoseDark()
{
return(Color.FromArgb(104,0,52));
}

public static Color RoseDarkPale()
{
return(Color.FromArgb(104,69,86));
}

public static Color RoseDarkest()
{
return(Color.FromArgb(79,0,39));
}

public static Color RoseDarkestPale()
{
return(Color.FromArgb(79,53,66));
}

/// <summary>
/// Index 240, the last family. Its block ends at 249, so the run stops one step before returning to
/// pure red.
/// </summary>
public static Color Crimson()
{
return(Color.FromArgb(255,0,63));
}

public static Color CrimsonPale()
{
return(Color.FromArgb(255,170,191));
}

public static Color CrimsonMid()
{
return(Color.FromArgb(189,0,46));
}

public static Color CrimsonMidPale()
{
return(Color.FromArgb(189,126,141));
}

public static Color CrimsonDeep()
{
return(Color.FromArgb(129,0,31));
}

public static Color CrimsonDeepPale()
{
return(Color.FromArgb(129,86,96));
}

public static Color CrimsonDark()
{
return(Color.FromArgb(104,0,25));
}

public static Color CrimsonDarkPale()
{
return(Color.FromArgb(104,69,78));
}

public static Color CrimsonDarkest()
{
return(Color.FromArgb(79,0,19));
}

/// <summary>
/// Index 249, the darkest pale entry of the last family and the highest index in the hue range.
/// </summary>
public static Color CrimsonDarkestPale()
{
return(Color.FromArgb(79,53,59));
}

/// <summary>
/// Index 250, the darkest of the trailing grays.
/// </summary>
public static Color Gray51()
{
return(Color.FromArgb(51,51,51));
}

public static Color Gray80()
{
return(Color.FromArgb(80,80,80));
}

public static Color Gray105()
{
return(Color.FromArgb(105,105,105));
}

public static Color Gray130()
{
return(Color.FromArgb(130,130,130));
}

/// <summary>
/// Index 254, the lightest gray in the palette.
/// </summary>
public static Color Gray190()
{
return(Color.FromArgb(190,190,190));
}

/// <summary>
/// Index 255, the highest index ColorAt accepts; it has the same value as White at index 7.
/// </summary>
public static Color BrightWhite()
{
return(Color.FromArgb(255,255,255));
}
}
