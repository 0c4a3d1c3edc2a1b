public class Mutare
{
	public enum Directie { sus, dreapta, jos, stanga }

	public int x;
	public int y;
	public Directie dir;

	/// <summary>
	/// A hint move such as "201": the box at x 2, y 0 goes in direction 1 (dreapta).
	/// </summary>
	public Mutare(string mutare)
	{
		x = mutare[0] - '0';
		y = mutare[1] - '0';
		dir = (Directie)(mutare[2] - '0');
	}
}
