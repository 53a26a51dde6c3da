// The screens around the match: pre-match portraits, result backgrounds, the random opponent look
// and the match snapshot.
using UnityEngine;
using Volleyball;
using Xunit;

public class MatchScreensTests
{
    /// <summary>
    /// Each sprite is named after its array and index, as "Boss2" for bosses[2], so the asserts can
    /// tell by name which element was picked.
    /// </summary>
    static Sprite[] Sprites(string name, int count) => Host.Many(count, i => Host.Sprite(name + i));

    /// <summary>
    /// Groups 1, 2 and 3 give the headings Next, Tour and Copa; the boss case, in group 3, expects
    /// bosses[2]; genero 0 with cambiadorSkinMale 1 gives PlayerMale1, genero 1 with
    /// cambiadorSkinFemale 2 gives PlayerFemale2; the single enemy sprite of each gender is index
    /// 0.
    /// </summary>
    [Theory]
    [InlineData(1, false, 0, "BRINONO Next", "EnemyMale0", "PlayerMale1")]
    [InlineData(2, false, 1, "BRINONO Tour", "EnemyFemale0", "PlayerFemale2")]
    [InlineData(3, true, 0, "BRINONO Copa", "Boss2", "PlayerMale1")]
    public void EditAvatarHeadsByGroupAndShowsTheOpponentAndThePlayer(int group, bool boss, int genero, string heading, string enemy, string player)
    {
        Host.NewScene();
        Torneo.idGrupoInfo = group;
        Torneo.nameTournamentInfo = "Austin, TX";
        InfoTournament.BossAct = boss;
        // The saved "genero" and customplayer.Genero are set to agree, 1 and true meaning the
        // female sprite set in these cases.
        PlayerPrefs.SetInt("genero", genero);
        customplayer.Genero = genero == 1;
        customplayer.cambiadorSkinMale = 1;
        customplayer.cambiadorSkinFemale = 2;
        var screen = Host.Build<EditAvatar>(e =>
        {
            e.AvatarPlayer = Host.Image();
            e.AvatarEnemy = Host.Image();
            e.AvatarPlayerIngame = Host.Image();
            e.AvatarEnemyIngame = Host.Image();
            e._AvaPlayerMale = Sprites("PlayerMale", 3);
            e._AvaPlayerFemale = Sprites("PlayerFemale", 3);
            e._AvaEnemyMale = Sprites("EnemyMale", 1);
            e._AvaEnemyFemale = Sprites("EnemyFemale", 1);
            e.bosses = Sprites("Boss", 3);
            e.infoScenario = Host.Text();
        });
        // Heading, tournament name and sprites are checked once the first frame has run.
        Engine.Frame();
        Assert.Equal(heading + "\nAustin, TX", screen.infoScenario.text);
        Assert.Equal(enemy, screen.AvatarEnemy.sprite.name);
        Assert.Equal(enemy, screen.AvatarEnemyIngame.sprite.name);
        Assert.Equal(player, screen.AvatarPlayer.sprite.name);
        Assert.Equal(player, screen.AvatarPlayerIngame.sprite.name);
    }

    /// <summary>
    /// "Milwaukee, WI" expects backgrounds[1], "Copa Finals" backgrounds[11], and an unknown name
    /// leaves every screen on its starting sprite.
    /// </summary>
    [Theory]
    [InlineData("Milwaukee, WI", "Background1")]
    [InlineData("Copa Finals", "Background11")]
    [InlineData("Nowhere", "Scene")]
    public void ChangeBackgroundsPaintsTheTournamentsPictureOnEveryResultScreen(string tournament, string picture)
    {
        Host.NewScene();
        Torneo.nameTournamentInfo = tournament;
        var screens = Host.Many(7, i => Host.Image());
        // Every screen starts on a sprite named "Scene", which is what an unmatched tournament
        // must leave in place.
        foreach (var s in screens) s.sprite = Host.Sprite("Scene");
        Host.Build<ChangeBackgrounds>(c =>
        {
            (c.imageLose, c.imageWin, c.imageWinTournamentOne, c.imageWinTournamentTwo) = (screens[0], screens[1], screens[2], screens[3]);
            (c.imageWinTournamentThree, c.imageWinSemiFinal, c.imageWinFinal) = (screens[4], screens[5], screens[6]);
            // Twelve backgrounds so that index 11 exists for the Copa case.
            c.backgrounds = Sprites("Background", 12);
        });
        Engine.Frame();
        Assert.All(screens, s => Assert.Equal(picture, s.sprite.name));
    }

