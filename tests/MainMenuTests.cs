/*
 * Covers start-up and the main menu through Run scripts: first-run seeding, language choice, mode
 * cards, links, ads, the rate prompt and grid spacing by screen shape. Passing a folder to Run
 * lets a later run reuse that folder's PlayerPrefs.json and save file. Most scripts start with the
 * English or Spanish prefix, and show writes a dump that the assertions split or search.
 */
using System.IO;
using Xunit;
using static Game;

public class MainMenuTests
{
    [Fact]
    public void FirstStartSeedsPrefsAndSaveThenSecondStartLoadsIt()
    {
        string folder = NewFolder();
        // An empty script only runs start-up, which must find no save file and create one.
        string first = Run("", folder);
        Assert.Contains("screen: never sleeps", first);
        Assert.Contains("ads: started (banner banner-unit, interstitial interstitial-unit)", first);
        Assert.Contains("scene: 2.Idiomas", first);
        Assert.Contains("no save file, creating a new one", first);
        string prefs = File.ReadAllText(Path.Combine(folder, "PlayerPrefs.json"));
        // The stub PlayerPrefs stores every value as a string, so SetInt("showads", 1) appears as
        // "1" in the JSON.
        Assert.Contains("\"showads\":\"1\"", prefs);
        Assert.Contains("\"rofbought\":\"0\"", prefs);

        // A second run in the same folder must load the save, whose gold value is 123, without
        // recreating it.
        string second = Run("", folder);
        Assert.DoesNotContain("no save file", second);
        Assert.Contains("<gold>123</gold>", second);
    }

    [Theory]
    [InlineData("Espanol", "Lee las frases empezando por 'Yo Nunca'", "_es")]
    [InlineData("English", "Start reading the phrases by saying 'Never have I ever...'", "_en")]
    public void LanguageOpensMenuAfterADelayInThatLanguage(string button, string info, string suffix)
    {
        string output = Run($"click {button};wait 0.25;show;wait 0.1;show");
        // The first dump, 0.25 s after the click, still lists the language button; the menu scene
        // line comes later, before the dump at 0.35 s.
        Assert.True(output.IndexOf(button + " sprite") < output.IndexOf("scene: 3.MainMenuScene"));
        Assert.Contains($"InfoYoNunca text=\"{info}", output);
        // Menu sprites take the language suffix, _es or _en.
        Assert.Equal("CardVoA sprite=panel_voa" + suffix, Shown(output, "CardVoA"));
        Assert.Equal("TitleDuelo sprite=title_duelo" + suffix, Shown(output, "TitleDuelo"));
        Assert.Equal("PlayTajaExpres sprite=play" + suffix, Shown(output, "PlayTajaExpres"));
    }

    [Theory]
    [InlineData("YoNunca", "4.YoNuncaModos")]
    [InlineData("VoA", "6.VOAModos")]
    [InlineData("Duelo", "8.DueloEtilicoModos")]
    [InlineData("TajaExpres", "12.TajaExpres")]
    public void ModeCardOpensClosesAndPlays(string mode, string scene)
    {
        // The first Close comes before the card is open, and the third after it has closed; those
        // two are the clicks that print "takes no taps".
        string output = Run(English + $"click Close{mode};click Card{mode};show;click Close{mode};show;click Close{mode};click Play{mode};wait 0.4");
        string[] parts = output.Split("Managers");
        string opened = parts[1], closed = parts[2];
        Assert.Contains($"Card{mode} sprite=panel_", opened);
        Assert.Matches($"Card{mode} .*anim=YNDownMovement", opened);
        Assert.Matches($"Info{mode} .*anim=YNInfoApear", opened);
        Assert.Matches("Title anim=TitleMovementUp", opened);
        Assert.Matches("Instagram .*anim=YNInfoDisappear", opened);
        // While a card is open, three elements are marked no-taps, and the card's own close button
        // is not one of them; after closing, four are marked.
        Assert.Equal(3, opened.Split("no-taps").Length - 1);
        Assert.DoesNotContain($"close{mode.ToLower()} no-taps", opened);
        Assert.Matches($"Card{mode} .*anim=YNUpMovement", closed);
        Assert.Matches("Instagram .*anim=YNInfoApear", closed);
        Assert.Equal(4, closed.Split("no-taps").Length - 1);
        Assert.Equal(2, output.Split($"Close{mode} takes no taps").Length - 1);
        Assert.Contains("scene: " + scene, output);
    }

