// Main menu, navigation, character store and the small menu screens, driven as their scenes and buttons drive them.
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Volleyball;
using Xunit;

/// <summary>Builds a scene object with every unset inspector reference filled, as the scene file would.</summary>
public static class MenuScene
{
    /// <summary>
    /// Only public fields declared on T are filled; inherited fields are not. Setup runs after the
    /// filling, so it can overwrite any generated reference.
    /// </summary>
    public static T Fill<T>(Action<T> setup = null) where T : Component => Host.Build<T>(c =>
    {
        foreach (var f in typeof(T).GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
        {
            var type = f.FieldType.IsArray ? f.FieldType.GetElementType() : f.FieldType;
            // Fields whose type, or element type, is not a Unity object are skipped, and so are
            // fields already holding a value.
            if (!typeof(UnityEngine.Object).IsAssignableFrom(type) || f.GetValue(c) != null) continue;
            if (!f.FieldType.IsArray) { f.SetValue(c, Make(type, f.Name)); continue; }
            // Array length comes from Size: HairsMale gives 12 objects named HairsMale0 to
            // HairsMale11, and an unlisted array gets 4.
            var array = Array.CreateInstance(type, Size(f.Name));
            for (int i = 0; i < array.Length; i++) array.SetValue(Make(type, f.Name + i), i);
            f.SetValue(c, array);
        }
        setup?.Invoke(c);
    });

    // customplayer's item lists are as long as its price cases; InfoTournament has 16 tournament pictures.
    static int Size(string field) => field switch
    {
        "HairsMale" => 12,
        "HairsFemale" or "OutfitMale" or "OutfitFemale" or "OutfitFemaleTop" => 11,
        "HatsMale" or "HatsFemale" => 21,
        "SkinMale" or "SkinFemale" => 3,
        "IconTorneo" or "backgroundTournament" => 16,
        _ => 4,
    };

    /// <summary>
    /// GameObject, Sprite, Texture and Material fields get a bare named asset; any other type is
    /// treated as a component and added to a new object of that name.
    /// </summary>
    static object Make(Type type, string name) =>
        type == typeof(GameObject) ? Host.Obj(name)
        : type == typeof(Sprite) ? Host.Sprite(name)
        : type == typeof(Texture) ? Host.Texture(name)
        : type == typeof(Material) ? new Material { name = name }
        : Host.Obj(name).AddComponent(type);
}

public class MenuTests
{
    /// <summary>
    /// The menu is built in the MainMenu scene with a 1000-coin top-up and an inactive intro, which
    /// the tests then expect to be shown or kept hidden.
    /// </summary>
    static GameManager Menu() =>
        Host.Build<GameManager>(g => { g.MonedasPrueba = 1000; g.intro = Host.Obj("Intro", false); }, "MainMenu");

    [Fact]
    public void MainMenuTopsUpCoinsShowsIntroOnceAndLoadsSkills()
    {
        Host.NewScene();
        // 3000 saved coins plus the 1000 top-up give the expected 4000, both in CurrencyLogic and
        // in the saved value.
        PlayerPrefs.SetInt("current", 3000);
        string[] skills = { "Attack", "Defense", "Speed", "Serve" };
        // Skills are saved as 5 to 8, and after one frame they appear in GameManager's static
        // skill fields in the same order.
        for (int i = 0; i < 4; i++) PlayerPrefs.SetInt(skills[i], i + 5);
        var loading = Host.Obj("MenuLoading");
        var menu = Menu();

        Assert.Equal(4000, CurrencyLogic.CurrentMoney);
        Assert.Equal(4000, PlayerPrefs.GetInt("current"));
        Assert.False(loading.activeSelf);
        Assert.True(menu.intro.activeSelf);
        // The first start shows the intro and saves these three flags as 1; on later loads the
        // intro stays hidden.
        Assert.All(new[] { "showIntro", "showVideoRestart_Match", "showVideoPause" }, k => Assert.Equal(1, PlayerPrefs.GetInt(k)));
        Engine.Frame();
        Assert.Equal(new[] { 5, 6, 7, 8 }, new[] { GameManager.Attack, GameManager.Defense, GameManager.Speed, GameManager.Serve });
        menu.offIntro();
        Assert.False(menu.intro.activeSelf);

        // The next MainMenu load is expected to reach 5000 coins and a further load to stay at
        // 5000, so the top-up does not repeat again.
        foreach (int expected in new[] { 5000, 5000 })
        {
            SceneManager.LoadScene("MainMenu");
            Host.Obj("MenuLoading");
            menu = Menu();
            Assert.Equal(expected, PlayerPrefs.GetInt("current"));
            Assert.False(menu.intro.activeSelf);
        }
    }

