namespace Sharp3D.Math.Random {

/// <summary>
/// Prime numbers by index, as the bases of the Halton sequences in Quasi
/// </summary>
[System.CLSCompliant(false)]
public static class Prime
	{

	/// <summary>
	/// Return 1 / p, p being the index-th prime counting from 0 (index 0 gives 2, 1 gives 3)
	/// </summary>
	/// <param name="index"></param>
	/// <returns></returns>
	public static double PrimeInverse(uint index)
		{
		ulong p = 2;
		// Trial division: each later odd number with no odd divisor up to its root is a prime.
		for (uint found = 0; found < index; found++)
			{
			bool prime;
			do
				{
				p = (p == 2) ? 3 : p + 2;
				prime = true;
				for (ulong d = 3; d * d <= p; d += 2)
					if (p % d == 0)
						{
						prime = false;
						break;
						}
				}
			while (!prime);
			}
		return 1.0 / p;
		}

	}
} // Namespace end
