// Stand-in for runtime\LorroTra.exe, the host program that the launcher starts and that is not
// part of this repository: it prints its working folder, then each argument in square brackets.
using System;

internal static class LorroTra
{
    private static void Main(string[] args)
    {
        Console.WriteLine(Environment.CurrentDirectory);
        foreach (string arg in args)
        {
            Console.WriteLine("[" + arg + "]");
        }
    }
}
