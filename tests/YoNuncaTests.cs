/*
 * Drives the "Yo nunca" mode through scripted input and checks the snapshots taken by each "show".
 * It covers how category toggles gate Next, the info overlay, adding sentences to deck files,
 * drawing without repeats in both languages, the bonus card, and the Escape key. Tests that write
 * deck files first get a fresh folder from NewFolder and pass it to Run, so the shared decks stay
 * as they are.
 */
using System.IO;
using System.Linq;
using Xunit;
using static Game;

public class YoNuncaTests
{
    const string Modes = "click CardYoNunca;click PlayYoNunca;wait 0.4;";
    static readonly string[] Toggles = { "Adolescencia", "Sexualidad", "Verguenza", "Instituto", "Alcohol", "Trabajo", "Asquerosidad" };

    /// <summary>
    /// Counts the category toggles whose shown state contains " on".
    /// </summary>
    static int On(string shown) => Toggles.Count(t => Shown(shown, t).Contains(" on"));

    [Fact]
    public void CategoriesEnableNextAndSlideIntoTheGame()
    {
        // Snapshots: none chosen, Instituto, all selected, all cleared, right after Next before
        // the 0.4 wait, and after the wait.
        string output = Run(Spanish + Modes + "show;toggle Instituto;show;click SelectAll;show;click SelectAll;show;toggle Instituto;toggle Alcohol;click Next;show;wait 0.4;show");
        string[] shows = output.Split("Managers").Skip(1).ToArray();
        Assert.Contains("Next sprite=next_es locked", shows[0]);
        Assert.DoesNotContain("locked", shows[1]);
        Assert.Equal(7, On(shows[2]));
        // A second SelectAll clears every toggle, and Next locks again.
        Assert.Equal(0, On(shows[3]));
        Assert.Contains("Next sprite=next_es locked", shows[3]);
        // Taken right after Next: chosen categories and unchosen ones are recorded at different
        // positions.
        Assert.Equal("Instituto at (564, 1050, 0) on", Shown(shows[4], "Instituto"));
        Assert.Equal("Adolescencia at (516, 1500, 0) off", Shown(shows[4], "Adolescencia"));
        string card = Texts(shows[5], "Card").Single();
        // The first card has to come from one of the two chosen categories.
        Assert.Contains(card, Lines("yn_instituto.txt").Concat(Lines("yn_alcohol.txt")));
    }

    [Fact]
    public void InfoLocksEverythingUntilClosed()
    {
        // Trabajo is chosen first, so Next would be unlocked if the overlay were not open.
        string output = Run(Spanish + Modes + "toggle Trabajo;click Info;show;toggle Instituto;click CloseInfo;show");
        string[] shows = output.Split("Managers").Skip(1).ToArray();
        Assert.Contains("InfoImage at (540, 960, 0) sprite=info_yonunca", shows[0]);
        Assert.Contains("Next sprite=next_es locked ButtonNext off", shows[0]);
        foreach (string name in Toggles.Concat(new[] { "Home", "SelectAll", "AddSentence", "Info" }))
            Assert.EndsWith("locked", Shown(shows[0], name));
        // Toggling while the overlay is open is refused and logged.
        Assert.Contains("Instituto is not interactable", output);
        Assert.DoesNotContain("InfoImage", shows[1]);
        // After closing, nothing stays locked, and Trabajo still keeps Next open.
        Assert.DoesNotContain("locked", shows[1]);
    }

    [Fact]
    public void AddedSentencesLandOnTheirOwnLinesAndPlay()
    {
        string folder = NewFolder();
        string[] before = Lines("yn_sexualidad.txt");
        // After each swipe, any bonus card that has appeared is opened and closed, so the next
        // swipe is not blocked.
        string output = Run(Spanish + Modes + "click AddSentence;toggle Sexualidad;click Next;wait 0.4;show" + string.Concat(Enumerable.Repeat(";swipe left;show;click BonusCard;wait 0.5;click CloseBonus", 13)), folder);
        string text = File.ReadAllText(DeckIn(folder, "yn_sexualidad.txt"));
        string[] added = Lines("new_sexualidad.txt");
        // Splitting the saved file on '\n' must give the old lines followed by the added ones.
        // Added text is neither joined to the last line nor followed by a blank line.
        Assert.Equal(before.Concat(added), text.Split('\n'));
        // Adding sentences to one category leaves the other files as they were.
        Assert.Equal(Lines("yn_adolescencia.txt"), File.ReadAllLines(DeckIn(folder, "yn_adolescencia.txt")));
        // Cards show the added sentences without their first character.
        Assert.Equal(before.Concat(added.Select(l => l.Substring(1))).OrderBy(l => l), Texts(output, "Card").OrderBy(l => l));
    }

