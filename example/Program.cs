// Runs scene "bahu1" on the engine stand-in with the input given on the command line, then prints
// the text of every active label. Usage: see README.md.
using System;
using UnityEngine;

public static class Program
{
	public static void Main(string[] args)
	{
		Bahu1.Register();
		Engine.LoadScene("bahu1");
		foreach (string command in args)
		{
			if (Engine.quit) break;
			Host.Do(command);
		}
		if (Engine.quit) Console.WriteLine("(the game quit)");
		Console.WriteLine("--- labels on screen");
		foreach (string label in Host.Labels()) Console.WriteLine(label);
	}
}
