/*
 * Runs NUnit checks on RandomNR0, the two Halton steppers and Trafo3d. Each Halton test feeds the
 * previous value back in, so one wrong step spoils every later expectation.
 */
namespace Sharp3D.Math.Tests
	{

	using NUnit.Framework;
	using Sharp3D.Math.Core;
	using Sharp3D.Math.Random;

	/// <summary>
	/// One test for each public job of the library
	/// </summary>
	public class JobTests
		{

		/// <summary>
		/// Halton terms such as 1/3 and 1/9 are not exact in binary doubles, so comparisons allow
		/// this slack.
		/// </summary>
		const double Tolerance = 1e-12;

		[Test]
		public void RandomNR0FollowsTheMinimalStandardSequence()
			{
			// Known check value of the minimal standard generator: from state 1, the 10,000th value.
			RandomNR0 random = new RandomNR0(1 ^ RandomNR0.RANDOM_SEED_MASK);
			int value = 0;
			for (int i = 0; i < 10000; i++)
				value = random.UniformInt();
			Assert.That(value, Is.EqualTo(1043618065));

			RandomNR0 reseeded = new RandomNR0(5);
			reseeded.UniformInt();
			// Reseeding after a draw must restart exactly like a fresh generator seeded with 42,
			// so no state from the earlier draw may remain.
			reseeded.SetSeed(42);
			RandomNR0 fresh = new RandomNR0(42);
			for (int i = 0; i < 5; i++)
				Assert.That(reseeded.UniformInt(), Is.EqualTo(fresh.UniformInt()));

			// Seeds whose masked state is 0 or +-IM would reach state 0, where the sequence sticks.
			foreach (int seed in new[] { 0, RandomNR0.IM, -RandomNR0.IM })
				{
				RandomNR0 masked = new RandomNR0(seed ^ RandomNR0.RANDOM_SEED_MASK);
				Assert.That(masked.UniformInt(), Is.Not.EqualTo(0));
				Assert.That(masked.UniformInt(), Is.Not.EqualTo(0));
				}
			}

		[Test]
		public void QuasiHaltonStepsTheBaseTwoSequence()
			{
			double value = 0.0;
			// These are base-2 radical inverses of 1 to 5: 1 is binary 1, giving 0.5, and 2 is
			// binary 10, giving 0.25.
			foreach (double expected in new[] { 0.5, 0.25, 0.75, 0.125, 0.625 })
				{
				value = Quasi.QuasiHalton(0.5, value);
				Assert.That(value, Is.EqualTo(expected).Within(Tolerance));
				}
			}

		[Test]
		public void QuasiHaltonWithIndexUsesTheIndexedPrime()
			{
			double value = 0.0;
			foreach (double expected in new[] { 1.0 / 3, 2.0 / 3, 1.0 / 9, 4.0 / 9, 7.0 / 9 })
				{
				value = Quasi.QuasiHaltonWithIndex(1, value);
				Assert.That(value, Is.EqualTo(expected).Within(Tolerance));
				}
			// Prime index 4 is 11 (2, 3, 5, 7, 11), so the first step from 0 is 1/11.
			Assert.That(Quasi.QuasiHaltonWithIndex(4, 0.0), Is.EqualTo(1.0 / 11).Within(Tolerance));
			}

		[Test]
		public void Trafo3dKeepsForwardAndBackwardApart()
			{
			M44d forward = new M44d { M00 = 1, M11 = 1, M22 = 1, M33 = 1, M03 = 2 };
			// This matrix undoes the forward translation, but Trafo3d must still return each
			// matrix exactly as it was given.
			M44d backward = new M44d { M00 = 1, M11 = 1, M22 = 1, M33 = 1, M03 = -2 };
			Trafo3d trafo = new Trafo3d(forward, backward);
			Assert.That(trafo.Forward, Is.EqualTo(forward));
			Assert.That(trafo.Backward, Is.EqualTo(backward));
			}

		}

	} // Namespace end