    [Theory]
    [InlineData("character", "CustomPlayerMenu")]
    [InlineData("tournament", "TournamentsMenu")]
    [InlineData("buymenu", "BuyCurrentMenu")]
    [InlineData("buy", "BuyCurrentMenu")]
    [InlineData("brinono", "BRINONOMenu")]
    [InlineData("backmenu", "MainMenu")]
    [InlineData("freecoins", "Free Coibs")]
    [InlineData("freecoinsPlayer", "Free Coibs")]
    public void EachPanelLoadsItsSceneBehindTheOverlay(string panel, string scene)
    {
        Host.NewScene();
        // These flags are static and carry over from earlier tests, so they are cleared before
        // each panel is opened.
        GameManager.back = GameManager.backcoins = false;
        var loading = Host.Obj("MenuLoading");
        UnityEngine.Object.DontDestroyOnLoad(loading); // kept so the test can see it after the load
        var menu = Menu();
        // Time is stopped first so the test can see openMenus start it again at 1.
        Time.timeScale = 0;

        menu.openMenus(panel);

        Assert.Equal(scene, Host.Scene);
        Assert.True(loading.activeSelf);
        Assert.Equal(1, Time.timeScale);
        UnityEngine.Object.Destroy(loading);
    }

    [Fact]
    public void BackAndBuyReturnToTheCharacterScreenWhenOpenedFromIt()
    {
        Host.NewScene();
        GameManager.back = GameManager.backcoins = false;
        // A scene load replaces the menu, so each step builds a new overlay and GameManager before
        // opening the panel.
        void Open(string panel) { Host.Obj("MenuLoading"); Menu().openMenus(panel); }

        // Opening the store from the character screen makes the next backmenu return there; that
        // backmenu then clears the choice, so the following one reaches MainMenu.
        Open("buy");
        Open("backmenu");
        Assert.Equal("CustomPlayerMenu", Host.Scene);
        Open("backmenu");
        Assert.Equal("MainMenu", Host.Scene);
        // freecoinsPlayer likewise sends the next buymenu back to the character screen; after a
        // backmenu, buymenu opens the store itself.
        Open("freecoinsPlayer");
        Open("buymenu");
        Assert.Equal("CustomPlayerMenu", Host.Scene);
        Open("backmenu");
        Open("buymenu");
        Assert.Equal("BuyCurrentMenu", Host.Scene);

        var loading = Host.Obj("MenuLoading");
        UnityEngine.Object.DontDestroyOnLoad(loading);
        // Settings loads its scene without showing the loading overlay.
        Menu().openMenus("settings");
        Assert.Equal("SettingsMenu", Host.Scene);
        Assert.False(loading.activeSelf);
        UnityEngine.Object.Destroy(loading);

        Host.Obj("MenuLoading");
        Time.timeScale = 0;
        Menu().playGame();
        Assert.Equal("InGame1", Host.Scene);
        Assert.Equal(1, Time.timeScale);
    }

    static customplayer Custom() => MenuScene.Fill<customplayer>();

    [Fact]
    public void CharacterScreenLoadsPicksAndTabs()
    {
        Host.NewScene();
        // The saved gender 1 selects the female model, and the saved female hair 2 turns
        // HairsFemale[2] on.
        PlayerPrefs.SetInt("genero", 1);
        PlayerPrefs.SetInt("hairprefemale", 2);
        // The tab chosen on CustomScript before the character screen starts decides its opening
        // panel; it survives NewScene, so DeactiveCustom later opens the training panel.
        var tabs = Host.Add<CustomScript>();
        tabs.ActiveCustom();
        var c = Custom();
        Engine.Frame();

        Assert.True(customplayer.Genero);
        Assert.True(c.playerFemale.activeSelf);
        Assert.False(c.playerMale.activeSelf);
        Assert.False(c.Female.interactable);
        Assert.True(c.HairsFemale[2].activeSelf);
        Assert.True(c.Editcustompanel.activeSelf);
        Assert.False(c.EditTrainingPanel.activeSelf);
        Assert.Same(c.SelectPanel1, c.SelectPanel.sprite);
        Assert.False(c.CustomButton.interactable);

        tabs.DeactiveCustom();
        Host.NewScene();
        c = Custom();
        Engine.Frame();
        Assert.False(customplayer.Genero);
        Assert.True(c.playerMale.activeSelf);
        Assert.True(c.EditTrainingPanel.activeSelf);
        Assert.False(c.Editcustompanel.activeSelf);
        Assert.Same(c.SelectPanel2, c.SelectPanel.sprite);
        Assert.False(c.TrainingButton.interactable);
    }