    [Fact]
    public void LinksOpenTheirAddresses()
    {
        string output = Run(English + "click Instagram;click Twitter;click GooglePlay;click Pro;click Web");
        Assert.Contains("open URL: instagram://user?username=partygamestudio", output);
        Assert.Contains("open URL: twitter://user?screen_name=partygameapp", output);
        Assert.Contains("open URL: https://play.google.com/store/apps/details?id=com.example.ProductName&hl=es", output);
        Assert.Contains("open URL: https://play.google.com/store/apps/details?id=com.example.partygamepro", output);
        Assert.Contains("open URL: https://partygame.example/", output);
    }

    [Fact]
    public void AdsShowOnlyWhenLoadedAndAllowed()
    {
        // The first Yo Nunca round goes straight home. The second plays one card first, and only
        // that round may show an interstitial, after the game scene has loaded.
        string output = Run(English + "click RewardedVideo;click CardYoNunca;click PlayYoNunca;wait 0.4;click Home;wait 0.4;"
            + "click CardYoNunca;click PlayYoNunca;wait 0.4;toggle Instituto;click Next;wait 0.4;click Home;wait 0.4");
        Assert.Contains("ads: banner defaultBanner shown at BOTTOM_CENTER", output);
        Assert.Contains("ads: rewarded video shown", output);
        // The Admob stub prints a show only when an ad was loaded, so exactly one such line must
        // appear.
        Assert.Single(output.Split('\n'), l => l == "ads: interstitial shown");
        Assert.True(output.IndexOf("ads: interstitial shown") > output.IndexOf("scene: 5.YoNuncaJuego"));
    }

    [Fact]
    public void RatePromptAfterFourMinutesOfPlay()
    {
        // Each play spends 240 s in the game scene before returning home, which brings up the rate
        // prompt in the menu.
        const string play = "click CardYoNunca;click PlayYoNunca;wait 0.4;wait 240;click Home;wait 0.4;show;";
        string folder = NewFolder();
        string output = Run(English + play + "click RateNow;wait 0.4;" + play, folder);
        string prompt = output.Split("Managers")[1];
        Assert.Contains("Enjoying text=\"Are you enjoying ", prompt);
        Assert.Contains("RateNowText text=\"RATE NOW\"", prompt);
        // While the prompt is up, the mode cards and the NoAds button are locked.
        Assert.Contains("CardYoNunca sprite=panel_yonunca_en locked", prompt);
        Assert.Contains("NoAds sprite=noads locked", prompt);
        Assert.Contains("open URL: https://play.google.com/store/apps/details?id=com.example.ProductName&hl=es", output);
        // Rating sets appvalorada to 1, so the second play brings no prompt.
        Assert.DoesNotContain("RatePrompt", output.Split("Managers")[2]);
        Assert.Contains("\"appvalorada\":\"1\"", File.ReadAllText(Path.Combine(folder, "PlayerPrefs.json")));

        // Without a folder argument the run starts without the earlier rating. Choosing Later
        // loads the menu a third time: after the language, after Home, and after Later.
        string later = Run(Spanish + play + "click Later;wait 0.4");
        Assert.Contains("Enjoying text=\"¿Te está gustando ", later);
        Assert.Equal(3, later.Split("scene: 3.MainMenuScene").Length - 1);
    }

    [Theory]
    [InlineData("1080x1920", "(0, 33)")]
    [InlineData("1080x1680", "(0, -9)")]
    [InlineData("1200x1600", "(0, -12)")]
    public void SpacingFollowsAspectAndFadePlays(string screen, string spacing)
    {
        // The third argument sets the stub Screen size. Aspect 1080/1920 = 0.5625 gives spacing
        // 33, 1080/1680 gives -9, and 1200/1600 gives -12.
        string output = Run(English + "show;click PlayVoA;show", null, "--screen " + screen);
        Assert.Contains("Grid spacing=" + spacing, output);
        Assert.Contains("Fade sprite=none anim=FadingIn", output);
        Assert.Contains("Fade sprite=none anim=FadingOut", output);
    }
}
