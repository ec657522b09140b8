using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Text_BAG.app.data;
using Text_BAG.app.game;
using Xunit;

/// <summary>
/// Shared set-up: the program builds every path as BaseDirectory + "game/...", and the test
/// host under Mono gives BaseDirectory without the trailing separator that the exe gets.
/// All tests share one collection, so none runs while another changes game/ or save/.
/// </summary>
public class HraFixture
{
    public HraFixture()
    {
        AppDomain domena = AppDomain.CurrentDomain;
        if (!domena.BaseDirectory.EndsWith("/"))
        {
            AppDomainSetup setup = (AppDomainSetup)typeof(AppDomain)
                .GetProperty("SetupInformationNoCopy", BindingFlags.NonPublic | BindingFlags.Instance)
                .GetValue(domena);
            setup.ApplicationBase = domena.BaseDirectory + "/";
        }
        Directory.CreateDirectory(Hra.AppPath + "save");
    }
}

[CollectionDefinition("hra")]
public class HraCollection : ICollectionFixture<HraFixture> { }

static class Hra
{
    public static string AppPath { get { return AppDomain.CurrentDomain.BaseDirectory; } }

    public static Game novaHra()
    {
        return new Game("ukazka", Text_BAG.app.pack.Games.GAME_SAVED_AS_MANY_FILES, null);
    }

    public static GameObject najdi(List<GameObject> objekty, string id)
    {
        GameObject objekt = objekty.Find(o => o.getObjektId() == id);
        Assert.NotNull(objekt);
        return objekt;
    }

    public static List<string> idcka(List<GameObject> objekty)
    {
        return objekty.ConvertAll(o => o.getObjektId());
    }

    public static T prvek<T>(Control okno, string jmeno) where T : Control
    {
        return (T)okno.Controls.Find(jmeno, true)[0];
    }

    /// <summary>Copies the sample game to game/&lt;jmeno&gt;; the caller deletes it.</summary>
    public static string kopieUkazky(string jmeno)
    {
        string cil = AppPath + "game/" + jmeno;
        Directory.CreateDirectory(cil);
        foreach (string soubor in Directory.GetFiles(AppPath + "game/ukazka"))
        {
            File.Copy(soubor, cil + "/" + Path.GetFileName(soubor), true);
        }
        return cil;
    }

    /// <summary>Takes both things in the hall and lights the lamp with the matches.</summary>
    public static void rozsvitLampu(Game game)
    {
        game.provedTake(najdi(game.getTakes(), "sirky"));
        game.provedTake(najdi(game.getTakes(), "klic"));
        game.pripravPrvniPredmetProUse(najdi(game.getUses(1), "sirky"));
        Assert.NotNull(game.provedUse(najdi(game.getUses(2), "lampa")));
    }
}