    [Fact]
    public void CyclingItemsWrapsAndPricesThem()
    {
        Host.NewScene();
        // Marking male outfit 10 as owned lets the outfit steps below show it as purchased.
        PlayerPrefs.SetInt("outmale10", 1);
        var c = Custom();
        Engine.Frame();
        void Shows(string access, string total)
        {
            Assert.Equal(access, c.TextAccess.text);
            Assert.Equal(total, c.TotalBuy.text);
            // The buy button is shown only when a price is shown, not for FREE or PURCHASED.
            Assert.Equal(total != "FREE" && total != "PURCHASED", c.buyButton.activeSelf);
        }

        // Male hair 0 is free and hair 1 costs 60; stepping back from 0 wraps to 11, priced 310,
        // and stepping forward from 11 wraps to 0.
        c.changeHair(true);
        Shows("*Not Owned", "60");
        Assert.True(c.HairsMale[1].activeSelf);
        Assert.False(c.HairsMale[0].activeSelf);
        c.changeHair(false);
        Shows("*Owned", "FREE");
        c.changeHair(false);
        Assert.Equal(11, customplayer.cambiadorHairMale);
        Shows("*Not Owned", "310");
        c.changeHair(true);
        Assert.Equal(0, customplayer.cambiadorHairMale);

        c.EditPlayer("hat");
        Assert.True(c.ChangeButtonHat[0].activeSelf);
        Assert.False(c.ChangeButtonSkin[0].activeSelf);
        // Stepping back from hat 0 wraps to the last of the 21 hats, 20, priced 420; forward wraps
        // to hat 0, which reads as purchased.
        c.changeHat(false);
        Assert.Equal(20, customplayer.cambiadorhatMale);
        Assert.True(c.HatsMale[20].activeSelf);
        Shows("*Not Owned", "420");
        c.changeHat(true);
        Shows("*Owned", "PURCHASED");

        // The three skin textures wrap the same way: back from 0 gives 2, forward from 2 gives 0.
        c.changeSkin(false);
        Assert.Same(c.SkinMale[2], c.SkinMaterialMale.GetTexture("_MainTex"));
        c.changeSkin(true);
        Assert.Same(c.SkinMale[0], c.SkinMaterialMale.GetTexture("_MainTex"));

        c.changeOutfit(true);
        Shows("*Not Owned", "90");
        // From outfit 1 two steps back pass 0 and wrap to 10, the one marked owned, so it shows as
        // purchased.
        c.changeOutfit(false);
        c.changeOutfit(false);
        Assert.Same(c.OutfitMale[10], c.OutfitMaterialMale.GetTexture("_MainTex"));
        Shows("*Owned", "PURCHASED");
        // Saving an owned outfit stores its index as the pick; saveChangesAndClose stores outfit 0
        // the same way.
        c.saveChanges();
        Assert.Equal(10, PlayerPrefs.GetInt("outprefmale"));
        c.changeOutfit(true);
        c.saveChangesAndClose();
        Assert.Equal(0, PlayerPrefs.GetInt("outprefmale"));
        c.GotoStoreCurrency();
        Assert.Equal("BuyCurrentMenu", Host.Scene);
    }