    [Fact]
    public void CustomAleatorioPicksASkinAnOutfitWithItsTopAndOneHair()
    {
        Host.NewScene();
        // A fixed seed makes the picks repeat from run to run; the asserts check only membership
        // and pairing, not which items were drawn.
        UnityEngine.Random.InitState(5);
        Texture[] Textures(string name, int count) => Host.Many(count, i => Host.Texture(name + i));
        // All four hairs start active, so a single active one at the end means the script turned
        // the other three off.
        var hairs = Host.Many(4, i => Host.Obj("Hair" + i));
        var look = Host.Build<CustomAleatorio>(c =>
        {
            (c.SkinMale, c.SkinFemale) = (Textures("SkinMale", 3), Textures("SkinFemale", 3));
            (c.OutfitMale, c.OutfitFemale, c.OutfitFemaleTop) = (Textures("OutfitMale", 9), Textures("OutfitFemale", 9), Textures("Top", 9));
            c.HairsFemale = hairs;
            (c.SkinMaterialMale, c.SkinMaterialFemale) = (new Material(), new Material());
            (c.OutfitMaterialMale, c.OutfitMaterialFemale, c.OutfitMaterialFemaleTop) = (new Material(), new Material(), new Material());
        });
        Engine.Frame();
        Assert.Contains(look.SkinMaterialMale.GetTexture("_MainTex"), look.SkinMale);
        Assert.Contains(look.SkinMaterialFemale.GetTexture("_MainTex"), look.SkinFemale);
        Assert.Contains(look.OutfitMaterialMale.GetTexture("_MainTex"), look.OutfitMale);
        // The female outfit and its top must share an index: if OutfitFemale3 is on the outfit
        // material, Top3 must be on the top material.
        int outfit = Array.IndexOf(look.OutfitFemale, look.OutfitMaterialFemale.GetTexture("_MainTex"));
        Assert.Same(look.OutfitFemaleTop[outfit], look.OutfitMaterialFemaleTop.GetTexture("_MainTex"));
        Assert.Single(hairs, h => h.activeSelf);
    }

    [Fact]
    public void StaticsVarsCopiesSkillsBossFlagAndIdsOnStart_CustomScriptSetsTheFlag()
    {
        Host.NewScene();
        (GameManager.Attack, GameManager.Defense, GameManager.Speed, GameManager.Serve) = (1, 2, 3, 4);
        (InfoTournament.BossAct, Torneo.idGrupoInfo, Torneo.idTorneoInfo) = (true, 2, 7);
        // Skills, boss flag and ids are set before StaticsVars is added; after one frame its
        // static copies must match them.
        Host.Add<StaticsVars>();
        Engine.Frame();
        Assert.Equal((1, 2, 3, 4), (StaticsVars._Attack, StaticsVars._Defense, StaticsVars._Speed, StaticsVars._Serve));
        Assert.Equal((true, 2, 7), (StaticsVars._BossAct, StaticsVars._IdGrupo, StaticsVars._idTorneo));

        // CustomScript needs no frame: ActiveCustom and DeactiveCustom set StaticsVars.custom at
        // once.
        var custom = Host.Add<CustomScript>();
        custom.ActiveCustom();
        Assert.True(StaticsVars.custom);
        custom.DeactiveCustom();
        Assert.False(StaticsVars.custom);
    }
}