    [Theory]
    [InlineData(Spanish, "yn_vergüenza.txt", "yn_instituto.txt", "Añadida por un usuario", "yonunca_title_es")]
    [InlineData(English, "yn_shame_en.txt", "yn_highschool_en.txt", "Added by a user", "yonunca_title_en")]
    public void GameShowsChosenCategoriesWithoutRepeats(string language, string shame, string school, string label, string title)
    {
        string folder = NewFolder();
        // The decks are rewritten with blank lines between cards and a trailing newline; blank
        // lines must never be drawn.
        foreach (string file in new[] { shame, school }) File.WriteAllText(DeckIn(folder, file), string.Join("\n\n", Lines(file)) + "\n");
        string output = Run(language + Modes + "toggle Verguenza;toggle Instituto;click Next;wait 0.4;show;click Next;show;swipe left;show;swipe right;show;click Next;show;click Next;show;click Next;show;click Next;show", folder);
        string[] deck = Lines(shame).Concat(Lines(school)).ToArray();
        var cards = Texts(output, "Card");
        // Swiping either way and clicking Next all advance, and every card appears once with its
        // '%' removed.
        Assert.Equal(deck.Select(l => l.TrimStart('%')).OrderBy(l => l), cards.OrderBy(l => l));
        var labels = Texts(output, "AddedByUser");
        var hidden = Texts(output, "AddedByUser hidden");
        // The label is visible, not hidden, once for each '%' card.
        Assert.Equal(deck.Count(l => l.StartsWith('%')), labels.Count - hidden.Count);
        Assert.All(labels, l => Assert.Equal(label, l));
        string userCard = deck.First(l => l.StartsWith('%')).Substring(1);
        foreach (string show in output.Split("Managers").Skip(1))
            Assert.Equal(Texts(show, "Card")[0] == userCard, !Shown(show, "AddedByUser").Contains("hidden"));
        Assert.Contains("Title sprite=" + title, output);
    }

    [Fact]
    public void BonusCardAfterEightToTenCardsLocksUntilClosed()
    {
        string output = Run(Spanish + Modes + "toggle Alcohol;toggle Trabajo;click Next;wait 0.4;"
            + string.Concat(Enumerable.Repeat("click Next;", 7)) + "show;click Next;click Next;click Next;show;click BonusCard;wait 0.4;show;wait 0.1;show;click CloseBonus;show");
        string[] shows = output.Split("Managers").Skip(1).ToArray();
        Assert.DoesNotContain("BonusCard", shows[0]);
        Assert.Contains("BonusCard sprite=bonus_es anim=Carta", shows[1]);
        Assert.Contains("Next sprite=next locked", shows[1]);
        Assert.Contains("Home sprite=home locked", shows[1]);
        Assert.Contains("BonusCard", shows[2]);
        Assert.Contains("Glow anim=Glow", shows[2]);
        // The trailing space matches only the BonusCard object itself, not BonusCardBack or
        // BonusText.
        Assert.DoesNotContain("BonusCard ", shows[3]);
        Assert.Contains(Texts(shows[3], "BonusText").Single(), Lines("yn_bonus_es.txt"));
        Assert.DoesNotContain("BonusCardBack", shows[4]);
        Assert.DoesNotContain("locked", shows[4]);
    }

    [Fact]
    public void EscapePressesHome()
    {
        string output = Run(Spanish + Modes + "key escape;wait 0.4");
        // Escape acts like Home and loads the main menu scene.
        Assert.EndsWith("scene: 3.MainMenuScene", output.Trim());
    }
}
