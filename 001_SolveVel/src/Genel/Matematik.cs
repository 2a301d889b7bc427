/*
 * Integer helpers: greatest common divisor, rounding up to a multiple, and 1+2+…+N.
 */
namespace SolveVel.Genel
{
	internal static class Matematik
	{
		// En büyük ortak bölen
		internal static int EBOB(int x, int y)
		{
			int buyuk, kucuk;
			if (x > y)
			{
				buyuk = x;
				kucuk = y;
			}
			else
			{
				buyuk = y;
				kucuk = x;
			}
			// (12, 18) gives 18%12=6, then 12%6=0, so the result is 6.
			while (kucuk > 0)
			{
				int kalan = buyuk % kucuk;
				buyuk = kucuk;
				kucuk = kalan;
			}
			return buyuk;
		}

		// Sayıyı, temel değerin bir üst tam katına yuvarlar
		internal static double TamKataYuvarla(double temel, double sayi)
		{
			int kat = (int)(sayi / temel);
			// Only a fractional quotient is bumped: temel 5 with sayi 12 gives 15, and sayi 10
			// stays 10.
			if (sayi / temel > kat)
			{
				kat++;
			}
			return kat * temel;
		}

		internal static int GaussToplami(int N)
		{
			if (N > 0)
			{
				return N * (N + 1) / 2;
			}
			return 0;
		}
	}
}
