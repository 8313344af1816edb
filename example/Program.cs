using System;

/// <summary>The start: plays Unity's part for the game, one typed command a line.</summary>
public static class Program
{
    public static void Main(string[] args)
    {
        Host.Start(args);
        string line;
        while ((line = Console.ReadLine()) != null)
            Host.Command(line);
    }
}
