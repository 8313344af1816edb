/*
 * Drives the truth-or-dare mode through scripts of semicolon-separated commands passed to Run, and
 * checks the text it returns. Every "show" command adds a dump; the text after each "Managers"
 * marker is read as one snapshot, taken in order. Source maps a drawn card back to its deck line
 * and to the names that filled its placeholders, so tests can check where each card came from and
 * who it names.
 */
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;
using static Game;

public class VerdadOAtrevimientoTests
{
    /// <summary>
    /// Opens and starts the mode, then waits 0.4 before any later command runs.
    /// </summary>
    const string Modes = "click CardVoA;click PlayVoA;wait 0.4;";
    const string ThreePlayers = "type Name Ana;click Add;type Name Luis;click Add;type Name Marta;click Add;";

    /// <summary>The deck line a card came from, and the names its '#' became.</summary>
    static (string line, string[] names) Source(string card, string[] deck)
    {
        // A line equal to the card is taken at once with no names, so lines without placeholders
        // need no pattern.
        foreach (string line in deck)
        {
            if (line == card) return (line, new string[0]);
            // Trims the leading '#' marks and escapes the rest, which turns each remaining '#'
            // into "\#"; that becomes a word capture. For example, "#Pick #, # or # to drink with
            // you" matches "Pick Ana, Luis or Ana to drink with you" with the captures Ana, Luis,
            // Ana.
            Match m = Regex.Match(card, "^" + Regex.Escape(line.TrimStart('#')).Replace("\\#", "(\\w+)") + "$");
            // Only lines that start with '#' may match by pattern. Group 0 is the whole match, so
            // skipping it leaves the names in placeholder order.
            if (line.StartsWith('#') && m.Success) return (line, m.Groups.Values.Skip(1).Select(g => g.Value).ToArray());
        }
        // If no line fits, .line is null and .names is null, so callers that read names then
        // throw.
        return (null, null);
    }

    [Fact]
    public void PlayersAreAddedRefusedDeletedAndListedAgain()
    {
        // The second "Ana" and the empty name should both be refused. "Delete 2" then removes
        // Luis, and the mode is left and entered again.
        string output = Run(English + Modes + "type Name Ana;click Add;type Name Ana;click Add;type Name;click Add;type Name Luis;click Add;"
            + "type Name Marta;choose Gender 1;click Add;click Delete 2;show;click Home;wait 0.4;" + Modes + "show");
        // Splitting on the marker gives one more piece than it has hits, so this asserts exactly
        // two refusals.
        Assert.Equal(2, output.Split("WROOONG").Length - 1);
        // Gender 1 is logged as M for Marta, and Ana keeps the H default.
        Assert.Contains("size = 2\np.name = Ana, p.gender = H\np.name = Marta, p.gender = M\n", output);
        string[] shows = output.Split("Managers").Skip(1).ToArray();
        Assert.Equal(new[] { "Ana", "Marta" }, Texts(shows[0], "PlayerName"));
        // The second snapshot comes after going Home and back, so the list has to survive the
        // round trip.
        Assert.Equal(new[] { "Ana", "Marta" }, Texts(shows[1], "PlayerName"));
    }

    [Fact]
    public void NextNeedsALevelAndMoreThanTwoPlayers()
    {
        string output = Run(Spanish + Modes + "type Name Ana;click Add;type Name Luis;click Add;toggle Suave;show;type Name Marta;click Add;show;"
            + "toggle Suave;show;toggle Picante;show;click Next;wait 0.4;click Truth;show");
        string[] shows = output.Split("Managers").Skip(1).ToArray();
        // The snapshots are two players with Suave, three players, Suave off, and Picante on. Next
        // is locked in the first and third, when there are under three players or no level is
        // chosen.
        Assert.Equal(new[] { true, false, true, false }, shows.Take(4).Select(s => Shown(s, "Next").EndsWith("locked")));
        // Only Picante is on when the card is drawn, so it has to come from the spicy Spanish
        // deck.
        Assert.NotNull(Source(Texts(shows[4], "Card").Single(), Lines("truth_spicy_es.txt")).line);
        Assert.StartsWith("Jugando: ", Texts(shows[4], "Playing").Single());
        Assert.StartsWith("Siguiente jugador: ", Texts(shows[4], "NextPlayer").Single());
    }

