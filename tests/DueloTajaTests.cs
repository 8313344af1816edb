/*
 * Drives the Duelo and Taja Exprés modes through command scripts passed to Run. Each test splits
 * the printed output at every show dump and checks named texts, sprites and positions in each
 * dump. Duel is the shared prefix that opens the Duelo card, starts the mode and waits 0.4 s
 * before the next commands.
 */
using System.IO;
using System.Linq;
using Xunit;
using static Game;

public class DueloTajaTests
{
    const string Duel = "click CardDuelo;click PlayDuelo;wait 0.4;";

    [Theory]
    [InlineData(Spanish, 3, "5 Jugadores", 5)]
    [InlineData(English, 2, "4 Players", 4)]
    public void DropdownPicksThePlayerCount(string language, int option, string caption, int players)
    {
        // The script makes three dumps: the setup screen before a choice, the same screen after
        // the dropdown choice, and the game scene after Play.
        string output = Run(language + Duel + $"show;choose Players {option};show;click Play;wait 0.4;show");
        // Relies on each dump containing Managers once; Skip(1) drops the text before the first
        // dump, so shows[i] is the i-th show.
        string[] shows = output.Split("Managers").Skip(1).ToArray();
        // Before any choice the label shows the default of two players; for example "5 Jugadores"
        // becomes "2 Jugadores". The dropdown option maps to option + 2 players, so option 3 gives
        // 5 and option 2 gives 4.
        Assert.Equal(caption.Replace(players.ToString(), "2"), Texts(shows[0], "PlayersLabel").Single());
        Assert.Equal(caption, Texts(shows[1], "PlayersLabel").Single());
        // The game scene must use the layout named after the player count and show one marcador
        // per player, each starting at 1000.
        Assert.Contains("Layout" + players, shows[2]);
        Assert.Equal(Enumerable.Repeat("1000", players), Texts(shows[2], "marcador"));
    }

    [Theory]
    [InlineData(English, "1: You're saved | 2: Drink twice | 3: Drink 3 times")]
    [InlineData(Spanish, "1: Te salvas | 2: Bebes 2 tragos | 3: Bebes 3 tragos")]
    public void DuelRanksPlayersAndShowsTheDrinks(string language, string drinks)
    {
        // Option 1 gives three players. Scores hold at 1000 while only players 1 and 2 press.
        // Player 1 is released after about a second and then pressed again, which is refused.
        // Player 2 is released a second later, and player 3 is held about ten seconds more.
        string output = Run(language + Duel + "choose Players 1;click Play;wait 0.4;show;press Player1;press Player2;wait 0.5;show;press Player3;wait 1;"
            + "release Player1;show;press Player1;wait 1;release Player2;wait 9;release Player3;show;wait 1;show;click Reset;show");
        string[] shows = output.Split("Managers").Skip(1).ToArray();
        Assert.Equal(new[] { "1000", "1000", "1000" }, Texts(shows[0], "marcador"));
        Assert.Equal(new[] { "1000", "1000", "1000" }, Texts(shows[1], "marcador"));
        // Player 1's score after release must be below 1000 and must not change when the player
        // presses again.
        string frozen = Texts(shows[2], "marcador")[0];
        Assert.True(int.Parse(frozen) < 1000);
        Assert.Contains("player 0 can't play", output);
        Assert.Equal(frozen, Texts(shows[3], "marcador")[0]);
        Assert.True(int.Parse(Texts(shows[3], "marcador")[2]) < 0);
        // Player 2, released later but still above zero, ranks 1. Player 1 ranks 2, and player 3,
        // whose score went below zero, ranks 3.
        Assert.Equal(new[] { "2", "1", "3" }, Texts(shows[3], "resultado"));
        // 2160 is twice the stub's default screen width of 1080.
        Assert.Contains("Panel at (2160, 0, 0)", shows[3]);
        // One second after the last release, the panel shows the drinks by rank and Back stays
        // locked.
        Assert.Contains("Panel sprite=none", shows[4]);
        Assert.Equal(drinks, Texts(shows[4], "Drinks").Single());
        Assert.Contains("Back sprite=back locked", shows[4]);
        // Reset puts every score back to 1000, clears the results, returns the panel to 2160 and
        // unlocks Back: the line ends without "locked".
        Assert.Equal(new[] { "1000", "1000", "1000" }, Texts(shows[5], "marcador"));
        Assert.Empty(Texts(shows[5], "resultado"));
        Assert.Contains("Panel at (2160, 0, 0)", shows[5]);
        Assert.Contains("Back sprite=back\n", shows[5]);
    }

    [Fact]
    public void AllBelowZeroRankClosestToZeroFirst()
    {
        // The default two players both hold for 11 s, so both scores go below zero before release.
        string output = Run(English + Duel + "click Play;wait 0.4;press Player1;press Player2;wait 11;release Player1;release Player2;wait 1;show");
        // With every score below zero, the one nearest zero ranks first, here player 1.
        Assert.Equal(new[] { "1", "2" }, Texts(output, "resultado"));
        Assert.Equal("1: You're saved | 2: Drink twice", Texts(output, "Drinks").Single());
    }

    [Theory]
    [InlineData(Spanish, "taja_expres_es.txt", "taja_bonus_es.txt", "Añadida por un usuario")]
    [InlineData(English, "taja_expres_en.txt", "taja_bonus_en.txt", "Added by a user")]
    public void TajaExpresCardsWithoutRepeatsAndBonusCard(string language, string deck, string bonus, string label)
    {
        string folder = NewFolder();
        // Each deck copy in the folder gets an extra trailing newline before the run, so the mode
        // must read decks that end with an empty line.
        foreach (string file in new[] { deck, bonus }) File.AppendAllText(DeckIn(folder, file), "\n");
        // Dumps 0 to 4 come from the opening card and four swipes. Dumps 5 and 6 each follow three
        // Next clicks. Dump 7 follows opening the bonus card, and dump 8 follows closing it.
        string output = Run(language + "click CardTajaExpres;click PlayTajaExpres;wait 0.4;show;swipe left;show;swipe right;show;swipe left;show;swipe left;show;"
            + "click Next;click Next;click Next;show;click Next;click Next;click Next;show;click BonusCard;wait 0.5;show;click CloseBonus;show", folder);
        string[] shows = output.Split("Managers").Skip(1).ToArray();
        string[] lines = Lines(deck);
        // The five cards, sorted, must equal the deck lines with any leading % removed, so each
        // line appears exactly once and none repeats.
        Assert.Equal(lines.Select(l => l.TrimStart('%')).OrderBy(l => l), shows.Take(5).Select(s => Texts(s, "Card").Single()).OrderBy(l => l));
        foreach (string show in shows.Take(5))
            Assert.Equal(lines.Contains("%" + Texts(show, "Card").Single()), Shown(show, "AddedByUser") == $"AddedByUser text=\"{label}\"");
        Assert.DoesNotContain("BonusCard", shows[5]);
        Assert.Contains("BonusCard sprite=bonus_", shows[6]);
        // While the bonus card is offered, Next and Home are locked; after it closes, no element
        // in the dump is locked.
        Assert.All(new[] { "Next", "Home" }, b => Assert.EndsWith("locked", Shown(shows[6], b)));
        Assert.Contains(Texts(shows[7], "BonusText").Single(), Lines(bonus));
        Assert.DoesNotContain("locked", shows[8]);
    }
}
