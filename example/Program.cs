// The start: plays the game from the commands on standard input (see README.md).
using System;

public static class Program
{
	public static void Main()
	{
		new Game().Play(Console.In, Console.Out);
	}
}
