/*
 * Runs the host inside the test process, so tests can reach static state directly: the store stub,
 * PlayerPrefs, the engine's objects and globalModes. Start moves into a fresh working folder,
 * captures the console and launches the host at the given scene. Commands then sends a
 * semicolon-separated script and returns only the output that script printed.
 */
using System;
using System.IO;
using System.Linq;
using Store;
using UnityEngine;
using Xunit;
using static Game;

/// <summary>Jobs that a test must start in its own process: a completed purchase, the card text's colour, and the scenes behind the hidden Ring of Fire button.</summary>
public class InProcessTests
{
    static StringWriter Start(string first = "1.Inicio")
    {
        // The stub PlayerPrefs writes PlayerPrefs.json in the current directory, so a new folder
        // gives each test empty prefs.
        Directory.SetCurrentDirectory(NewFolder());
        var output = new StringWriter();
        // The stubs print scene changes, ads and URLs with Console.WriteLine, so redirecting it
        // collects everything the assertions search.
        Console.SetOut(output);
        Host.Start(new string[0], first);
        return output;
    }

    static string Commands(StringWriter output, string commands)
    {
        // Clearing the buffer first keeps earlier batches out of the returned text.
        output.GetStringBuilder().Clear();
        foreach (string command in commands.Split(';')) Host.Command(command);
        return output.ToString();
    }

    [Fact]
    public void NoAdsPurchaseRefusedUnpaidThenCompletedByTheStore()
    {
        StringWriter output = Start();
        // The store stub fails any purchase without a prior CompleteNextPurchase, so the first
        // click must leave showads at 1 and the NoAds button in place.
        string unpaid = Commands(output, English + "click NoAds;show");
        Assert.Contains("purchase of no_ads failed: unpaid", unpaid);
        Assert.DoesNotContain("banners removed", unpaid);
        Assert.Equal(1, PlayerPrefs.GetInt("showads"));
        Assert.Contains("NoAds sprite", unpaid);
        Assert.DoesNotContain(" RingOfFire sprite", unpaid);

        // The flag covers only the next Purchase call, which is the NoAds click below.
        AppStore.CompleteNextPurchase();
        // After the paid purchase, the script finishes a Yo Nunca round and goes home, where an
        // interstitial would otherwise show.
        string paid = Commands(output, "click NoAds;click CardYoNunca;click PlayYoNunca;wait 0.4;toggle Instituto;click Next;wait 0.4;click Home;wait 0.4;show");
        Assert.Equal(0, PlayerPrefs.GetInt("showads"));
        Assert.Contains("ads: banners removed", paid);
        Assert.DoesNotContain("interstitial shown", paid);
        Assert.Contains("scene: 5.YoNuncaJuego", paid);
        Assert.DoesNotContain("NoAds sprite", paid);
        Assert.DoesNotContain(" RingOfFire sprite", paid);
    }

    [Fact]
    public void CardTextKeepsItsColourAfterASwipe()
    {
        StringWriter output = Start();
        Commands(output, Spanish + "click CardYoNunca;click PlayYoNunca;wait 0.4;toggle Instituto;click Next;wait 0.4;swipe left");
        // Reads the Text straight from the live hierarchy; Single fails unless exactly one active
        // object is named Card.
        Color color = Engine.Hierarchy(true).Single(go => go.name == "Card").GetComponent<UnityEngine.UI.Text>().color;
        // After the swipe the card text must still be opaque white.
        Assert.Equal((1f, 1f, 1f, 1f), (color.r, color.g, color.b, color.a));
    }

    [Fact]
    public void RingOfFirePlayersEnableNextFromTwo()
    {
        StringWriter output = Start("10.RingOfFireModos");
        // Ana is added and shown, then a second Ana and an empty name are tried, and Luis is added
        // with gender option 1. The script then clicks Delete and Next.
        string added = Commands(output, "type Name Ana;click Add;show;type Name Ana;click Add;type Name;click Add;type Name Luis;choose Gender 1;click Add;show;click Delete;click Next;wait 0.4");
        string[] shows = added.Split("RateCounter");
        // With one player Next is still locked; the two rejected entries each print WROOONG once.
        Assert.Contains("Next sprite=next locked", shows[1]);
        Assert.Equal(2, added.Split("WROOONG").Length - 1);
        Assert.Equal(new[] { "Ana", "Luis" }, Texts(shows[2], "PlayerName"));
        Assert.DoesNotContain("Next sprite=next locked", shows[2]);
        // The Delete click finds no active Delete object, so both players remain.
        Assert.Contains("no active Delete", added);
        // Gender option 1 is stored as M and the default as H; the players go to ROFplayers, while
        // playerList stays empty.
        Assert.Equal(new[] { "Ana:H", "Luis:M" }, globalModes.ROFplayers.Select(p => p.name + ":" + p.gender));
        Assert.Empty(globalModes.playerList);
        Assert.Contains("scene: 11.RingOfFire", added);
    }

    [Fact]
    public void RingOfFireDrawsEachCardOnce()
    {
        StringWriter output = Start("11.RingOfFire");
        // Starting the scene lists all 52 card numbers, 0 to 51, each followed by a space.
        Assert.Contains("Cards Available = " + string.Join(" ", Enumerable.Range(0, 52)) + " ", output.ToString());
        string drawn = Commands(output, string.Join(";", Enumerable.Repeat("click NextCard", 52)));
        string[] cards = drawn.Split('\n').Where(l => l.StartsWith("Next Card = ")).Select(l => l.Substring(12)).ToArray();
        Assert.Equal(Enumerable.Range(0, 52).Select(i => i.ToString()).OrderBy(c => c), cards.OrderBy(c => c));
        // After the first draw, the list holds every number except the drawn one; after 52 draws
        // it is empty.
        Assert.Contains($"Cards Available = {string.Join(" ", Enumerable.Range(0, 52).Where(i => i.ToString() != cards[0]))} ", drawn);
        Assert.EndsWith("Cards Available =", drawn.Trim());
    }
}
