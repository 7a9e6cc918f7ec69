/*
 * Prints sample output from a seeded RandomNR0, four steps of two Halton sequences, and the
 * scale-by-2 and scale-by-0.5 matrices a Trafo3d holds.
 */
#:project ../src/ScientificComputing.csproj
using Sharp3D.Math.Core;
using Sharp3D.Math.Random;

RandomNR0 random = new RandomNR0(7);
Console.WriteLine($"RandomNR0(7): {random.UniformInt()} {random.UniformInt()} {random.UniformInt()}");

double halton = 0.0, haltonPrime = 0.0;
for (int i = 0; i < 4; i++)
	{
	halton = Quasi.QuasiHalton(0.5, halton);
	// Prime index 1 is 3, because index 0 is 2, so this prints 1/3, 2/3, 1/9, 4/9.
	haltonPrime = Quasi.QuasiHaltonWithIndex(1, haltonPrime);
	Console.WriteLine($"Halton base 2: {halton}   base of prime index 1 (3): {haltonPrime:F4}");
	}

Trafo3d trafo = new Trafo3d(new M44d { M00 = 2, M11 = 2, M22 = 2, M33 = 1 },
		new M44d { M00 = 0.5, M11 = 0.5, M22 = 0.5, M33 = 1 });
Console.WriteLine($"Trafo3d scale: forward M00 = {trafo.Forward.M00}, backward M00 = {trafo.Backward.M00}");
