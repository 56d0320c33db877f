/*
 * Evaluates the sign-bearing 5x5 lifted determinant of five 3-D points in stages, and also holds a
 * small tree node, a buffered byte reader and a reverse-ordered list with add events. Determinant4
 * switches the x87 control word, tries a plain double evaluation against an error bound, and only
 * if that is inconclusive calls AdaptiveDeterminant. That method may in turn fall back to
 * ExactDeterminant. The saved control word lives in a static field shared by every call. TreeNode
 * relies on FastList's add event to set each child's Parent, so children must be added through
 * FastList for Parent links and Depth to hold.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

public sealed partial class Geometry2
{
	public sealed partial class Determinants
	{
		/// <summary>
		/// Binds the C runtime's _controlfp, which replaces the bits of the floating-point control
		/// word chosen by mask with those of newControl and returns the resulting word. Because it
		/// loads msvcrt.dll, this only runs on Windows.
		/// </summary>
		[DllImport("msvcrt.dll", EntryPoint = "_controlfp", CallingConvention = CallingConvention.Cdecl)]
		private static extern uint ControlFp(uint newControl, uint mask);

		/// <summary>
		/// Last and slowest stage: it builds the whole determinant from the untranslated
		/// coordinates as multi-component expansions and returns one component of the result. Each
		/// array is sized for the worst case of the step that fills it. Scaling an n-component
		/// expansion gives up to 2n components, and summing n and m gives up to n+m, so every
		/// length returned must stay within its array.
		/// </summary>
		private static double ExactDeterminant(double[] pa, double[] pb, double[] pc, double[] pd, double[] pe)
		{
			double axby1, bxcy1, cxdy1, dxey1, exay1;
			double bxay1, cxby1, dxcy1, exdy1, axey1;
			double axcy1, bxdy1, cxey1, dxay1, exby1;
			double cxay1, dxby1, excy1, axdy1, bxey1;
			double axby0, bxcy0, cxdy0, dxey0, exay0;
			double bxay0, cxby0, dxcy0, exdy0, axey0;
			double axcy0, bxdy0, cxey0, dxay0, exby0;
			double cxay0, dxby0, excy0, axdy0, bxey0;
			// Holds the ten 2x2 xy-minors, one per unordered pair of the five points. Each is
			// exactly four components, because it is the difference of two exact two-part
			// products.
			double[] ab = new double[4];
			double[] bc = new double[4];
			double[] cd = new double[4];
			double[] de = new double[4];
			double[] ea = new double[4];
			double[] ac = new double[4];
			double[] bd = new double[4];
			double[] ce = new double[4];
			double[] da = new double[4];
			double[] eb = new double[4];
			// Scratch buffers shared by the ten triple blocks below. Each buffer is overwritten
			// only after its previous contents have been folded into a larger result: 8 from
			// scaling 4 components, 16 from 8+8.
			double[] temp8a = new double[8];
			double[] temp8b = new double[8];
			double[] temp16 = new double[16];
			int temp8alen, temp8blen, temp16len;
			// Holds the ten 3x3 minors. 24 = 8 + 16, the sum of one scaled pair minor and a
			// temp16.
			double[] abc = new double[24];
			double[] bcd = new double[24];
			double[] cde = new double[24];
			double[] dea = new double[24];
			double[] eab = new double[24];
			double[] abd = new double[24];
			double[] bce = new double[24];
			double[] cda = new double[24];
			double[] deb = new double[24];
			double[] eac = new double[24];
			int abclen, bcdlen, cdelen, dealen, eablen, abdlen, bcelen, cdalen, deblen, eaclen;
			double[] temp48a = new double[48];
			double[] temp48b = new double[48];
			int temp48alen, temp48blen;
			// Holds the five 4x4 minors, each being 48 + 48 = 96 components at most.
			double[] abcd = new double[96];
			double[] bcde = new double[96];
			double[] cdea = new double[96];
			double[] deab = new double[96];
			double[] eabc = new double[96];
			int abcdlen, bcdelen, cdealen, deablen, eabclen;
			double[] temp192 = new double[192];
			// Each 4x4 minor is scaled twice by the same coordinate, giving that coordinate
			// squared times the minor. The sizes grow 96 → 192 → 384.
			double[] det384x = new double[384];
			double[] det384y = new double[384];
			double[] det384z = new double[384];
			int xlen, ylen, zlen;
			double[] detxy = new double[768];
			int xylen;
			// 1152 = 768 + 384 covers the xy sum plus the z part of one lifted term. The final
			// 5760 = 2304 + 3456 sums all five lifted terms.
			double[] adet = new double[1152];
			double[] bdet = new double[1152];
			double[] cdet = new double[1152];
			double[] ddet = new double[1152];
			double[] edet = new double[1152];
			int alen, blen, clen, dlen, elen;
			double[] abdet = new double[2304];
			double[] cddet = new double[2304];
			double[] cdedet = new double[3456];
			int ablen, cdlen;
			double[] deter = new double[5760];
			int deterlen;

			// Each pair minor, e.g. ab = ax*by - bx*ay, is formed from the two halves of each
			// TwoProduct. TwoTwoDiff then subtracts them, and its first output goes to index 3.
			TwoProduct(pa[0], pb[1], out axby1, out axby0);
			TwoProduct(pb[0], pa[1], out bxay1, out bxay0);
			TwoTwoDiff(axby1, axby0, bxay1, bxay0, out ab[3], out ab[2], out ab[1], out ab[0]);
			TwoProduct(pb[0], pc[1], out bxcy1, out bxcy0);
			TwoProduct(pc[0], pb[1], out cxby1, out cxby0);
			TwoTwoDiff(bxcy1, bxcy0, cxby1, cxby0, out bc[3], out bc[2], out bc[1], out bc[0]);
			TwoProduct(pc[0], pd[1], out cxdy1, out cxdy0);
			TwoProduct(pd[0], pc[1], out dxcy1, out dxcy0);
			TwoTwoDiff(cxdy1, cxdy0, dxcy1, dxcy0, out cd[3], out cd[2], out cd[1], out cd[0]);
			TwoProduct(pd[0], pe[1], out dxey1, out dxey0);
			TwoProduct(pe[0], pd[1], out exdy1, out exdy0);
			TwoTwoDiff(dxey1, dxey0, exdy1, exdy0, out de[3], out de[2], out de[1], out de[0]);
			TwoProduct(pe[0], pa[1], out exay1, out exay0);
			TwoProduct(pa[0], pe[1], out axey1, out axey0);
			TwoTwoDiff(exay1, exay0, axey1, axey0, out ea[3], out ea[2], out ea[1], out ea[0]);
			TwoProduct(pa[0], pc[1], out axcy1, out axcy0);
			TwoProduct(pc[0], pa[1], out cxay1, out cxay0);
			TwoTwoDiff(axcy1, axcy0, cxay1, cxay0, out ac[3], out ac[2], out ac[1], out ac[0]);
			TwoProduct(pb[0], pd[1], out bxdy1, out bxdy0);
			TwoProduct(pd[0], pb[1], out dxby1, out dxby0);
			TwoTwoDiff(bxdy1, bxdy0, dxby1, dxby0, out bd[3], out bd[2], out bd[1], out bd[0]);
			TwoProduct(pc[0], pe[1], out cxey1, out cxey0);
			TwoProduct(pe[0], pc[1], out excy1, out excy0);
			TwoTwoDiff(cxey1, cxey0, excy1, excy0, out ce[3], out ce[2], out ce[1], out ce[0]);
			TwoProduct(pd[0], pa[1], out dxay1, out dxay0);
			TwoProduct(pa[0], pd[1], out axdy1, out axdy0);
			TwoTwoDiff(dxay1, dxay0, axdy1, axdy0, out da[3], out da[2], out da[1], out da[0]);
			TwoProduct(pe[0], pb[1], out exby1, out exby0);
			TwoProduct(pb[0], pe[1], out bxey1, out bxey0);
			TwoTwoDiff(exby1, exby0, bxey1, bxey0, out eb[3], out eb[2], out eb[1], out eb[0]);

			// abc = az*bc - bz*ac + cz*ab, built from the z coordinates and the xy pair minors.
			// temp8a is reused for cz*ab only after temp16 has absorbed the first two terms.
			temp8alen = ScaleExpansionZeroElim(4, bc, pa[2], temp8a);
			temp8blen = ScaleExpansionZeroElim(4, ac, -pb[2], temp8b);
			temp16len = FastExpansionSumZeroElim(temp8alen, temp8a, temp8blen, temp8b, temp16);
			temp8alen = ScaleExpansionZeroElim(4, ab, pc[2], temp8a);
			abclen = FastExpansionSumZeroElim(temp8alen, temp8a, temp16len, temp16, abc);

			temp8alen = ScaleExpansionZeroElim(4, cd, pb[2], temp8a);
			temp8blen = ScaleExpansionZeroElim(4, bd, -pc[2], temp8b);
			temp16len = FastExpansionSumZeroElim(temp8alen, temp8a, temp8blen, temp8b, temp16);
			temp8alen = ScaleExpansionZeroElim(4, bc, pd[2], temp8a);
			bcdlen = FastExpansionSumZeroElim(temp8alen, temp8a, temp16len, temp16, bcd);

			temp8alen = ScaleExpansionZeroElim(4, de, pc[2], temp8a);
			temp8blen = ScaleExpansionZeroElim(4, ce, -pd[2], temp8b);
			temp16len = FastExpansionSumZeroElim(temp8alen, temp8a, temp8blen, temp8b, temp16);
			temp8alen = ScaleExpansionZeroElim(4, cd, pe[2], temp8a);
			cdelen = FastExpansionSumZeroElim(temp8alen, temp8a, temp16len, temp16, cde);

			temp8alen = ScaleExpansionZeroElim(4, ea, pd[2], temp8a);
			temp8blen = ScaleExpansionZeroElim(4, da, -pe[2], temp8b);
			temp16len = FastExpansionSumZeroElim(temp8alen, temp8a, temp8blen, temp8b, temp16);
			temp8alen = ScaleExpansionZeroElim(4, de, pa[2], temp8a);
			dealen = FastExpansionSumZeroElim(temp8alen, temp8a, temp16len, temp16, dea);

			temp8alen = ScaleExpansionZeroElim(4, ab, pe[2], temp8a);
			temp8blen = ScaleExpansionZeroElim(4, eb, -pa[2], temp8b);
			temp16len = FastExpansionSumZeroElim(temp8alen, temp8a, temp8blen, temp8b, temp16);
			temp8alen = ScaleExpansionZeroElim(4, ea, pb[2], temp8a);
			eablen = FastExpansionSumZeroElim(temp8alen, temp8a, temp16len, temp16, eab);

			// From here the triples are written with minors stored as da, eb and so on, whose
			// reversed order carries the minus sign. For example, abd = az*bd + bz*da + dz*ab, and
			// da = -(ax*dy - dx*ay).
			temp8alen = ScaleExpansionZeroElim(4, bd, pa[2], temp8a);
			temp8blen = ScaleExpansionZeroElim(4, da, pb[2], temp8b);
			temp16len = FastExpansionSumZeroElim(temp8alen, temp8a, temp8blen, temp8b, temp16);
			temp8alen = ScaleExpansionZeroElim(4, ab, pd[2], temp8a);
			abdlen = FastExpansionSumZeroElim(temp8alen, temp8a, temp16len, temp16, abd);

			temp8alen = ScaleExpansionZeroElim(4, ce, pb[2], temp8a);
			temp8blen = ScaleExpansionZeroElim(4, eb, pc[2], temp8b);
			temp16len = FastExpansionSumZeroElim(temp8alen, temp8a, temp8blen, temp8b, temp16);
			temp8alen = ScaleExpansionZeroElim(4, bc, pe[2], temp8a);
			bcelen = FastExpansionSumZeroElim(temp8alen, temp8a, temp16len, temp16, bce);

			temp8alen = ScaleExpansionZeroElim(4, da, pc[2], temp8a);
			temp8blen = ScaleExpansionZeroElim(4, ac, pd[2], temp8b);
			temp16len = FastExpansionSumZeroElim(temp8alen, temp8a, temp8blen, temp8b, temp16);
			temp8alen = ScaleExpansionZeroElim(4, cd, pa[2], temp8a);
			cdalen = FastExpansionSumZeroElim(temp8alen, temp8a, temp16len, temp16, cda);

			temp8alen = ScaleExpansionZeroElim(4, eb, pd[2], temp8a);
			temp8blen = ScaleExpansionZeroElim(4, bd, pe[2], temp8b);
			temp16len = FastExpansionSumZeroElim(temp8alen, temp8a, temp8blen, temp8b, temp16);
			temp8alen = ScaleExpansionZeroElim(4, de, pb[2], temp8a);
			deblen = FastExpansionSumZeroElim(temp8alen, temp8a, temp16len, temp16, deb);

			temp8alen = ScaleExpansionZeroElim(4, ac, pe[2], temp8a);
			temp8blen = ScaleExpansionZeroElim(4, ce, pa[2], temp8b);
			temp16len = FastExpansionSumZeroElim(temp8alen, temp8a, temp8blen, temp8b, temp16);
			temp8alen = ScaleExpansionZeroElim(4, ea, pc[2], temp8a);
			eaclen = FastExpansionSumZeroElim(temp8alen, temp8a, temp16len, temp16, eac);

			// bcde = (cde + bce) - (deb + bcd). The second group is summed into temp48b and then
			// negated component by component.
			temp48alen = FastExpansionSumZeroElim(cdelen, cde, bcelen, bce, temp48a);
			temp48blen = FastExpansionSumZeroElim(deblen, deb, bcdlen, bcd, temp48b);
			// Negating every component negates the expansion's value, so the following sum acts as
			// a subtraction.
			for (int k = 0; k < temp48blen; k++)
			{
				temp48b[k] = -temp48b[k];
			}
			bcdelen = FastExpansionSumZeroElim(temp48alen, temp48a, temp48blen, temp48b, bcde);
			// The x, y and z parts give (ax² + ay² + az²) * bcde once summed into adet. temp192 is
			// reused between axes because each det384 array holds its axis's result.
			xlen = ScaleExpansionZeroElim(bcdelen, bcde, pa[0], temp192);
			xlen = ScaleExpansionZeroElim(xlen, temp192, pa[0], det384x);
			ylen = ScaleExpansionZeroElim(bcdelen, bcde, pa[1], temp192);
			ylen = ScaleExpansionZeroElim(ylen, temp192, pa[1], det384y);
			zlen = ScaleExpansionZeroElim(bcdelen, bcde, pa[2], temp192);
			zlen = ScaleExpansionZeroElim(zlen, temp192, pa[2], det384z);
			xylen = FastExpansionSumZeroElim(xlen, det384x, ylen, det384y, detxy);
			alen = FastExpansionSumZeroElim(xylen, detxy, zlen, det384z, adet);

			// Repeats the lifted-term pattern for pb with cdea = (dea + cda) - (eac + cde), and
			// the next blocks do the same for pc, pd and pe.
			temp48alen = FastExpansionSumZeroElim(dealen, dea, cdalen, cda, temp48a);
			temp48blen = FastExpansionSumZeroElim(eaclen, eac, cdelen, cde, temp48b);
			for (int k = 0; k < temp48blen; k++)
			{
				temp48b[k] = -temp48b[k];
			}
			cdealen = FastExpansionSumZeroElim(temp48alen, temp48a, temp48blen, temp48b, cdea);
			xlen = ScaleExpansionZeroElim(cdealen, cdea, pb[0], temp192);
			xlen = ScaleExpansionZeroElim(xlen, temp192, pb[0], det384x);
			ylen = ScaleExpansionZeroElim(cdealen, cdea, pb[1], temp192);
			ylen = ScaleExpansionZeroElim(ylen, temp192, pb[1], det384y);
			zlen = ScaleExpansionZeroElim(cdealen, cdea, pb[2], temp192);
			zlen = ScaleExpansionZeroElim(zlen, temp192, pb[2], det384z);
			xylen = FastExpansionSumZeroElim(xlen, det384x, ylen, det384y, detxy);
			blen = FastExpansionSumZeroElim(xylen, detxy, zlen, det384z, bdet);

			temp48alen = FastExpansionSumZeroElim(eablen, eab, deblen, deb, temp48a);
			temp48blen = FastExpansionSumZeroElim(abdlen, abd, dealen, dea, temp48b);
			for (int k = 0; k < temp48blen; k++)
			{
				temp48b[k] = -temp48b[k];
			}
			deablen = FastExpansionSumZeroElim(temp48alen, temp48a, temp48blen, temp48b, deab);
			xlen = ScaleExpansionZeroElim(deablen, deab, pc[0], temp192);
			xlen = ScaleExpansionZeroElim(xlen, temp192, pc[0], det384x);
			ylen = ScaleExpansionZeroElim(deablen, deab, pc[1], temp192);
			ylen = ScaleExpansionZeroElim(ylen, temp192, pc[1], det384y);
			zlen = ScaleExpansionZeroElim(deablen, deab, pc[2], temp192);
			zlen = ScaleExpansionZeroElim(zlen, temp192, pc[2], det384z);
			xylen = FastExpansionSumZeroElim(xlen, det384x, ylen, det384y, detxy);
			clen = FastExpansionSumZeroElim(xylen, detxy, zlen, det384z, cdet);

			temp48alen = FastExpansionSumZeroElim(abclen, abc, eaclen, eac, temp48a);
			temp48blen = FastExpansionSumZeroElim(bcelen, bce, eablen, eab, temp48b);
			for (int k = 0; k < temp48blen; k++)
			{
				temp48b[k] = -temp48b[k];
			}
			eabclen = FastExpansionSumZeroElim(temp48alen, temp48a, temp48blen, temp48b, eabc);
			xlen = ScaleExpansionZeroElim(eabclen, eabc, pd[0], temp192);
			xlen = ScaleExpansionZeroElim(xlen, temp192, pd[0], det384x);
			ylen = ScaleExpansionZeroElim(eabclen, eabc, pd[1], temp192);
			ylen = ScaleExpansionZeroElim(ylen, temp192, pd[1], det384y);
			zlen = ScaleExpansionZeroElim(eabclen, eabc, pd[2], temp192);
			zlen = ScaleExpansionZeroElim(zlen, temp192, pd[2], det384z);
			xylen = FastExpansionSumZeroElim(xlen, det384x, ylen, det384y, detxy);
			dlen = FastExpansionSumZeroElim(xylen, detxy, zlen, det384z, ddet);

			temp48alen = FastExpansionSumZeroElim(bcdlen, bcd, abdlen, abd, temp48a);
			temp48blen = FastExpansionSumZeroElim(cdalen, cda, abclen, abc, temp48b);
			for (int k = 0; k < temp48blen; k++)
			{
				temp48b[k] = -temp48b[k];
			}
			abcdlen = FastExpansionSumZeroElim(temp48alen, temp48a, temp48blen, temp48b, abcd);
			xlen = ScaleExpansionZeroElim(abcdlen, abcd, pe[0], temp192);
			xlen = ScaleExpansionZeroElim(xlen, temp192, pe[0], det384x);
			ylen = ScaleExpansionZeroElim(abcdlen, abcd, pe[1], temp192);
			ylen = ScaleExpansionZeroElim(ylen, temp192, pe[1], det384y);
			zlen = ScaleExpansionZeroElim(abcdlen, abcd, pe[2], temp192);
			zlen = ScaleExpansionZeroElim(zlen, temp192, pe[2], det384z);
			xylen = FastExpansionSumZeroElim(xlen, det384x, ylen, det384y, detxy);
			elen = FastExpansionSumZeroElim(xylen, detxy, zlen, det384z, edet);

			// The five lifted terms are summed pairwise. cdelen is reused here to hold the length
			// of cdedet.
			ablen = FastExpansionSumZeroElim(alen, adet, blen, bdet, abdet);
			cdlen = FastExpansionSumZeroElim(clen, cdet, dlen, ddet, cddet);
			cdelen = FastExpansionSumZeroElim(cdlen, cddet, elen, edet, cdedet);
			deterlen = FastExpansionSumZeroElim(ablen, abdet, cdelen, cdedet, deter);
			// Returns the highest-indexed component only, and callers use this value for its sign.
			return deter[deterlen - 1];
		}

		/// <summary>
		/// Second stage: it recomputes the determinant from the rounded differences to pe, this
		/// time as exact expansions. If that is still inconclusive, it adds first-order corrections
		/// for the rounding of those differences. permanent is the magnitude sum computed by
		/// Determinant4 and scales each error bound here.
		/// </summary>
		private static double AdaptiveDeterminant(double[] pa, double[] pb, double[] pc, double[] pd, double[] pe, double permanent)
		{
			double aexbey1, aexbey0, bexaey1, bexaey0;
			double bexcey1, bexcey0, cexbey1, cexbey0;
			double cexdey1, cexdey0, dexcey1, dexcey0;
			double dexaey1, dexaey0, aexdey1, aexdey0;
			double aexcey1, aexcey0, cexaey1, cexaey0;
			double bexdey1, bexdey0, dexbey1, dexbey0;
			double ab3, bc3, cd3, da3, ac3, bd3;
			// Array sizes follow the same doubling and summing rule: 8 from scaling 4, 24 = 8 +
			// 16, 48 and 96 from two scalings, 192 = 96 + 96, 288 = 192 + 96, 576 and then 1152.
			double[] ab = new double[4];
			double[] bc = new double[4];
			double[] cd = new double[4];
			double[] da = new double[4];
			double[] ac = new double[4];
			double[] bd = new double[4];
			double[] temp8a = new double[8];
			double[] temp8b = new double[8];
			double[] temp8c = new double[8];
			double[] temp16 = new double[16];
			double[] temp24 = new double[24];
			double[] temp48 = new double[48];
			int temp8alen, temp8blen, temp8clen, temp16len, temp24len, temp48len;
			double[] xdet = new double[96];
			double[] ydet = new double[96];
			double[] zdet = new double[96];
			double[] xydet = new double[192];
			int xlen, ylen, zlen, xylen;
			double[] adet = new double[288];
			double[] bdet = new double[288];
			double[] cdet = new double[288];
			double[] ddet = new double[288];
			int alen, blen, clen, dlen;
			double[] abdet = new double[576];
			double[] cddet = new double[576];
			int ablen, cdlen;
			double[] fin1 = new double[1152];

			// Translating every point by pe leaves the determinant unchanged, but each subtraction
			// can round. The exact rounding errors are recovered by TwoDiffTail below.
			double aex = pa[0] - pe[0];
			double bex = pb[0] - pe[0];
			double cex = pc[0] - pe[0];
			double dex = pd[0] - pe[0];
			double aey = pa[1] - pe[1];
			double bey = pb[1] - pe[1];
			double cey = pc[1] - pe[1];
			double dey = pd[1] - pe[1];
			double aez = pa[2] - pe[2];
			double bez = pb[2] - pe[2];
			double cez = pc[2] - pe[2];
			double dez = pd[2] - pe[2];

			TwoProduct(aex, bey, out aexbey1, out aexbey0);
			TwoProduct(bex, aey, out bexaey1, out bexaey0);
			// The top component is also kept in ab3 (and likewise bc3 through bd3), because the
			// correction step uses it as a one-double approximation of the minor.
			TwoTwoDiff(aexbey1, aexbey0, bexaey1, bexaey0, out ab3, out ab[2], out ab[1], out ab[0]);
			ab[3] = ab3;
			TwoProduct(bex, cey, out bexcey1, out bexcey0);
			TwoProduct(cex, bey, out cexbey1, out cexbey0);
			TwoTwoDiff(bexcey1, bexcey0, cexbey1, cexbey0, out bc3, out bc[2], out bc[1], out bc[0]);
			bc[3] = bc3;
			TwoProduct(cex, dey, out cexdey1, out cexdey0);
			TwoProduct(dex, cey, out dexcey1, out dexcey0);
			TwoTwoDiff(cexdey1, cexdey0, dexcey1, dexcey0, out cd3, out cd[2], out cd[1], out cd[0]);
			cd[3] = cd3;
			TwoProduct(dex, aey, out dexaey1, out dexaey0);
			TwoProduct(aex, dey, out aexdey1, out aexdey0);
			TwoTwoDiff(dexaey1, dexaey0, aexdey1, aexdey0, out da3, out da[2], out da[1], out da[0]);
			da[3] = da3;
			TwoProduct(aex, cey, out aexcey1, out aexcey0);
			TwoProduct(cex, aey, out cexaey1, out cexaey0);
			TwoTwoDiff(aexcey1, aexcey0, cexaey1, cexaey0, out ac3, out ac[2], out ac[1], out ac[0]);
			ac[3] = ac3;
			TwoProduct(bex, dey, out bexdey1, out bexdey0);
			TwoProduct(dex, bey, out dexbey1, out dexbey0);
			TwoTwoDiff(bexdey1, bexdey0, dexbey1, dexbey0, out bd3, out bd[2], out bd[1], out bd[0]);
			bd[3] = bd3;

			// This block forms bcd = bez*cd - cez*bd + dez*bc and scales it twice by a negated
			// coordinate, giving -alift*bcd. That matches the alift term of the float formula in
			// Determinant4.
			temp8alen = ScaleExpansionZeroElim(4, cd, bez, temp8a);
			temp8blen = ScaleExpansionZeroElim(4, bd, -cez, temp8b);
			temp8clen = ScaleExpansionZeroElim(4, bc, dez, temp8c);
			temp16len = FastExpansionSumZeroElim(temp8alen, temp8a, temp8blen, temp8b, temp16);
			temp24len = FastExpansionSumZeroElim(temp8clen, temp8c, temp16len, temp16, temp24);
			temp48len = ScaleExpansionZeroElim(temp24len, temp24, aex, temp48);
			xlen = ScaleExpansionZeroElim(temp48len, temp48, -aex, xdet);
			temp48len = ScaleExpansionZeroElim(temp24len, temp24, aey, temp48);
			ylen = ScaleExpansionZeroElim(temp48len, temp48, -aey, ydet);
			temp48len = ScaleExpansionZeroElim(temp24len, temp24, aez, temp48);
			zlen = ScaleExpansionZeroElim(temp48len, temp48, -aez, zdet);
			xylen = FastExpansionSumZeroElim(xlen, xdet, ylen, ydet, xydet);
			alen = FastExpansionSumZeroElim(xylen, xydet, zlen, zdet, adet);

			// +blift*cda with cda = cez*da + dez*ac + aez*cd. The coordinates are not negated, so
			// the term is added.
			temp8alen = ScaleExpansionZeroElim(4, da, cez, temp8a);
			temp8blen = ScaleExpansionZeroElim(4, ac, dez, temp8b);
			temp8clen = ScaleExpansionZeroElim(4, cd, aez, temp8c);
			temp16len = FastExpansionSumZeroElim(temp8alen, temp8a, temp8blen, temp8b, temp16);
			temp24len = FastExpansionSumZeroElim(temp8clen, temp8c, temp16len, temp16, temp24);
			temp48len = ScaleExpansionZeroElim(temp24len, temp24, bex, temp48);
			xlen = ScaleExpansionZeroElim(temp48len, temp48, bex, xdet);
			temp48len = ScaleExpansionZeroElim(temp24len, temp24, bey, temp48);
			ylen = ScaleExpansionZeroElim(temp48len, temp48, bey, ydet);
			temp48len = ScaleExpansionZeroElim(temp24len, temp24, bez, temp48);
			zlen = ScaleExpansionZeroElim(temp48len, temp48, bez, zdet);
			xylen = FastExpansionSumZeroElim(xlen, xdet, ylen, ydet, xydet);
			blen = FastExpansionSumZeroElim(xylen, xydet, zlen, zdet, bdet);

			// -clift*dab with dab = dez*ab + aez*bd + bez*da, negated through -cex, -cey and -cez.
			temp8alen = ScaleExpansionZeroElim(4, ab, dez, temp8a);
			temp8blen = ScaleExpansionZeroElim(4, bd, aez, temp8b);
			temp8clen = ScaleExpansionZeroElim(4, da, bez, temp8c);
			temp16len = FastExpansionSumZeroElim(temp8alen, temp8a, temp8blen, temp8b, temp16);
			temp24len = FastExpansionSumZeroElim(temp8clen, temp8c, temp16len, temp16, temp24);
			temp48len = ScaleExpansionZeroElim(temp24len, temp24, cex, temp48);
			xlen = ScaleExpansionZeroElim(temp48len, temp48, -cex, xdet);
			temp48len = ScaleExpansionZeroElim(temp24len, temp24, cey, temp48);
			ylen = ScaleExpansionZeroElim(temp48len, temp48, -cey, ydet);
			temp48len = ScaleExpansionZeroElim(temp24len, temp24, cez, temp48);
			zlen = ScaleExpansionZeroElim(temp48len, temp48, -cez, zdet);
			xylen = FastExpansionSumZeroElim(xlen, xdet, ylen, ydet, xydet);
			clen = FastExpansionSumZeroElim(xylen, xydet, zlen, zdet, cdet);

			// +dlift*abc with abc = aez*bc - bez*ac + cez*ab. After this block, the four terms
			// together equal the float det of Determinant4, but computed without rounding.
			temp8alen = ScaleExpansionZeroElim(4, bc, aez, temp8a);
			temp8blen = ScaleExpansionZeroElim(4, ac, -bez, temp8b);
			temp8clen = ScaleExpansionZeroElim(4, ab, cez, temp8c);
			temp16len = FastExpansionSumZeroElim(temp8alen, temp8a, temp8blen, temp8b, temp16);
			temp24len = FastExpansionSumZeroElim(temp8clen, temp8c, temp16len, temp16, temp24);
			temp48len = ScaleExpansionZeroElim(temp24len, temp24, dex, temp48);
			xlen = ScaleExpansionZeroElim(temp48len, temp48, dex, xdet);
			temp48len = ScaleExpansionZeroElim(temp24len, temp24, dey, temp48);
			ylen = ScaleExpansionZeroElim(temp48len, temp48, dey, ydet);
			temp48len = ScaleExpansionZeroElim(temp24len, temp24, dez, temp48);
			zlen = ScaleExpansionZeroElim(temp48len, temp48, dez, zdet);
			xylen = FastExpansionSumZeroElim(xlen, xdet, ylen, ydet, xydet);
			dlen = FastExpansionSumZeroElim(xylen, xydet, zlen, zdet, ddet);

			ablen = FastExpansionSumZeroElim(alen, adet, blen, bdet, abdet);
			cdlen = FastExpansionSumZeroElim(clen, cdet, dlen, ddet, cddet);
			int finlength = FastExpansionSumZeroElim(ablen, abdet, cdlen, cddet, fin1);

			// Estimate reduces the expansion to one double for this test. The comparison is >=, so
			// a value exactly on the bound is accepted here, unlike the strict test in
			// Determinant4.
			double det = Estimate(finlength, fin1);
			double errbound = inSphereErrorBoundB * permanent;
			if (det >= errbound || -det >= errbound)
			{
				return det;
			}

			double aextail, aeytail, aeztail;
			double bextail, beytail, beztail;
			double cextail, ceytail, ceztail;
			double dextail, deytail, deztail;
			// Each tail is the exact rounding error of the matching subtraction above. A tail is
			// zero when that difference was computed exactly.
			TwoDiffTail(pa[0], pe[0], aex, out aextail);
			TwoDiffTail(pa[1], pe[1], aey, out aeytail);
			TwoDiffTail(pa[2], pe[2], aez, out aeztail);
			TwoDiffTail(pb[0], pe[0], bex, out bextail);
			TwoDiffTail(pb[1], pe[1], bey, out beytail);
			TwoDiffTail(pb[2], pe[2], bez, out beztail);
			TwoDiffTail(pc[0], pe[0], cex, out cextail);
			TwoDiffTail(pc[1], pe[1], cey, out ceytail);
			TwoDiffTail(pc[2], pe[2], cez, out ceztail);
			TwoDiffTail(pd[0], pe[0], dex, out dextail);
			TwoDiffTail(pd[1], pe[1], dey, out deytail);
			TwoDiffTail(pd[2], pe[2], dez, out deztail);
			// If all twelve tails are zero, the translated coordinates were exact. fin1 is then
			// the exact determinant, and det is returned unchanged.
			if (aextail == 0d && aeytail == 0d && aeztail == 0d && bextail == 0d && beytail == 0d && beztail == 0d && cextail == 0d && ceytail == 0d && ceztail == 0d && dextail == 0d && deytail == 0d && deztail == 0d)
			{
				return det;
			}

			// The new bound adds a term proportional to |det|, since det is now itself only an
			// approximation.
			errbound = inSphereErrorBoundC * permanent + resultErrorBound * Abs(det);
			// Each eps term is the first-order tail contribution to a pair minor. For example,
			// abeps approximates how aex*bey - bex*aey changes when tails are added; products of
			// two tails are dropped.
			double abeps = aex * beytail + bey * aextail - (aey * bextail + bex * aeytail);
			double bceps = bex * ceytail + cey * bextail - (bey * cextail + cex * beytail);
			double cdeps = cex * deytail + dey * cextail - (cey * dextail + dex * ceytail);
			double daeps = dex * aeytail + aey * dextail - (dey * aextail + aex * deytail);
			double aceps = aex * ceytail + cey * aextail - (aey * cextail + cex * aeytail);
			double bdeps = bex * deytail + dey * bextail - (bey * dextail + dex * beytail);
			// Adds the first-order effect of the tails: lift times minor-tail terms, then
			// 2*(x*xtail + ...) times minor for the change in each lift. The same signs as the
			// four lifted terms above are used.
			det += (bex * bex + bey * bey + bez * bez) * (cez * daeps + dez * aceps + aez * cdeps + (ceztail * da3 + deztail * ac3 + aeztail * cd3))
				+ (dex * dex + dey * dey + dez * dez) * (aez * bceps - bez * aceps + cez * abeps + (aeztail * bc3 - beztail * ac3 + ceztail * ab3))
				- ((aex * aex + aey * aey + aez * aez) * (bez * cdeps - cez * bdeps + dez * bceps + (beztail * cd3 - ceztail * bd3 + deztail * bc3))
				+ (cex * cex + cey * cey + cez * cez) * (dez * abeps + aez * bdeps + bez * daeps + (deztail * ab3 + aeztail * bd3 + beztail * da3)))
				+ 2d * ((bex * bextail + bey * beytail + bez * beztail) * (cez * da3 + dez * ac3 + aez * cd3)
				+ (dex * dextail + dey * deytail + dez * deztail) * (aez * bc3 - bez * ac3 + cez * ab3)
				- ((aex * aextail + aey * aeytail + aez * aeztail) * (bez * cd3 - cez * bd3 + dez * bc3)
				+ (cex * cextail + cey * ceytail + cez * ceztail) * (dez * ab3 + aez * bd3 + bez * da3)));
			if (det >= errbound || -det >= errbound)
			{
				return det;
			}
			// Neither estimate cleared its bound, so the sign is settled by the full expansion on
			// the untranslated points.
			return ExactDeterminant(pa, pb, pc, pd, pe);
		}

		/// <summary>
		/// Public entry point. It returns a value whose sign is reliable, computed first in plain
		/// doubles and escalated to AdaptiveDeterminant only when the result is within the rounding
		/// bound.
		/// </summary>
		public static double Determinant4(double[] pa, double[] pb, double[] pc, double[] pd, double[] pe)
		{
			// Calling _controlfp with a zero mask changes nothing and returns the current control
			// word. That word is saved in savedControlWord so both return paths below can put it back.
			savedControlWord = ControlFp(0u, 0u);
			// The control word is changed only for the duration of this call, so any return path
			// added here must restore savedControlWord first, as the two existing ones do.
			ControlFp(65536u, 196608u);
			// The same translation by pe as in AdaptiveDeterminant. Here the differences are used
			// as rounded.
			double aex = pa[0] - pe[0];
			double bex = pb[0] - pe[0];
			double cex = pc[0] - pe[0];
			double dex = pd[0] - pe[0];
			double aey = pa[1] - pe[1];
			double bey = pb[1] - pe[1];
			double cey = pc[1] - pe[1];
			double dey = pd[1] - pe[1];
			double aez = pa[2] - pe[2];
			double bez = pb[2] - pe[2];
			double cez = pc[2] - pe[2];
			double dez = pd[2] - pe[2];

			// The six xy pair minors of the four translated points. Keeping each product
			// separately lets its absolute value feed permanent below.
			double aexbey = aex * bey;
			double bexaey = bex * aey;
			double ab = aexbey - bexaey;
			double bexcey = bex * cey;
			double cexbey = cex * bey;
			double bc = bexcey - cexbey;
			double cexdey = cex * dey;
			double dexcey = dex * cey;
			double cd = cexdey - dexcey;
			double dexaey = dex * aey;
			double aexdey = aex * dey;
			double da = dexaey - aexdey;
			double aexcey = aex * cey;
			double cexaey = cex * aey;
			double ac = aexcey - cexaey;
			double bexdey = bex * dey;
			double dexbey = dex * bey;
			double bd = bexdey - dexbey;

			// The four 3x3 minors, combining z differences with the pair minors. The sign patterns
			// are identical to those built exactly in AdaptiveDeterminant.
			double abc = aez * bc - bez * ac + cez * ab;
			double bcd = bez * cd - cez * bd + dez * bc;
			double cda = cez * da + dez * ac + aez * cd;
			double dab = dez * ab + aez * bd + bez * da;

			// Each lift is the squared distance of a point from pe.
			double alift = aex * aex + aey * aey + aez * aez;
			double blift = bex * bex + bey * bey + bez * bez;
			double clift = cex * cex + cey * cey + cez * cez;
			double dlift = dex * dex + dey * dey + dez * dez;

			// dlift*abc - clift*dab + blift*cda - alift*bcd; its sign is the result callers use.
			double det = dlift * abc - clift * dab + (blift * cda - alift * bcd);

			// permanent repeats the formula with every product and z difference made non-negative.
			// The rounding error of det grows with this sum, so the bound is a fixed factor times
			// it.
			double aezplus = Abs(aez);
			double bezplus = Abs(bez);
			double cezplus = Abs(cez);
			double dezplus = Abs(dez);
			double aexbeyplus = Abs(aexbey);
			double bexaeyplus = Abs(bexaey);
			double bexceyplus = Abs(bexcey);
			double cexbeyplus = Abs(cexbey);
			double cexdeyplus = Abs(cexdey);
			double dexceyplus = Abs(dexcey);
			double dexaeyplus = Abs(dexaey);
			double aexdeyplus = Abs(aexdey);
			double aexceyplus = Abs(aexcey);
			double cexaeyplus = Abs(cexaey);
			double bexdeyplus = Abs(bexdey);
			double dexbeyplus = Abs(dexbey);
			double permanent = ((cexdeyplus + dexceyplus) * bezplus + (dexbeyplus + bexdeyplus) * cezplus + (bexceyplus + cexbeyplus) * dezplus) * alift
				+ ((dexaeyplus + aexdeyplus) * cezplus + (aexceyplus + cexaeyplus) * dezplus + (cexdeyplus + dexceyplus) * aezplus) * blift
				+ ((aexbeyplus + bexaeyplus) * dezplus + (bexdeyplus + dexbeyplus) * aezplus + (dexaeyplus + aexdeyplus) * bezplus) * clift
				+ ((bexceyplus + cexbeyplus) * aezplus + (cexaeyplus + aexceyplus) * bezplus + (aexbeyplus + bexaeyplus) * cezplus) * dlift;
			// A strict comparison: |det| equal to the bound, and any det of 0, go on to the
			// adaptive stage.
			double errbound = inSphereErrorBoundA * permanent;
			if (det > errbound || -det > errbound)
			{
				// The mask 1048575 is 0xFFFFF, so every bit in that range is written back from
				// savedControlWord.
				ControlFp(savedControlWord, 1048575u);
				return det;
			}
			// permanent is passed on so the adaptive stage can scale its own bounds without
			// recomputing it.
			double result = AdaptiveDeterminant(pa, pb, pc, pd, pe, permanent);
			ControlFp(savedControlWord, 1048575u);
			return result;
		}
	}

	/// <summary>
	/// A tree node whose Parent is set by its parent's Children list when a child is added. Depth
	/// is then the length of the chain of Parent links.
	/// </summary>
	public sealed class TreeNode<T0>
	{
		public T0 Payload;

		public TreeNode<T0> Parent;

		public FastList<TreeNode<T0>> Children;

		/// <summary>
		/// Subscribes to the list's add and remove events. Any node added through Prepend or Insert
		/// gets its Parent pointed at this node.
		/// </summary>
		public TreeNode()
		{
			Children = new FastList<TreeNode<T0>>();
			Children.OnFastListAdd += new FastListItemHandler<TreeNode<T0>>(OnChildAdded);
			Children.OnFastListRemove += new FastListItemHandler<TreeNode<T0>>(OnChildRemoved<TreeNode<T0>>);
		}

		/// <summary>
		/// The cast throws InvalidCastException for anything that is not a TreeNode&lt;T0&gt;.
		/// Children is typed so that only such nodes are added.
		/// </summary>
		private void OnChildAdded(object child)
		{
			((TreeNode<T0>)child).Parent = this;
		}

		private void OnChildRemoved<M>(M child)
		{
		}

		/// <summary>
		/// Counts the node itself plus every ancestor, and returns 0 for null. For root → child →
		/// grandchild, the grandchild gives 3. Parent links must not form a cycle, or the loop
		/// never ends.
		/// </summary>
		public static int CountAncestors(TreeNode<T0> node)
		{
			int count = 0;
			for (; node != null; node = node.Parent)
			{
				count++;
			}
			return count;
		}

		/// <summary>
		/// A root with no Parent has depth 1, not 0.
		/// </summary>
		public int Depth()
		{
			return TreeNode<T0>.CountAncestors(this);
		}
	}

	/// <summary>
	/// Reads one byte at a time from Stream through an 8192-byte buffer. EndOfStream is set as the
	/// last byte is returned. Stream must be assigned before ReadByte, and it must support Position
	/// and Length.
	/// </summary>
	public sealed class ByteStreamReader : IDisposable
	{
		public Stream Stream;

		public int Offset;

		public int Mode;

		public int Step;

		public int Scale;

		public string Separator;

		public int Column;

		public int Capacity;

		public string Label;

		public int Line;

		public int Depth;

		public string HeaderText;

		public string FooterText;

		private int bufferPosition;

		private int bufferLength;

		public bool EndOfStream;

		private byte[] buffer;

		public ByteStreamReader()
		{
			buffer = new byte[8192];
			Stream = null;
			Offset = 0;
			Mode = 0;
			Step = 1;
			Scale = 1;
			Separator = string.Empty;
			Column = 0;
			Capacity = 256;
			Label = null;
			Line = 0;
			Depth = 0;
			// Header and footer text are fetched from StringTable by numeric keys.
			HeaderText = StringTable.Get(1491438715);
			FooterText = StringTable.Get(1491438690);
		}

		/// <summary>
		/// bufferPosition and bufferLength start at 0, so the first call always fills the buffer.
		/// </summary>
		public byte ReadByte()
		{
			if (bufferPosition >= bufferLength)
			{
				// Stream.Read may return fewer bytes than requested. bufferLength records how many
				// are valid.
				bufferLength = Stream.Read(buffer, 0, buffer.Length);
				bufferPosition = 0;
			}
			byte value = buffer[bufferPosition++];
			// Position has already moved past all bytes loaded into the buffer. Position < Length
			// therefore means unread data remains in the stream.
			if (Stream.Position < Stream.Length)
			{
				return value;
			}
			// Example with a 10000-byte stream: the first fill loads 8192 bytes, the second loads
			// 1808 and brings Position to 10000. EndOfStream turns true on the call that returns
			// the 1808th of those bytes.
			if (bufferPosition >= bufferLength)
			{
				EndOfStream = true;
			}
			return value;
		}

		/// <summary>
		/// Closes the stream if one was assigned but leaves the field pointing at it. The buffer
		/// state is not reset.
		/// </summary>
		public void Dispose()
		{
			if (Stream != null)
			{
				Stream.Close();
				Stream.Dispose();
			}
		}
	}

	public partial class FastList<T> : IEnumerable
	{
		/// <summary>
		/// Delegates fired after an item is added or removed, combined by the synchronized event
		/// accessors below.
		/// </summary>
		private FastListItemHandler<T> addHandlers;

		private FastListItemHandler<T> removeHandlers;

		/// <summary>
		/// Items are stored in reverse of their public order: the last element of items is public
		/// index 0.
		/// </summary>
		private List<T> items = new List<T>();

		/// <summary>
		/// Maps each added object to the internal index it had when added. Contains reads only its
		/// keys.
		/// </summary>
		private Hashtable positions = new Hashtable();

		/// <summary>
		/// Synchronized accessors lock on the list instance while adding or removing a handler.
		/// Handlers themselves are invoked outside any lock.
		/// </summary>
		public event FastListItemHandler<T> OnFastListAdd
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				addHandlers += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				addHandlers -= value;
			}
		}

		public event FastListItemHandler<T> OnFastListRemove
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				removeHandlers += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				removeHandlers -= value;
			}
		}

		/// <summary>
		/// Public index i maps to internal index Count - i - 1. With three items, index 0 reads
		/// items[2]. An index outside 0..Count-1 throws ArgumentOutOfRangeException from
		/// List&lt;T&gt;.
		/// </summary>
		public T this[int index]
		{
			get
			{
				return items[items.Count - index - 1];
			}
			set
			{
				items[items.Count - index - 1] = value;
			}
		}

		/// <summary>
		/// Containment is a hash lookup on the object's key, not a scan of items.
		/// </summary>
		public bool Contains(T obj)
		{
			return positions.ContainsKey(obj);
		}

		public int Count
		{
			get
			{
				return items.Count;
			}
		}

		/// <summary>
		/// Appending internally places obj at public index 0, so existing items each move up one
		/// public index.
		/// </summary>
		public void Prepend(T obj)
		{
			items.Add(obj);
			// Hashtable.Add throws ArgumentException for an object already present and
			// ArgumentNullException for null. Each object can therefore be added only once.
			positions.Add(obj, items.Count - 1);
			// Handlers run after the item is in place, so TreeNode's handler sees the child
			// already in Children.
			if (addHandlers != null)
			{
				addHandlers(obj);
			}
		}

		/// <summary>
		/// Places obj at public index, which must be 0..Count. Example: items [x, y, z] reads z, y,
		/// x; Insert(1, w) calls items.Insert(2, w), giving [x, y, w, z], which reads z, w, y, x
		/// with w at index 1.
		/// </summary>
		public void Insert(int index, T obj)
		{
			if (index == 0)
			{
				items.Add(obj);
			}
			else
			{
				items.Insert(items.Count - index, obj);
			}
			// Count has already grown by one, so Count - index - 1 is obj's internal position. In
			// the example above, 4 - 1 - 1 = 2.
			positions.Add(obj, items.Count - index - 1);
			if (addHandlers != null)
			{
				addHandlers(obj);
			}
		}
	}
}