    [Fact]
    public void BuyingAnItemTakesTheCoinsAndKeepsIt()
    {
        Host.NewScene();
        PlayerPrefs.SetInt("current", 100);
        CurrencyLogic.CurrentMoney = 100;
        var c = Custom();
        Engine.Frame();

        // Saving an unbought hair asks for a 60-coin confirmation and hides the model; cancel
        // closes the question and shows the model again.
        c.changeHair(true);
        c.saveChanges();
        Assert.Equal("Confirm purchase for\n 60 Coins?", c.prizeAcepted.text);
        Assert.True(c.BuyCustom.activeSelf);
        Assert.False(c.playerMale.activeSelf);
        c.closeChanges("cancel");
        Assert.False(c.BuyCustom.activeSelf);
        Assert.True(c.playerMale.activeSelf);

        // Buying hair 1 takes 100 - 60 = 40 coins, marks it owned, logs the item event and makes
        // it saveable.
        c.SumatorioAndBuySeleccion();
        Assert.Equal(40, PlayerPrefs.GetInt("current"));
        Assert.Equal(1, PlayerPrefs.GetInt("hairmale1"));
        Assert.Equal("*Owned", c.TextAccess.text);
        Assert.True(c.SaveButton.activeSelf);
        Assert.Contains(Host.Logs, l => l.StartsWith("Kochava: ItemSelect-hairmale1"));
        c.saveChanges();
        Assert.Equal(1, PlayerPrefs.GetInt("hairprefmale"));

        // Hair 2 costs more than the 40 coins left, so saving shows the insufficient-funds panel
        // instead of the confirmation.
        c.changeHair(true);
        c.saveChanges();
        Assert.True(c.CurrencyInsufficient.activeSelf);
        Assert.False(c.BuyCustom.activeSelf);
        c.CurrentPromotion("ok");
        Assert.True(c.buyPromotion.activeSelf);
        c.CurrentPromotion("acepted");
        Assert.False(c.buyPromotion.activeSelf);
        Assert.False(c.CurrencyInsufficient.activeSelf);
        Assert.True(c.playerMale.activeSelf);
        c.CurrentPromotion("ok");
        c.CurrentPromotion("cancel");
        Assert.False(c.buyPromotion.activeSelf);
        c.closeChanges("ok");
        Assert.False(c.Editcustompanel.activeSelf);
        Assert.False(c.ChangeButtonHair[0].activeSelf);

        c.CambiarGenero(1); // the unbought hair 2 is dropped, the saved pick too
        Assert.Equal(0, customplayer.cambiadorHairMale);
        Assert.Equal(0, PlayerPrefs.GetInt("hairprefmale"));
        Assert.Equal(1, PlayerPrefs.GetInt("genero"));
        Assert.True(c.playerFemale.activeSelf);

        // reset deletes the saved coins, so the fallback -1 comes back as 0, and returns to
        // MainMenu.
        c.reset();
        Assert.Equal(0, PlayerPrefs.GetInt("current", -1));
        Assert.Equal("MainMenu", Host.Scene);
    }

    [Fact]
    public void StorePanelsShowOneAtATime()
    {
        Host.NewScene();
        PlayerPrefs.SetInt("current", 250);
        // On its first frame the store shows the saved 250 coins and zeroes
        // customplayer.prizeHair; on later frames its text follows CurrencyLogic.CurrentMoney.
        var store = MenuScene.Fill<CurrencyLogic>();
        customplayer.prizeHair = 60;
        Engine.Frame();
        Assert.Equal("250", store.CurrentText.text);
        Assert.Equal(0, customplayer.prizeHair);
        CurrencyLogic.CurrentMoney = 300;
        Engine.Frame();
        Assert.Equal("300", store.CurrentText.text);

        var panels = new[] { store.menuSpriteHairs, store.menuSpriteHat, store.menuSpriteTop, store.menuSpriteBottom };
        string[] names = { "hair", "hat", "top", "bottom" };
        // Each known panel name shows only its own panel; the unknown "shoes" changes nothing, so
        // the bottom panel stays visible.
        for (int i = 0; i < 4; i++)
        {
            store.EditSprite(names[i]);
            Assert.Equal(Enumerable.Range(0, 4).Select(p => p == i), panels.Select(p => p.activeSelf));
        }
        store.EditSprite("shoes");
        Assert.True(panels[3].activeSelf);

        // generoFinal picks the female or male sprite list, and selection 1 shows element 0 of
        // that list.
        customplayer.generoFinal = 1;
        store.HairSeleccion(1);
        Assert.Same(store.ItemsHairGUIFemale[0], store.ImagenSeleHair.sprite);
        customplayer.generoFinal = 0;
        store.HairSeleccion(1);
        Assert.Same(store.ItemsHairGUIMale[0], store.ImagenSeleHair.sprite);

        // "yes" shows only the success panel, and "no" hides all three panels.
        store.accessBuy("yes");
        Assert.Equal(new[] { false, true, false }, new[] { store.StoreAct.activeSelf, store.StoreSuccesfull.activeSelf, store.StoreNotsuccefull.activeSelf });
        store.StoreNotsuccefull.SetActive(true);
        store.accessBuy("no");
        Assert.Equal(new[] { false, false, false }, new[] { store.StoreAct.activeSelf, store.StoreSuccesfull.activeSelf, store.StoreNotsuccefull.activeSelf });
    }

