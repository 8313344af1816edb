/*
 * Builds every scene's objects in code and wires their fields and button listeners. Register maps
 * each scene name to a builder method, and the two player-name scenes share PlayerNames through
 * lambdas that pass their own names. Go, Add, Label, Img and Btn create named objects, With adds
 * more components to the same object, and On adds a persistent click listener that names a target,
 * a method and its arguments. Decks are read from text files under Decks whenever a builder runs.
 * Every LanguageManager gets the objects it changes, plus matching Spanish and English sprites or
 * decks.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

/// <summary>
/// What the scene files would hold: each scene's objects, their fields, and the persistent calls of
/// their buttons.
/// </summary>
public static class Scenes
{
    /// <summary>
    /// File names are appended directly to this path, so it needs its trailing slash.
    /// File.ReadAllText throws when a deck file is missing, and that aborts the scene build.
    /// </summary>
    const string Decks = "Assets/Resources/TxT's/";
    /// <summary>
    /// The order matches firstScenes and open in MainMenu, so index i names the same mode in all
    /// three arrays.
    /// </summary>
    static readonly string[] Modes = { "YoNunca", "VoA", "Duelo", "TajaExpres" };
    /// <summary>
    /// The order matches the deck lists and the seven-field tuples in YoNuncaModos: toggles[0]
    /// becomes adolescentes, through toggles[6] becoming asqueroso.
    /// </summary>
    static readonly string[] Categories = { "Adolescencia", "Sexualidad", "Verguenza", "Instituto", "Alcohol", "Trabajo", "Asquerosidad" };

    public static void Register()
    {
        // The first scene builds only the manager objects, with no SceneChanger and no buttons.
        Engine.scenes["1.Inicio"] = Inicio;
        Engine.scenes["2.Idiomas"] = Idiomas;
        Engine.scenes["3.MainMenuScene"] = MainMenu;
        Engine.scenes["4.YoNuncaModos"] = YoNuncaModos;
        Engine.scenes["5.YoNuncaJuego"] = YoNuncaJuego;
        // The lambdas tell PlayerNames which screen it is building and which game scene its Next
        // button loads.
        Engine.scenes["6.VOAModos"] = () => PlayerNames("6.VOAModos", "7.VOAJuego");
        Engine.scenes["7.VOAJuego"] = VOAJuego;
        Engine.scenes["8.DueloEtilicoModos"] = DueloEtilicoModos;
        Engine.scenes["9.DueloEtilicoJuego"] = DueloEtilicoJuego;
        Engine.scenes["10.RingOfFireModos"] = () => PlayerNames("10.RingOfFireModos", "11.RingOfFire");
        Engine.scenes["11.RingOfFire"] = RingOfFireScene;
        Engine.scenes["12.TajaExpres"] = TajaExpres;
    }

    /// <summary>
    /// The parent is set before SetActive; RatePrompt is the only object built inactive here.
    /// </summary>
    static GameObject Go(string name, GameObject parent = null, bool active = true)
    {
        var go = new GameObject(name);
        if (parent != null) go.transform.parent = parent.transform;
        go.SetActive(active);
        return go;
    }

    /// <summary>
    /// Each call creates a new object, so every Add makes a separate object in the scene.
    /// </summary>
    static T Add<T>(string name, GameObject parent = null) where T : Component, new() => Go(name, parent).AddComponent<T>();

    /// <summary>
    /// With adds the component to the same object, so a button's Image, Button and any Animator
    /// share one object.
    /// </summary>
    static T With<T>(this Component c) where T : Component, new() => c.gameObject.AddComponent<T>();

    static Text Label(string name, GameObject parent = null, string text = "")
    {
        Text label = Add<Text>(name, parent);
        label.text = text;
        return label;
    }

    static Image Img(string name, GameObject parent = null, string sprite = null)
    {
        Image image = Add<Image>(name, parent);
        // A null sprite leaves the image without one. Btn passes the lowercased name, so "Next"
        // gets sprite "next".
        if (sprite != null) image.sprite = new Sprite(sprite);
        return image;
    }

    /// <summary>
    /// Every button gets an Image, which is what Usable checks for raycastTarget.
    /// </summary>
    static Button Btn(string name, GameObject parent = null) => Img(name, parent, name.ToLower()).With<Button>();

    static Button On(this Button button, Object target, string method, params object[] args)
    {
        // It returns the button, so chained On calls add several listeners in the order they are
        // written.
        button.onClick.AddPersistentListener(target, method, args);
        return button;
    }

    /// <summary>
    /// It returns null when the object has no Image.
    /// </summary>
    static Image Image(this Component c) => c.GetComponent<Image>();

    static Sprite[] Sprites(params string[] names) => names.Select(n => new Sprite(n)).ToArray();

    /// <summary>
    /// The whole file is read at build time, and the asset is named after its file name.
    /// </summary>
    static TextAsset Deck(string file) => new TextAsset(File.ReadAllText(Decks + file)) { name = file };

    static TextAsset[] Deck(params string[] files) => files.Select(Deck).ToArray();

    /// <summary>The scene changer and the play-time counter that every scene after the first holds.</summary>
    static changeScene Common()
    {
        // Scenes built through Common get these two objects; MainMenu creates them itself because
        // it keeps references to both.
        Add<valorarApp>("RateCounter");
        return Add<changeScene>("SceneChanger");
    }

    /// <summary>The home button, which Escape presses too.</summary>
    static Button Home(changeScene scenes, string name = "Home")
    {
        // Home adds two listeners, the interstitial and then the load of 3.MainMenuScene. Its
        // atras component points back at this same button, and the duel passes the name "Back".
        Button home = Btn(name).On(scenes, "ShowIntersticial").On(scenes, "changeSceneByName", "3.MainMenuScene");
        home.With<atras>().mainMenuButton = home;
        return home;
    }

    static void Inicio()
    {
        // The managers share one object; IAPDemo's Awake makes it IAPDemo.Instance.
        GameObject managers = Go("Managers");
        AdManager ads = managers.AddComponent<AdManager>();
        ads.bannerId = "banner-unit";
        ads.videoId = "interstitial-unit";
        ads.rewardedVideoId = "rewarded-unit";
        managers.AddComponent<IAPDemo>();
        managers.AddComponent<SaveManager>();
    }

    static void Idiomas()
    {
        changeScene scenes = Common();
        // Each language button sets its language, shows the banner and then loads the main menu.
        Btn("Espanol").On(scenes, "Espanol").On(scenes, "ShowBanner").On(scenes, "changeSceneByName", "3.MainMenuScene");
        Btn("English").On(scenes, "Ingles").On(scenes, "ShowBanner").On(scenes, "changeSceneByName", "3.MainMenuScene");
    }

    static void MainMenu()
    {
        // These are the same two objects that Common makes, created directly so rate and scenes
        // can be wired below.
        valorarApp rate = Add<valorarApp>("RateCounter");
        changeScene scenes = Add<changeScene>("SceneChanger");
        LanguageManager language = Add<LanguageManager>("Language");
        Links links = Add<Links>("Links");
        // The fade image gets an Animator, fading holds it, and each Play button calls fadeOut
        // before changing scene.
        Image fade = Img("Fade");
        fade.With<Animator>();
        fading fader = Add<fading>("Fader");
        fader.fadingImage = fade;
        // The grid holds the four mode cards and both Ring of Fire objects, and SpacingManager
        // receives it.
        GridLayoutGroup grid = Add<GridLayoutGroup>("Grid");
        Add<SpacingManager>("Spacing").grid = grid;

        MainMenuAnimation menu = Add<MainMenuAnimation>("Animations");
        menu.animatorPanel = Add<Animator>("Panel");
        menu.animatorTitle = Add<Animator>("Title");
        menu.buttonMoreModes = Add<Animator>("MoreModes");
        // The parallel arrays line up by index: i = 2 builds CardDuelo calling
        // DueloEtilicoAnimation, CloseDuelo calling DueloEtilicoAnimationClose, and PlayDuelo
        // loading 8.DueloEtilicoModos.
        string[] firstScenes = { "4.YoNuncaModos", "6.VOAModos", "8.DueloEtilicoModos", "12.TajaExpres" };
        string[] open = { "YoNuncaAnimation", "VoAAnimation", "DueloEtilicoAnimation", "TajaExpresAnimation" };
        var cards = new Button[4];
        var closes = new Image[4];
        var titles = new Image[4];
        var infos = new Text[4];
        var plays = new Button[4];
        for (int i = 0; i < 4; i++)
        {
            cards[i] = Btn("Card" + Modes[i], grid.gameObject).On(menu, open[i]);
            closes[i] = Btn("Close" + Modes[i], cards[i].gameObject).On(menu, open[i] + "Close").Image();
            // Close buttons start with raycastTarget off, so Usable answers "takes no taps" while
            // it stays off.
            closes[i].raycastTarget = false;
            titles[i] = Img("Title" + Modes[i], cards[i].gameObject);
            infos[i] = Label("Info" + Modes[i], cards[i].gameObject);
            plays[i] = Btn("Play" + Modes[i], cards[i].gameObject).On(fader, "fadeOut").On(scenes, "changeSceneByName", firstScenes[i]);
        }
        // The local function adds an Animator to each part's own object, next to its Button, Image
        // or Text.
        Animator[] Animators(Component[] parts) => parts.Select(p => p.With<Animator>()).ToArray();
        Animator[] cardAnimators = Animators(cards), infoAnimators = Animators(infos), titleAnimators = Animators(titles), playAnimators = Animators(plays);
        (menu.buttonYN, menu.buttonVoA, menu.buttonDE, menu.buttonTE) = (closes[0], closes[1], closes[2], closes[3]);
        (menu.animatorYN, menu.animatorVoA, menu.animatorDE, menu.animatorTE) = (cardAnimators[0], cardAnimators[1], cardAnimators[2], cardAnimators[3]);
        (menu.animatorInfoYN, menu.animatorInfoVoA, menu.animatorInfoDe, menu.animatorInfoTE) = (infoAnimators[0], infoAnimators[1], infoAnimators[2], infoAnimators[3]);
        (menu.animatorTextYn, menu.animatorTextVoa, menu.animatorTextDe, menu.animatorTextTE) = (titleAnimators[0], titleAnimators[1], titleAnimators[2], titleAnimators[3]);
        (menu.animatorButtonYn, menu.animatorButtonVoa, menu.animatorButtonDe, menu.animatorButtonTE) = (playAnimators[0], playAnimators[1], playAnimators[2], playAnimators[3]);

        BuyablesManager buyables = Add<BuyablesManager>("Buyables");
        // The Ring of Fire button and its BuyRingOfFire image sit side by side in the grid, and
        // both are handed to BuyablesManager.
        buyables.ROFMode = Btn("RingOfFire", grid.gameObject).On(scenes, "changeSceneByName", "10.RingOfFireModos").gameObject;
        buyables.buyROF = Img("BuyRingOfFire", grid.gameObject).gameObject;
        buyables.noAds = Btn("NoAds").On(scenes, "BuyNoAds").gameObject;
        RewardedVideo rewarded = Add<RewardedVideo>("Rewarded");
        // Three listeners run on one click, in this order: load the rewarded video, show it, then
        // ShowedVideo. rewarded.image is this button's Image.
        rewarded.image = Btn("RewardedVideo").On(scenes, "LoadRewardedVideo").On(scenes, "ShowRewardedVideo").On(rewarded, "ShowedVideo").Image();
        Button instagram = Btn("Instagram").On(links, "openInstagram");
        Button twitter = Btn("Twitter").On(links, "openTwitter");
        Button store = Btn("GooglePlay").On(links, "openNormalVersion");
        // Pro and Web get no animators and are used only in the list of buttons to deactivate.
        Button[] others = { Btn("Pro").On(links, "openProVersion"), Btn("Web").On(links, "openWeb") };
        (menu.animatorInstagram, menu.animatorTwitter, menu.animatorGogglePlay) = (instagram.With<Animator>(), twitter.With<Animator>(), store.With<Animator>());
        (buyables.InstaButton, buyables.StoreButton) = (instagram.gameObject, store.gameObject);

        // The prompt starts inactive, and its Enjoying and RateNowText labels are given to the
        // language manager.
        rate.valorarCanvas = Go("RatePrompt", null, false);
        language.originalDisfrutando = Label("Enjoying", rate.valorarCanvas);
        // RateNow marks the app as rated, opens the store page and reloads the main menu, while
        // Later only reloads it.
        Button rateNow = Btn("RateNow", rate.valorarCanvas).On(rate, "appValorada").On(links, "openNormalVersion").On(scenes, "changeSceneByName", "3.MainMenuScene");
        language.originalValorar = Label("RateNowText", rateNow.gameObject);
        Btn("Later", rate.valorarCanvas).On(scenes, "changeSceneByName", "3.MainMenuScene");
        // The list holds 4 cards, 4 Play buttons, Pro, Web, 3 social buttons, NoAds and
        // RewardedVideo, 15 buttons in all. Close buttons and the prompt's own buttons are left
        // out.
        rate.buttonsToDeactivate = cards.Concat(plays).Concat(others).Append(instagram).Append(twitter).Append(store)
            .Append(buyables.noAds.GetComponent<Button>()).Append(rewarded.image.GetComponent<Button>()).ToArray();

        // Original images and sprite arrays all follow Modes order, so index i swaps a mode's
        // image for that mode's sprite.
        language.originalesImagesPanel = cards.Select(c => c.Image()).ToArray();
        language.originalesImagesSuperiores = titles;
        language.originalesInfos = infos;
        language.originalesButtonPlay = plays.Select(p => p.Image()).ToArray();
        language.imagesEspanolPanel = Sprites("panel_yonunca_es", "panel_voa_es", "panel_duelo_es", "panel_taja_es");
        language.imagesInglesPanel = Sprites("panel_yonunca_en", "panel_voa_en", "panel_duelo_en", "panel_taja_en");
        language.imagesEspanolSuperiores = Sprites("title_yonunca_es", "title_voa_es", "title_duelo_es", "title_taja_es");
        language.imagesInglesSuperiores = Sprites("title_yonunca_en", "title_voa_en", "title_duelo_en", "title_taja_en");
        (language.imageEspanolPlay, language.imageInglesPlay) = (new Sprite("play_es"), new Sprite("play_en"));
    }

    static void YoNuncaModos()
    {
        changeScene scenes = Common();
        Button home = Home(scenes);
        LanguageManager language = Add<LanguageManager>("Language");
        language.temasImageOriginal = Img("Temas", null, "temas_es");
        // Builds one toggle per category, named after it, with an uppercased label as a child.
        Toggle[] toggles = Categories.Select(c => Add<Toggle>(c)).ToArray();
        language.temasOriginal = toggles.Select(t => Label(t.name + "Label", t.gameObject, t.name.ToUpper())).ToArray();
        // The toggles form a column at x 540 from y 1500 down in steps of 150, so the seventh sits
        // at y 600.
        for (int i = 0; i < toggles.Length; i++) toggles[i].transform.position = new Vector3(540, 1500 - 150 * i, 0);

        Button next = Btn("Next");
        language.nextImageOriginal = next.Image();
        ButtonNext nextScript = next.With<ButtonNext>();
        YNModosAnimation slide = Add<YNModosAnimation>("TogglesAnimation");
        Button selectAll = Btn("SelectAll");
        ButtonSelectAll selectAllScript = selectAll.With<ButtonSelectAll>();
        (nextScript.adolescentes, nextScript.sexo, nextScript.verguenza, nextScript.instituto, nextScript.alcoholdrogas, nextScript.trabajo, nextScript.asqueroso) =
        (slide.adolescentes, slide.sexo, slide.verguenza, slide.instituto, slide.alcoholdrogas, slide.trabajo, slide.asqueroso) =
        (selectAllScript.adolescentes, selectAllScript.sexo, selectAllScript.verguenza, selectAllScript.instituto, selectAllScript.alcoholdrogas, selectAllScript.trabajo, selectAllScript.asqueroso) =
            (toggles[0], toggles[1], toggles[2], toggles[3], toggles[4], toggles[5], toggles[6]);
        // Next runs checkTogglesYN, then startAnimation, then loads 5.YoNuncaJuego. The same seven
        // toggles were handed to all three scripts by the chained tuple above.
        next.On(nextScript, "checkTogglesYN").On(slide, "startAnimation").On(scenes, "changeSceneByName", "5.YoNuncaJuego");
        selectAll.On(selectAllScript, "selectAll");

        Button addSentence = Btn("AddSentence");
        AddSentences sentences = addSentence.With<AddSentences>();
        // The "new_" decks follow Categories order, and txtsOriginals gets the Spanish decks in
        // that order too.
        sentences.frasesPerCarregar = Deck("new_adolescencia.txt", "new_sexualidad.txt", "new_verguenza.txt", "new_instituto.txt", "new_alcohol.txt", "new_trabajo.txt", "new_asquerosidad.txt");
        sentences.txtsOriginals = YoNuncaDecksEspanol();
        addSentence.On(sentences, "Load10Sentences");

        Button info = Btn("Info");
        InfoButton show = info.With<InfoButton>();
        show.image = Img("InfoImage", null, "info_yonunca");
        // The info image sits at screen centre, and its close button is a child of it, so both are
        // shown or hidden together.
        show.image.transform.position = new Vector3(540, 960, 0);
        info.On(show, "showInfoImage");
        Button close = Btn("CloseInfo", show.image.gameObject);
        closeButton hide = close.With<closeButton>();
        close.On(hide, "hide");
        // The show and hide scripts receive the same set of controls: Next, Home, SelectAll,
        // AddSentence, the Next script, the info button and the toggles.
        hide.cartaInferior = show.image.gameObject;
        (show.nextButton, show.homeButton, show.selectAll, show.addSentence, show.nextButtonScript, show.infos, show.toggles) =
        (hide.nextButton, hide.homeButton, hide.selectAll, hide.addSentence, hide.nextButtonScript, hide.infos, hide.toggles) =
            (next, home, selectAll, addSentence, nextScript, new[] { info }, toggles);
        (language.temasImageEspanol, language.temasImageIngles, language.nextImageEspanol, language.nextImageIngles) =
            (new Sprite("temas_es"), new Sprite("temas_en"), new Sprite("next_es"), new Sprite("next_en"));
    }

    /// <summary>
    /// Each call reads the files again, so YoNuncaModos and YoNuncaJuego each get their own
    /// TextAsset instances.
    /// </summary>
    static TextAsset[] YoNuncaDecksEspanol() =>
        Deck("yn_adolescencia.txt", "yn_sexualidad.txt", "yn_vergüenza.txt", "yn_instituto.txt", "yn_alcohol.txt", "yn_trabajo.txt", "yn_asquerosidad.txt");

    /// <summary>The bonus card: its face, which turns over to a phrase of the deck, and the close button.</summary>
    static yoNuncaRandomSentence Bonus(TextAsset deck, Button next, Button home, Button third)
    {
        // Bonus builds the bonus card's front face and its separate back object, and wires both to
        // the same next, home and third buttons.
        yoNuncaRandomSentence bonus = Add<yoNuncaRandomSentence>("BonusDeck");
        (bonus.txt, bonus.nextButton, bonus.homeButton, bonus.thirdButton) = (deck, next, home, third);
        // The front face's button calls showCartaInferior, and the face carries its own Animator
        // plus a Glow child Animator.
        Button face = Btn("BonusCard").On(bonus, "showCartaInferior");
        bonus.cartaSuperior = face.gameObject;
        bonus.cartaAnimator = face.With<Animator>();
        bonus.buttonAnimator = Add<Animator>("Glow", face.gameObject);
        // The back is a separate top-level object that holds the text label and the close button.
        bonus.cartaInferior = Go("BonusCardBack");
        bonus.textRandomSentenceImage = Label("BonusText", bonus.cartaInferior);
        Button close = Btn("CloseBonus", bonus.cartaInferior);
        closeButton hide = close.With<closeButton>();
        (hide.cartaInferior, hide.nextButton, hide.homeButton, hide.infos) = (bonus.cartaInferior, next, home, third == null ? null : new[] { third });
        close.On(hide, "hide");
        return bonus;
    }

    /// <summary>The card text and what a swipe on it does.</summary>
    static Text Card(yoNuncaRandomSentence bonus, textImporterYoNunca yoNunca, textImporterTajaExpres tajaExpres)
    {
        // The card label sits at screen centre with an opaque white colour, all four channels at
        // 1.
        Text card = Label("Card");
        (card.transform.position, card.color) = (new Vector3(540, 960, 0), new Color { r = 1, g = 1, b = 1, a = 1 });
        swipe swipeControls = Add<swipe>("Swipe");
        // swipe and swipeYoNunca share one object. Exactly one of textYN and textTE is set,
        // depending on which game builds the card.
        swipeYoNunca swiped = swipeControls.With<swipeYoNunca>();
        (swipeControls.yoNuncaText, swipeControls.swipeObject) = (card, swiped);
        (swiped.swipecontrols, swiped.textYN, swiped.textTE, swiped.randomSentence, swiped.yoNuncaText) = (swipeControls, yoNunca, tajaExpres, bonus, card);
        // This finds the CloseBonus script that Bonus created, so Card must receive a bonus built
        // by Bonus, or bonus.cartaInferior is null and this line throws.
        bonus.swipeObject = bonus.cartaInferior.GetComponentInChildren<closeButton>().swipeObject = swiped;
        return card;
    }

    static void YoNuncaJuego()
    {
        changeScene scenes = Common();
        Button home = Home(scenes);
        LanguageManager language = Add<LanguageManager>("Language");
        language.yoNuncaTituloOriginal = Img("Title", null, "yonunca_title_es");
        textImporterYoNunca importer = Add<textImporterYoNunca>("Importer");
        Button next = Btn("Next");
        yoNuncaRandomSentence bonus = Bonus(Deck("yn_bonus_es.txt"), next, home, null);
        // Each Next click shows the next text and also advances the bonus counter.
        next.On(importer, "nextText").On(bonus, "addCounter");
        importer.textBox = Card(bonus, importer, null);
        // The importer and the language manager share one label, and likewise below the importer's
        // deck array is the same array as yoNuncaEspanol.
        importer.textFromUser = language.añadidadPorUsuarioOriginal = Label("AddedByUser");
        importer.textFile = language.yoNuncaEspanol = YoNuncaDecksEspanol();
        language.yoNuncaIngles = Deck("yn_adolescence_en.txt", "yn_sexuality_en.txt", "yn_shame_en.txt", "yn_highschool_en.txt", "yn_alcohol_en.txt", "yn_work_en.txt", "yn_gross_en.txt");
        (language.textAssetYoNunca, language.textAssetRandomSentence, language.hechoRandomOriginal) = (importer, bonus, bonus.cartaSuperior.GetComponent<Image>());
        (language.randomSentenceEspanol, language.randomSentenceIngles) = (bonus.txt, Deck("yn_bonus_en.txt"));
        (language.yoNuncaTituloEspanol, language.yoNuncaTitutloIngles, language.hechoRandomYoNuncaEspanol, language.hechoRandomYoNuncaIngles) =
            (new Sprite("yonunca_title_es"), new Sprite("yonunca_title_en"), new Sprite("bonus_es"), new Sprite("bonus_en"));
    }

    /// <summary>The players' screen of truth or dare and of Ring of Fire: only truth or dare's rows can be deleted.</summary>
    static void PlayerNames(string scene, string game)
    {
        // Only 6.VOAModos counts as truth or dare, so Ring of Fire's screen gets no delete
        // buttons, toggles or LanguageManager.
        bool truthOrDare = scene == "6.VOAModos";
        changeScene scenes = Common();
        Home(scenes);
        players list = Add<players>("Players");
        list.nameIF = Add<InputField>("Name");
        // The placeholder text is a child of the name field.
        Text placeholder = Label("Placeholder", list.nameIF.gameObject, "NOMBRE");
        list.gender = Add<Dropdown>("Gender");
        list.gender.options.Add(new Dropdown.OptionData { text = "Hombre" });
        list.gender.options.Add(new Dropdown.OptionData { text = "Mujer" });
        // The caption starts on the first of the two options.
        list.gender.captionText = Label("GenderLabel", list.gender.gameObject, "Hombre");
        list.parentImage = Img("PlayerList");
        Btn("Add").On(list, "addPlayer");

        // The row is built here with its children, passed to Engine.Prefab, and the result is
        // stored as list.prefab.
        Image row = Img("PlayerRow");
        Text rowName = Label("PlayerName", row.gameObject);
        if (truthOrDare)
        {
            Button delete = Btn("Delete", row.gameObject);
            // The delete script is tied to this row's image and name label.
            deletePlayer deleteScript = delete.With<deletePlayer>();
            (deleteScript.imageToDelete, deleteScript.text) = (row, rowName);
            delete.On(deleteScript, "deletePlayerFunction");
        }
        list.prefab = Engine.Prefab(row.gameObject);

        Button next = Btn("Next");
        ButtonNext nextScript = next.With<ButtonNext>();
        if (truthOrDare)
        {
            LanguageManager language = Add<LanguageManager>("Language");
            language.placeHolderOriginal = placeholder;
            language.playVoAOriginal = next.Image();
            nextScript.suave = Add<Toggle>("Suave");
            nextScript.picante = Add<Toggle>("Picante");
            language.tituloSuaveOriginal = Label("SuaveTitle", nextScript.suave.gameObject, "SUAVE");
            language.infoSuaveOriginal = Label("SuaveInfo", nextScript.suave.gameObject);
            language.tituloPicanteOriginal = Label("PicanteTitle", nextScript.picante.gameObject, "PICANTE");
            language.infoPicanteOriginal = Label("PicanteInfo", nextScript.picante.gameObject);
            language.hechoImagesOriginales = new[] { Img("SuaveDone", nextScript.suave.gameObject), Img("PicanteDone", nextScript.picante.gameObject) };
            (language.hechoEspanol, language.hechoIngles, language.playVoAEspanol, language.playVoAIngles) =
                (new Sprite("hecho_es"), new Sprite("hecho_en"), new Sprite("play_es"), new Sprite("play_en"));
            // checkTogglesVoA is added before the scene change at the end, so it comes first in
            // the click's listener list.
            next.On(nextScript, "checkTogglesVoA");
        }
        // On both screens Next ends by loading the game scene passed in.
        next.On(scenes, "changeSceneByName", game);
    }

    static void VOAJuego()
    {
        changeScene scenes = Common();
        Button home = Home(scenes);
        LanguageManager language = Add<LanguageManager>("Language");
        textImporterVoA importer = Add<textImporterVoA>("Importer");
        // The card label starts with this opening line and is shared with the language manager.
        importer.textBox = language.textoInicialOriginal = Label("Card", null, "Que empiece el juego!");
        importer.textActual = Label("Playing");
        importer.textNext = Label("NextPlayer");
        // Each pair lists soft first and spicy second, and the importer shares the Spanish arrays
        // with the language manager.
        importer.textFileVerdad = language.VerdadEspanol = Deck("truth_soft_es.txt", "truth_spicy_es.txt");
        importer.textFileAtrevimiento = language.AtrevimientoEspanol = Deck("dare_soft_es.txt", "dare_spicy_es.txt");
        language.VerdadIngles = Deck("truth_soft_en.txt", "truth_spicy_en.txt");
        language.AtrevimientoIngles = Deck("dare_soft_en.txt", "dare_spicy_en.txt");
        Button truth = Btn("Truth"), dare = Btn("Dare");
        // Truth is passed as the bonus card's next button and Dare as its third.
        yoNuncaRandomSentence bonus = Bonus(Deck("voa_bonus_es.txt"), truth, home, dare);
        // Both answer buttons draw their own deck and advance the bonus counter.
        truth.On(importer, "nextVerdad").On(bonus, "addCounter");
        dare.On(importer, "nextAtrevimiento").On(bonus, "addCounter");
        (language.VOriginal, language.AOriginal, language.textAssetVoA, language.textAssetRandomSentenceVoA, language.hechoRandomVoAOriginal) =
            (truth.Image(), dare.Image(), importer, bonus, bonus.cartaSuperior.GetComponent<Image>());
        (language.randomVoAEspanol, language.randomVoAIngles) = (bonus.txt, Deck("voa_bonus_en.txt"));
        (language.VEspanol, language.VIngles, language.AEspanol, language.AIngles, language.hechoRandomVoAEspanol, language.hechoRandomVoAIngles) =
            (new Sprite("truth_es"), new Sprite("truth_en"), new Sprite("dare_es"), new Sprite("dare_en"), new Sprite("bonus_es"), new Sprite("bonus_en"));
    }

    static void DueloEtilicoModos()
    {
        changeScene scenes = Common();
        Home(scenes);
        LanguageManager language = Add<LanguageManager>("Language");
        language.seleccionJugadorOriginal = Img("PlayerCount", null, "seleccion_es");
        Dropdown count = language.dropdownOriginal = Add<Dropdown>("Players");
        // Option index 0 is "2 Jugadores", so index i means i + 2 players: "choose Players 3"
        // selects "5 Jugadores" and calls choosePlayers through onValueChanged.
        foreach (int n in new[] { 2, 3, 4, 5 }) count.options.Add(new Dropdown.OptionData { text = n + " Jugadores" });
        count.captionText = language.labelOriginal = Label("PlayersLabel", count.gameObject, "2 Jugadores");
        dueloEtilicoModos modes = Add<dueloEtilicoModos>("DueloModos");
        modes.numberPlayers = count;
        count.onValueChanged.AddPersistentListener(modes, "choosePlayers");
        // The Play button's image is given to the language manager, and the click loads the duel
        // scene.
        language.playDEOriginal = Btn("Play").On(scenes, "changeSceneByName", "9.DueloEtilicoJuego").Image();
        (language.seleccionJugadorEspanol, language.seleccionJugadorIngles, language.playDEEspanol, language.playDEIngles) =
            (new Sprite("seleccion_es"), new Sprite("seleccion_en"), new Sprite("play_es"), new Sprite("play_en"));
    }

    static void DueloEtilicoJuego()
    {
        changeScene scenes = Common();
        dueloEtilicoLayout duel = Add<dueloEtilicoLayout>("Duelo");
        duel.atras = Home(scenes, "Back");
        // pointerEvents is static, so it is cleared to drop the buttons of any earlier build of
        // this scene.
        Host.pointerEvents.Clear();
        int slot = 0;
        // Builds five layouts for 2 to 6 players. slot runs on across layouts, 2+3+4+5+6 = 20
        // buttons, so Layout4 takes slots 5 to 8.
        for (int n = 2; n <= 6; n++)
        {
            duel.layouts[n - 2] = Go("Layout" + n);
            for (int player = 0; player < n; player++, slot++)
            {
                // The names restart at Player1 in every layout, so the same button names repeat.
                Button button = duel.buttons[slot] = Btn("Player" + (player + 1), duel.layouts[n - 2]);
                Label("marcador", button.gameObject);
                Label("resultado", button.gameObject);
                var (down, up) = (new UnityEvent(), new UnityEvent());
                // The listeners pass the player's 0-based index within its layout, not the slot:
                // the third player of Layout4 passes 2.
                down.AddPersistentListener(duel, "abajo", player);
                up.AddPersistentListener(duel, "arriba", player);
                Host.pointerEvents[button.gameObject] = (down, up);
            }
        }
        // The panel holds the Drinks label and the Reset button, which calls resetDE.
        duel.panora = Img("Panel").gameObject;
        Label("Drinks", duel.panora);
        LanguageManager language = Add<LanguageManager>("Language");
        language.cerrarOriginal = Btn("Reset", duel.panora).On(duel, "resetDE").Image();
        (language.cerrarDEEspanol, language.cerrarDEIngles) = (new Sprite("cerrar_es"), new Sprite("cerrar_en"));
    }

    static void RingOfFireScene()
    {
        changeScene scenes = Common();
        Home(scenes);
        RingOfFire cards = Add<RingOfFire>("RingOfFire");
        // RingOfFire gets back the very button whose click calls its NextCard.
        cards.nextCardButton = Btn("NextCard").On(cards, "NextCard");
    }

    static void TajaExpres()
    {
        changeScene scenes = Common();
        Button home = Home(scenes);
        LanguageManager language = Add<LanguageManager>("Language");
        textImporterTajaExpres importer = Add<textImporterTajaExpres>("Importer");
        Button next = Btn("Next");
        // This follows YoNuncaJuego with one Spanish deck and one English deck, and it passes the
        // importer to Card as the second game's importer.
        yoNuncaRandomSentence bonus = Bonus(Deck("taja_bonus_es.txt"), next, home, null);
        next.On(importer, "nextText").On(bonus, "addCounter");
        importer.textBox = Card(bonus, null, importer);
        // The importer and the language manager share the label and, below, the Spanish deck
        // array.
        importer.textFromUser = language.addedByUserOriginal = Label("AddedByUser");
        importer.textFile = language.textAssetTajaExpresEspanol = Deck("taja_expres_es.txt");
        language.textAssetTajaExpresIngles = Deck("taja_expres_en.txt");
        (language.textAssetRandomSentenceTEOriginal, language.textAssetTajaExpresOriginal, language.hechoRandomTEOriginal) = (bonus, importer, bonus.cartaSuperior.GetComponent<Image>());
        (language.textAssetRandomSentenceTEEspanol, language.textAssetRandomSentenceTEIngles) = (bonus.txt, Deck("taja_bonus_en.txt"));
        (language.hechoRandomTEEspanol, language.hechoRandomTEIngles) = (new Sprite("bonus_es"), new Sprite("bonus_en"));
    }
}
