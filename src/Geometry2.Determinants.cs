using System.Collections;

public sealed partial class Geometry2
{
	/// <summary>
	/// Handler for an item added to or removed from a FastList.
	/// </summary>
	public delegate void FastListItemHandler<T>(T item);

	public partial class FastList<T>
	{
		/// <summary>
		/// Enumerates in indexer order, newest item first.
		/// </summary>
		public IEnumerator GetEnumerator()
		{
			for (int i = 0; i < this.Count; i++)
			{
				yield return this[i];
			}
		}
	}

	/// <summary>
	/// The floating-point expansion arithmetic under the insphere predicate (Shewchuk's
	/// predicates): exact products and differences as (value, rounding error) pairs, and sums and
	/// scalings of expansions with zero components removed.
	/// </summary>
	public sealed partial class Determinants
	{
		private static uint savedControlWord;

		// With round-to-nearest doubles: epsilon = 2^-53, splitter = 2^27 + 1.
		private const double Epsilon = 1.1102230246251565E-16;
		private const double Splitter = 134217729d;
		private static readonly double inSphereErrorBoundA = (16d + 224d * Epsilon) * Epsilon;
		private static readonly double inSphereErrorBoundB = (5d + 72d * Epsilon) * Epsilon;
		private static readonly double inSphereErrorBoundC = (71d + 1408d * Epsilon) * Epsilon * Epsilon;
		private static readonly double resultErrorBound = (3d + 8d * Epsilon) * Epsilon;

		private static double Abs(double a)
		{
			return a >= 0d ? a : -a;
		}

		private static void Split(double a, out double ahi, out double alo)
		{
			double c = Splitter * a;
			double abig = c - a;
			ahi = c - abig;
			alo = a - ahi;
		}

		/// <summary>
		/// x + y = a * b exactly.
		/// </summary>
		private static void TwoProduct(double a, double b, out double x, out double y)
		{
			x = a * b;
			double ahi, alo, bhi, blo;
			Split(a, out ahi, out alo);
			Split(b, out bhi, out blo);
			double err1 = x - ahi * bhi;
			double err2 = err1 - alo * bhi;
			double err3 = err2 - ahi * blo;
			y = alo * blo - err3;
		}

		private static void ProductPresplit(double a, double b, double bhi, double blo, out double x, out double y)
		{
			x = a * b;
			double ahi, alo;
			Split(a, out ahi, out alo);
			double err1 = x - ahi * bhi;
			double err2 = err1 - alo * bhi;
			double err3 = err2 - ahi * blo;
			y = alo * blo - err3;
		}

		/// <summary>
		/// The rounding error y of x = a - b.
		/// </summary>
		private static void TwoDiffTail(double a, double b, double x, out double y)
		{
			double bvirt = a - x;
			double avirt = x + bvirt;
			double bround = bvirt - b;
			double around = a - avirt;
			y = around + bround;
		}

		private static void TwoDiff(double a, double b, out double x, out double y)
		{
			x = a - b;
			TwoDiffTail(a, b, x, out y);
		}

		private static void TwoSum(double a, double b, out double x, out double y)
		{
			x = a + b;
			double bvirt = x - a;
			double avirt = x - bvirt;
			double bround = b - bvirt;
			double around = a - avirt;
			y = around + bround;
		}

		private static void FastTwoSum(double a, double b, out double x, out double y)
		{
			x = a + b;
			double bvirt = x - a;
			y = b - bvirt;
		}

		private static void TwoOneDiff(double a1, double a0, double b, out double x2, out double x1, out double x0)
		{
			double i;
			TwoDiff(a0, b, out i, out x0);
			TwoSum(a1, i, out x2, out x1);
		}

		/// <summary>
		/// x3..x0 = (a1 + a0) - (b1 + b0) exactly.
		/// </summary>
		private static void TwoTwoDiff(double a1, double a0, double b1, double b0, out double x3, out double x2, out double x1, out double x0)
		{
			double j, k;
			TwoOneDiff(a1, a0, b0, out j, out k, out x0);
			TwoOneDiff(j, k, b1, out x3, out x2, out x1);
		}

		/// <summary>
		/// h = e + f (fast expansion sum, zero components dropped); returns the length of h.
		/// </summary>
		private static int FastExpansionSumZeroElim(int elen, double[] e, int flen, double[] f, double[] h)
		{
			double q, qnew, hh;
			int eindex = 0, findex = 0, hindex = 0;
			double enow = e[0];
			double fnow = f[0];
			if ((fnow > enow) == (fnow > -enow))
			{
				q = enow;
				enow = ++eindex < elen ? e[eindex] : 0d;
			}
			else
			{
				q = fnow;
				fnow = ++findex < flen ? f[findex] : 0d;
			}
			if (eindex < elen && findex < flen)
			{
				if ((fnow > enow) == (fnow > -enow))
				{
					FastTwoSum(enow, q, out qnew, out hh);
					enow = ++eindex < elen ? e[eindex] : 0d;
				}
				else
				{
					FastTwoSum(fnow, q, out qnew, out hh);
					fnow = ++findex < flen ? f[findex] : 0d;
				}
				q = qnew;
				if (hh != 0d)
				{
					h[hindex++] = hh;
				}
				while (eindex < elen && findex < flen)
				{
					if ((fnow > enow) == (fnow > -enow))
					{
						TwoSum(q, enow, out qnew, out hh);
						enow = ++eindex < elen ? e[eindex] : 0d;
					}
					else
					{
						TwoSum(q, fnow, out qnew, out hh);
						fnow = ++findex < flen ? f[findex] : 0d;
					}
					q = qnew;
					if (hh != 0d)
					{
						h[hindex++] = hh;
					}
				}
			}
			while (eindex < elen)
			{
				TwoSum(q, enow, out qnew, out hh);
				enow = ++eindex < elen ? e[eindex] : 0d;
				q = qnew;
				if (hh != 0d)
				{
					h[hindex++] = hh;
				}
			}
			while (findex < flen)
			{
				TwoSum(q, fnow, out qnew, out hh);
				fnow = ++findex < flen ? f[findex] : 0d;
				q = qnew;
				if (hh != 0d)
				{
					h[hindex++] = hh;
				}
			}
			if (q != 0d || hindex == 0)
			{
				h[hindex++] = q;
			}
			return hindex;
		}

		/// <summary>
		/// h = e * b (zero components dropped); returns the length of h.
		/// </summary>
		private static int ScaleExpansionZeroElim(int elen, double[] e, double b, double[] h)
		{
			double q, hh, product1, product0, sum;
			double bhi, blo;
			Split(b, out bhi, out blo);
			ProductPresplit(e[0], b, bhi, blo, out q, out hh);
			int hindex = 0;
			if (hh != 0d)
			{
				h[hindex++] = hh;
			}
			for (int eindex = 1; eindex < elen; eindex++)
			{
				ProductPresplit(e[eindex], b, bhi, blo, out product1, out product0);
				TwoSum(q, product0, out sum, out hh);
				if (hh != 0d)
				{
					h[hindex++] = hh;
				}
				FastTwoSum(product1, sum, out q, out hh);
				if (hh != 0d)
				{
					h[hindex++] = hh;
				}
			}
			if (q != 0d || hindex == 0)
			{
				h[hindex++] = q;
			}
			return hindex;
		}

		/// <summary>
		/// The sum of an expansion's components, an approximation of its value.
		/// </summary>
		private static double Estimate(int elen, double[] e)
		{
			double q = e[0];
			for (int i = 1; i < elen; i++)
			{
				q += e[i];
			}
			return q;
		}
	}
}