    [Fact]
    public void TurntableTurnsOnlyTheChosenModel()
    {
        Host.NewScene();
        customplayer.Genero = false;
        // With Genero false only the man's axis turns: 10 degrees a frame gives 20 after two
        // frames, while the woman's axis reads 0, the identity start angle.
        var turn = Host.Build<Girar>(g => { g.EjeHombre = Host.Obj("Man").transform; g.EjeMujer = Host.Obj("Woman").transform; g.AnguloYInicial = Quaternion.identity; });
        turn.EjeMujer.rotation = Quaternion.Euler(0, 45, 0);

        turn.SelectLado(10);
        Engine.Frame();
        Engine.Frame();
        Assert.Equal(20, turn.EjeHombre.eulerAngles.y, 2);
        Assert.Equal(0, turn.EjeMujer.eulerAngles.y, 2);
        turn.AnguloCero();
        // One frame after AnguloCero the man's axis still reads 20 degrees.
        Engine.Frame();
        Assert.Equal(20, turn.EjeHombre.eulerAngles.y, 2);

        customplayer.Genero = true;
        turn.SelectLado(5);
        Engine.Frame();
        Assert.Equal(0, turn.EjeHombre.eulerAngles.y, 2);
        Assert.Equal(5, turn.EjeMujer.eulerAngles.y, 2);
    }

    [Fact]
    public void HoverRecoloursTheButtonAndTextAtTheIndex()
    {
        Host.NewScene();
        Color red = new Color(1, 0, 0), blue = new Color(0, 0, 1);
        var edit = MenuScene.Fill<EditButtons>(e => { e.Incolorbuttons = red; e.Incolortext = blue; e.Outcolorbuttons = blue; e.Outcolortext = red; });

        // Hovering index 1 recolours only button 1 and text 1 to the In colours; button 0 keeps
        // white.
        edit.changeColorIn(1);
        Assert.Equal(new[] { Color.white, red }, edit.buttons.Take(2).Select(b => b.color));
        Assert.Equal(blue, edit.text[1].color);
        edit.changeColorOut(1);
        Assert.Equal(blue, edit.buttons[1].color);
        Assert.Equal(red, edit.text[1].color);
    }

    [Fact]
    public void OnScreenLogShowsNewestFirstAndIsCut()
    {
        Host.NewScene();
        // Captured logs are drawn newest first, and the static Debugin2 text is copied into
        // debugText2 each frame.
        var log = Host.Build<debbugin>(d => d.debugText2 = Host.Text());
        Debug.Log("first");
        Debug.Log("second");
        debbugin.Debugin2 = "info";
        Engine.Frame();
        Assert.StartsWith("second\nfirst\n", GUI.drawn[0]);
        Assert.Equal("info", log.debugText2.text);

        // A 5001-character log is drawn as its first 4000 characters only.
        Debug.Log(new string('x', 5001));
        Engine.Frame();
        Assert.Equal(new string('x', 4000), GUI.drawn[0]);

        // While the object is inactive, logs are not captured, so the drawn text is unchanged.
        log.gameObject.SetActive(false);
        Debug.Log("unheard");
        log.gameObject.SetActive(true);
        Engine.Frame();
        Assert.Equal(new string('x', 4000), GUI.drawn[0]);
    }

    [Fact]
    public void DeleteAllAndResetPruebasEraseSavedData()
    {
        Host.NewScene();
        PlayerPrefs.SetInt("current", 5);
        Host.Add<DeleteAll>();
        // DeleteAll erases every saved value when it starts, so the fallback -1 is returned.
        Engine.Frame();
        Assert.Equal(-1, PlayerPrefs.GetInt("current", -1));

        PlayerPrefs.SetInt("torneosdesbloqueados", 3);
        // ResetPruebas erases the saved count of unlocked tournaments.
        Host.Add<InfoTournament>().ResetPruebas();
        Assert.Equal(-1, PlayerPrefs.GetInt("torneosdesbloqueados", -1));
    }
}
