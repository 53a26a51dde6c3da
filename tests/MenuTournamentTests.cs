// The tournament list, the tournament info screen and what a win unlocks.
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Volleyball;
using Xunit;

public class MenuTournamentTests
{
    /// <summary>The TournamentsMenu scene: three groups cloning the entry prefab; gives the entries in order.</summary>
    static Torneo[] OpenList()
    {
        SceneManager.LoadScene("TournamentsMenu");
        var prefab = Engine.Prefab("Torneo");
        var entry = prefab.AddComponent<Torneo>();
        entry.NombreTorneotxt = prefab.AddComponent<Text>();
        entry.BotonTorneo = prefab.AddComponent<Button>();
        var groups = Host.Many(3, i => Host.Build<GroupTournamentManager>(g => { g.ScrollTorneos = Host.Obj("Scroll" + i); g.PrefabTorneo = prefab; }));
        Host.Build<TournamentManager>(t => t.Grupos = groups);
        Engine.Frame();
        return UnityEngine.Object.FindObjectsOfType<Torneo>();
    }

    /// <summary>The InfoTournament scene, its four match toggles hidden and locked as built.</summary>
    static InfoTournament OpenInfo()
    {
        SceneManager.LoadScene("InfoTournament");
        var info = MenuScene.Fill<InfoTournament>(i =>
        {
            i.gameObject.AddComponent<Image>();
            foreach (var b in i.buttonsMatchs) { b.AddComponent<Toggle>().interactable = false; b.SetActive(false); }
            i.MenuLoading.SetActive(false);
            i.enable = new Color(0, 1, 0);
            i.desable = new Color(1, 0, 0);
            i.MenuTutorial = "Tutorial";
        });
        Engine.Frame();
        return info;
    }

    /// <summary>A new scene with no saved data and the match counters at their first value, as at install.</summary>
    static void FreshInstall()
    {
        Host.NewScene();
        foreach (var f in typeof(InfoTournament).GetFields(BindingFlags.Public | BindingFlags.Static).Where(f => f.Name.EndsWith("Matchs")))
            f.SetValue(null, 1);
    }

    /// <summary>
    /// Returns the Toggle added by OpenInfo for each match button, in button order.
    /// </summary>
    static Toggle[] Toggles(InfoTournament info) => info.buttonsMatchs.Select(b => b.GetComponent<Toggle>()).ToArray();

    [Fact]
    public void ListShowsThreeGroupsAndOpensTheChosenTournament()
    {
        FreshInstall();
        // With five tournaments unlocked, only list entries 0 to 4 get interactable buttons.
        PlayerPrefs.SetInt("torneosdesbloqueados", 5);
        GroupTournamentManager.EnumerandoGrupos = 3;

        var entries = OpenList();

        var scrolls = entries.Select(e => e.transform.parent).Distinct().ToArray();
        // The scrolls come out in order of first appearance, so group 1 holds entries 0 to 2,
        // group 2 holds entries 3 to 10 and group 3 holds entries 11 to 15, for 16 in all; indexes
        // 0, 3 and 11 are each the first entry of a group.
        Assert.Equal(new[] { 3, 8, 5 }, scrolls.Select(s => entries.Count(e => e.transform.parent == s)));
        Assert.Equal(new[] { "Clearwater, FL", "Austin, TX", "Copa Round 1", "Copa Finals" },
            new[] { 0, 3, 11, 15 }.Select(i => entries[i].NombreTorneotxt.text));
        Assert.Equal(Enumerable.Range(0, 16).Select(i => i < 5), entries.Select(e => e.BotonTorneo.interactable));

        // Entry 4 is the second entry of group 2, so the group id is 2 and the tournament id,
        // which is its 1-based place in the group, is also 2.
        entries[4].SeleccionTorneo();
        Assert.Equal("InfoTournament", Host.Scene);
        Assert.Equal(("Seattle, WA", 2, 2, "2", 3), (Torneo.nameTournamentInfo, Torneo.idGrupoInfo, Torneo.idTorneoInfo, Torneo.NameGroupInfo, Torneo.CantidadMatchsInfo));

        // Selecting an entry switched the scene, so the list is built again; entry 12 is the
        // second entry of group 3.
        OpenList()[12].SeleccionTorneo();
        Assert.Equal(("Copa Round 2", 3, 2, "3"), (Torneo.nameTournamentInfo, Torneo.idGrupoInfo, Torneo.idTorneoInfo, Torneo.NameGroupInfo));
    }

    [Fact]
    public void InfoShowsTheTournamentAndItsUnlockedMatches()
    {
        FreshInstall();
        // The screen reads these statics and the save key built from the tournament name during
        // its first frame, so they must be set before OpenInfo.
        Torneo.nameTournamentInfo = "Milwaukee, WI";
        Torneo.prizeInfo = 150;
        Torneo.NameGroupInfo = "1";
        Torneo.CantidadMatchsInfo = 4;
        PlayerPrefs.SetInt("MilwaukeeWiMatchs", 2);
        CurrencyLogic.CurrentMoney = 500;

        var info = OpenInfo();

        Assert.Equal(new[] { "Milwaukee, WI", "150", "1", "4", "500" }, new[] { info.InfoName, info.InfoPrize, info.InfoGroup, info.InfoMatchs, info.CurrencyText }.Select(t => t.text));
        Assert.Equal(new[] { "Qualifier", "Quarterfinal", "Semifinal", "Final" }, info.textMachs.Select(t => t.text));
        Assert.All(info.buttonsMatchs, b => Assert.True(b.activeSelf));
        // Two unlocked matches make toggles 0 and 1 usable and switch on only the last unlocked
        // one; colours and sprites follow the same split.
        Assert.Equal(new[] { true, true, false, false }, Toggles(info).Select(t => t.interactable));
        Assert.Equal(new[] { false, true, false, false }, Toggles(info).Select(t => t.isOn));
        Assert.Equal(new[] { info.enable, info.enable, info.desable, info.desable }, info.textMachs.Select(t => t.color));
        Assert.Equal(new[] { info.spriteOverride, info.spriteOverride, info.spriteNormal, info.spriteNormal }, info.ImagesMachs.Select(i => i.overrideSprite));
        Assert.Same(info.backgroundTournament[1], info.GetComponent<Image>().sprite);
        Assert.Same(info.IconTorneo[1], info.TorneoImage.sprite);
        Assert.Equal((Estadio.Grupo1, TexturaEstadio.MilwaukeeWI), (StaticsVars.EstadioStat, StaticsVars.TexturaEstadioStat));
    }

