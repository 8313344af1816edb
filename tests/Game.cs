/*
 * Runs the built example as a child process for the xUnit tests, each run in its own temporary
 * folder holding a copy of the deck files. Run sends a semicolon-separated command string to
 * standard input and returns everything printed, and Texts and Shown pick object lines out of that
 * output by regular expression. Tests run one at a time.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Starts the built example in a fresh folder holding a copy of Assets/ and reads what it prints.</summary>
static class Game
{
    public static readonly string Decks = Path.Combine(FindRoot(), "Assets", "Resources", "TxT's");

    static string FindRoot()
    {
        // Climbs from the build output folder until it reaches a folder that holds Assets.
        string dir = AppContext.BaseDirectory;
        while (!Directory.Exists(Path.Combine(dir, "Assets"))) dir = Path.GetDirectoryName(dir);
        return dir;
    }

    public static string NewFolder()
    {
        string folder = Path.Combine(Path.GetTempPath(), "drinkgame-" + Guid.NewGuid().ToString("N"));
        string decks = Path.Combine(folder, "Assets", "Resources", "TxT's");
        Directory.CreateDirectory(decks);
        // Only the top-level files of the deck folder are copied, so a run may change its decks
        // without touching the repository's copies.
        foreach (string file in Directory.GetFiles(Decks)) File.Copy(file, Path.Combine(decks, Path.GetFileName(file)));
        return folder;
    }

    public static string Run(string commands, string folder = null, string args = "--seed 7")
    {
        var start = new ProcessStartInfo("dotnet", $"\"{Path.Combine(AppContext.BaseDirectory, "example.dll")}\" {args}")
        {
            WorkingDirectory = folder ?? NewFolder(),
            RedirectStandardInput = true,
            RedirectStandardOutput = true,
        };
        using Process process = Process.Start(start);
        // Each ';' becomes a line break, so Program reads one command per line; closing input
        // makes ReadLine return null and ends its loop.
        process.StandardInput.Write(commands.Replace(";", "\n"));
        process.StandardInput.Close();
        // Output is read while the process runs, so a full pipe cannot stall the child before it
        // exits.
        var output = process.StandardOutput.ReadToEndAsync();
        // A run still going after 60 seconds is killed, and the assertion below then fails.
        if (!process.WaitForExit(60000)) process.Kill();
        Assert.True(process.HasExited && process.ExitCode == 0, "the example hung or failed");
        return output.Result;
    }

    /// <summary>The path of a deck in a test's own folder.</summary>
    public static string DeckIn(string folder, string deck) => Path.Combine(folder, "Assets", "Resources", "TxT's", deck);

    /// <summary>
    /// Splits on '\n' only, so lines from a file with CRLF endings keep their '\r'.
    /// </summary>
    public static string[] Lines(string deck) => File.ReadAllText(Path.Combine(Decks, deck)).Split('\n');

    /// <summary>The text of every shown object with this name, in the order shown.</summary>
    public static List<string> Texts(string output, string name) =>
        Regex.Matches(output, "^ *" + name + " .*?text=\"(.*)\"", RegexOptions.Multiline).Select(m => m.Groups[1].Value).ToList();

    /// <summary>The first shown line of the object with this name.</summary>
    public static string Shown(string output, string name) =>
        Regex.Matches(output, "^ *" + name + "( .*)?$", RegexOptions.Multiline).Select(m => m.Value.Trim()).FirstOrDefault();

    public const string English = "click English;wait 0.4;";
    public const string Spanish = "click Espanol;wait 0.4;";
}
