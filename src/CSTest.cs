namespace Sharp3D.Math.Random {

	using System;
	using NUnit.Framework;
	using Sharp3D.Math.Core;

	


#region RandomNR0 library cs port

/// <summary>
/// Numerical Receipe RandomNR0 routine
/// </summary>
public class RandomNR0
	{

	/* Class internal variables */

	public static readonly int RANDOM_SEED_MASK = 1968407213;
	public static readonly int IA = 16807;
    public static readonly int IM = 2147483647; // 2^31 - 1
    public static readonly int IQ = 127773;   // IQ = IM / IA
    public static readonly int IR = 2836;     // IR = IM mod IA
	public static readonly double  AM = 1.0 / IM; // AM = 1 / IM

	private int m_state;


	/* Constructors */

	/// <summary>
	/// Default constructor : sequence obeys RandomSeed() constraint
	/// </summary>
	public RandomNR0()
		{
		SetSeed(0);
		}

	/// <summary>
	/// Constructor with seed initialization
	/// </summary>
	/// <param name="seed"></param>
	public RandomNR0(int seed)
		{
		SetSeed(seed);
		}


	/* Main methods */

	/// <summary>
	/// Compute one step of the random sequence
	/// </summary>
	public void Step()
		{
		m_state = RandomLinearNext(m_state, IQ, IA, IR, IM);
		}

	/// <summary>
	/// Set the seed of the random sequence
	/// </summary>
	/// <param name="seed"></param>
	public void SetSeed(int seed)
		{
		// A state of 0 or a multiple of IM (which the first step maps to 0) would make every later
		// step return 0, so the masked seed is used only when it is not a multiple of IM.
		m_state = seed ^ RANDOM_SEED_MASK;
		if (m_state % IM == 0)
			m_state = seed;
		}


	/// <summary>
	/// Get an integer in the sequence
	/// </summary>
	/// <returns></returns>
	public int UniformInt()
		{
		Step();
		return m_state;
		}


	/// <summary>
	/// Get a double precision float in the sequence from 0 to 1
	/// </summary>
	/// <returns></returns>
	private double UniformDouble()
		{
		Step();
		// m_state stays in [1, IM-1] after a step, so the product lies strictly between 0 and 1.
		return AM * m_state;
		}


	/// <summary>
	/// See numerical receipe RandomNR0 algorithm
	/// </summary>
	/// <returns></returns>
	private static int Bits()
		{
		return 31;
		}
	
	/// <summary>
	/// Compute a value depending on a ramdom previous value
	/// </summary>
	/// <param name="value"></param>
	/// <param name="iq"></param>
	/// <param name="ia"></param>
	/// <param name="ir"></param>
	/// <param name="im"></param>
	/// <returns></returns>
	public static int RandomLinearNext(int value, int iq, 
			int ia, int ir, int im)
		{
		int k = value / iq;
		// Schrage's method: a*(v mod q) - k*r equals a*v mod m shifted by 0 or -m, and never
		// overflows 32 bits because q*a + r = m.
		value = ia * (value - k * iq) - k * ir;
		// A negative result is brought back into [1, m-1] by adding m once.
		if (value < 0)
			return value + im;
		else
			return value;
		}
	
	}

#endregion

} // Namespace end
namespace Sharp3D.Math.Random {


using System;
using Sharp3D.Math.Random;


/// <summary>
/// Quasi random sequence generator
/// </summary>
[System.CLSCompliant(false)]
public static class Quasi
	{

	/// <summary>
	/// From a standard sequence, return a quasisequence
	/// </summary>
	/// <param name="inverse_base"></param>
	/// <param name="value"></param>
	/// <returns></returns>
	public static double QuasiHalton(double inverse_base, double value)
		{
		const double epsilon = 0.0000000001;
		// Epsilon keeps rounding error from treating a full digit as still having room.
		double q = 1.0 - value - epsilon;
		// Easy case: adding one low digit causes no carry.
		if (inverse_base < q)
			value = value + inverse_base;
		else
			{
			double t = inverse_base * inverse_base;
			double k = inverse_base;
			// Find the first power of inverse_base below the remaining room q, keeping the
			// previous power in k.
			while (t >= q)
				{
				k = t;
				t *= inverse_base;
				}
			// Carry case: e.g. base 2 (inverse 0.5), value 0.75 gives k = 0.25, t = 0.125, result
			// 0.125.
			value = value + k + t - 1.0;
			}
		return value;
		}

	/// <summary>
	/// From a sequence with a specific prime index, return new sequence
	/// </summary>
	/// <param name="index"></param>
	/// <param name="value"></param>
	/// <returns></returns>
	public static double QuasiHaltonWithIndex(uint index, double value)
		{
		return Quasi.QuasiHalton(Prime.PrimeInverse(index), value);
		}

	}
} // Namespace end
namespace Sharp3D.Math.Core
	{

	/* The tranformation composed of two matrices,
	 * one inverse of the other
	 */
	public struct Trafo3d
		{

		public M44d m_forward;
		public M44d m_backward;

		public M44d Forward
			{
			get
				{
				return m_forward;
				}
			}

		public M44d Backward
			{
			get
				{
				return m_backward;
				}
			}

		/// <summary>
		/// The caller must pass matrices that are inverses of each other; this constructor does not
		/// check it.
		/// </summary>
		public Trafo3d(M44d forward, M44d backward)
			{
			m_forward  = forward;
			m_backward = backward;
			}

		}

	}