    [Theory]
    [InlineData(0, 1, false, false, "Tutorial")]
    [InlineData(2, 4, true, true, "InGame")]
    [InlineData(11, 3, false, true, "InGame")]
    public void EleccionMatchLoadsTheMatchAfterThreeSeconds(int tournament, int match, bool boss, bool final, string scene)
    {
        FreshInstall();
        OpenList()[tournament].SeleccionTorneo();
        int matches = Torneo.CantidadMatchsInfo;
        var info = OpenInfo();
        // A tournament with three matches drops "Qualifier", so its labels start at "Quarterfinal"
        // and index 2 reads "Final".
        Assert.Equal(matches == 3 ? "Quarterfinal" : "Qualifier", info.textMachs[0].text);
        Assert.Equal(matches == 3 ? "Final" : "Semifinal", info.textMachs[2].text);

        // Case one is match 1 of the first tournament, which leads to the tutorial; case two is
        // match 4, the last one, with the boss flag on; case three is the last match of a
        // three-match tournament, so it is final but has no boss.
        info.MatchIniciado(match);
        info.EleccionMatch();

        Assert.Equal((boss, final), (InfoTournament.BossAct, InfoTournament.PartidoFinal));
        Assert.True(info.MenuLoading.activeSelf);
        // The scene is still InfoTournament at 2.9 s and has changed by 3.1 s, which puts the load
        // delay between those times.
        Engine.Run(2.9f);
        Assert.Equal("InfoTournament", Host.Scene);
        Engine.Run(0.2f);
        Assert.Equal(scene, Host.Scene);
    }

    [Fact]
    public void WinsUnlockMatchesThenPayThePrizeOnceAndOpenTheNextTournament()
    {
        FreshInstall();
        OpenList()[0].SeleccionTorneo();
        OpenInfo();

        // Each call adds 20 coins and unlocks the next match: after one win the first two toggles
        // are usable and "current" is 20.
        InfoTournament.UnlockMatchs();
        var toggles = Toggles(OpenInfo());
        Assert.Equal(new[] { true, true, false }, toggles.Take(3).Select(t => t.interactable));
        Assert.True(toggles[1].isOn);
        Assert.Equal(20, PlayerPrefs.GetInt("current"));

        InfoTournament.UnlockMatchs();
        OpenInfo();
        // Opening the screen twice after the second win still logs the first-win event only once.
        OpenInfo();
        Assert.Single(Host.Logs, l => l.StartsWith("Kochava: WinFirstMatch"));

        // Clearwater has three matches, so the third win pays 60 coins plus the 100 prize and
        // unlocks a second tournament; the fourth call adds only 20 and does not pay the prize
        // again.
        InfoTournament.UnlockMatchs();
        Assert.Equal(60 + 100, PlayerPrefs.GetInt("current"));
        Assert.Equal(2, PlayerPrefs.GetInt("torneosdesbloqueados"));
        InfoTournament.UnlockMatchs();
        Assert.Equal(180, PlayerPrefs.GetInt("current"));
        Assert.Equal(2, TournamentManager.TorneosDesbloqueados);
        Assert.Equal(new[] { true, true, false }, OpenList().Take(3).Select(e => e.BotonTorneo.interactable));

        Torneo.nameTournamentInfo = "Austin, TX";
        InfoTournament.UnlockMatchs();
        Assert.Equal(1, PlayerPrefs.GetInt("brinonoTour"));
        Assert.Contains(Host.Logs, l => l.StartsWith("Kochava: brinonoTour"));
    }

    [Fact]
    public void EachTournamentPaysItsRisingPrizeAfterItsLastMatch()
    {
        FreshInstall();
        int lastPrize = 0;
        for (int i = 0; i < 16; i++)
        {
            OpenList()[i].SeleccionTorneo();
            // Each tournament i is counted as unlocked, as though every earlier one had been won.
            TournamentManager.TorneosDesbloqueados = i + 1;
            int matches = Torneo.CantidadMatchsInfo, prize = Torneo.prizeInfo;
            Assert.True(prize > lastPrize);
            lastPrize = prize;
            OpenInfo();
            PlayerPrefs.SetInt("current", 0);
            for (int win = 1; win < matches; win++) InfoTournament.UnlockMatchs();
            Assert.Equal(20 * (matches - 1), PlayerPrefs.GetInt("current"));
            InfoTournament.UnlockMatchs();
            Assert.Equal(20 * matches + prize, PlayerPrefs.GetInt("current"));
        }
        // The extra win after the final tournament leaves five wins' worth of coins plus one
        // prize, so the prize is not paid a second time.
        InfoTournament.UnlockMatchs();
        Assert.Equal(20 * 5 + lastPrize, PlayerPrefs.GetInt("current"));
    }
}
