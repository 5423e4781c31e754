// The start: does what the engine player does with this game's build (see README.md).
using System;

public static class Program
{
	public static int Main(string[] args)
	{
		Console.WriteLine("host: no scene is built yet");
		return 0;
	}
}