    [Fact]
    public void TruthsComeFromChosenLevelsWithPlayersNamed()
    {
        string output = Run(English + Modes + ThreePlayers + "toggle Suave;toggle Picante;click Next;wait 0.4" + string.Concat(Enumerable.Repeat(";click Truth;show", 7)));
        string[] shows = output.Split("Managers").Skip(1).ToArray();
        string[] deck = Lines("truth_soft_en.txt").Concat(Lines("truth_spicy_en.txt")).ToArray();
        string[] playing = shows.Select(s => Texts(s, "Playing").Single().Replace("Playing: ", "")).ToArray();
        string[] next = shows.Select(s => Texts(s, "NextPlayer").Single().Replace("Next player: ", "")).ToArray();
        // The "next player" in each snapshot must be who is playing in the following one.
        Assert.Equal(next.Take(6), playing.Skip(1));
        // Each run of three turns goes through all three players.
        Assert.Equal(3, playing.Take(3).Distinct().Count());
        Assert.Equal(3, playing.Skip(3).Take(3).Distinct().Count());
        var sources = shows.Select(s => Source(Texts(s, "Card").Single(), deck)).ToArray();
        // Sorted side by side, the seven draws use each line of both decks exactly once, so no
        // line repeats before the deck runs out.
        Assert.Equal(deck.OrderBy(l => l), sources.Select(s => s.line).OrderBy(l => l));
        for (int i = 0; i < sources.Length; i++)
        {
            // The leading '#' is a marker, not a slot; Max keeps lines with no '#' at zero names.
            Assert.Equal(System.Math.Max(0, sources[i].line.Count(c => c == '#') - 1), sources[i].names.Length);
            Assert.Equal(sources[i].names.Distinct(), sources[i].names);
            // Placeholders never name the player whose turn it is.
            Assert.All(sources[i].names, name => Assert.Contains(name, new[] { "Ana", "Luis", "Marta" }.Except(new[] { playing[i] })));
        }
    }

    [Fact]
    public void MorePlaceholdersThanOtherPlayersRepeatANameAndATrailingNewlineDrawsNothing()
    {
        string folder = NewFolder();
        const string truth = "#Pick #, # or # to drink with you";
        // The file holds one card plus a trailing newline; both draws must give that card, not an
        // empty one.
        File.WriteAllText(DeckIn(folder, "truth_soft_en.txt"), truth + "\n");
        string output = Run(English + Modes + ThreePlayers + "toggle Suave;click Next;wait 0.4;click Truth;show;click Truth;show", folder);
        foreach (string show in output.Split("Managers").Skip(1))
        {
            // An empty draw would match nothing and leave names null.
            string[] names = Source(Texts(show, "Card").Single(), new[] { truth }).names;
            string[] others = new[] { "Ana", "Luis", "Marta" }.Except(new[] { Texts(show, "Playing").Single().Replace("Playing: ", "") }).ToArray();
            Assert.Equal(others.OrderBy(n => n), names.Distinct().OrderBy(n => n));
            // With three slots but only two other players, both appear and one is used twice.
            Assert.Equal(3, names.Length);
        }
    }

    [Fact]
    public void BonusCardLocksTruthDareAndHomeUntilClosed()
    {
        // Seven truths and then three dares come before the second snapshot.
        string output = Run(English + Modes + ThreePlayers + "toggle Suave;click Next;wait 0.4;" + string.Concat(Enumerable.Repeat("click Truth;", 7))
            + "show;click Dare;click Dare;click Dare;show;click BonusCard;wait 0.5;show;click CloseBonus;show");
        string[] shows = output.Split("Managers").Skip(1).ToArray();
        Assert.DoesNotContain("BonusCard", shows[0]);
        Assert.Contains("BonusCard sprite=bonus_en anim=Carta", shows[1]);
        // While the bonus card is up, Truth, Dare and Home are all locked.
        Assert.All(new[] { "Truth", "Dare", "Home" }, b => Assert.EndsWith("locked", Shown(shows[1], b)));
        Assert.Contains(Texts(shows[2], "BonusText").Single(), Lines("voa_bonus_en.txt"));
        // "BonusDeck" is removed first, so only other Bonus objects count after closing.
        Assert.DoesNotContain("Bonus", shows[3].Replace("BonusDeck", ""));
        Assert.DoesNotContain("locked", shows[3]);
    }
}
