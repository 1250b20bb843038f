// Runs a job as the example does: an empty PlayerPrefs, a fresh scene from the example's own
// Scene class, button presses followed by 2 s of game time. The game keeps static state, so the
// tests run one at a time.
using System.IO;
using Soomla.Store;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public static class Play
{
    public static void Start(int seed = 1)
    {
        PlayerPrefs.DeleteAll();
        Random.InitState(seed);
        Scene.Build();
        Host.Run(1f);
    }

    public static bool Press(ClickType button)
    {
        bool pressed = Scene.Press(button);
        Host.Run(2f);
        return pressed;
    }

    // A new career signed with a club of the league, on the first competition day.
    public static void Career(int league = 3)
    {
        Press(ClickType.NewGame);
        Press(ClickType.TeamSelection);
        Press((ClickType)System.Enum.Parse(typeof(ClickType), "SelectLeague" + league));
        Press(ClickType.AcceptContract);
        Host.Run(3f);
    }

    // The first panel of a screen is showing.
    public static bool Showing(UIPlayTween[] panels)
    {
        return panels[0].tweenTarget.activeSelf;
    }

    public static int Coins()
    {
        return StoreInventory.GetItemBalance("currency_main");
    }

    // A played match's result under its PlayerPrefs key.
    public static void SetResult(string key, int home, int away)
    {
        PlayerPrefs.SetInt(key + "ScoreHome", home);
        PlayerPrefs.SetInt(key + "ScoreAway", away);
        PlayerPrefs.SetInt(key + "Played", 1);
    }

    // A played cup match's result, saved with the two sides it has in the bracket, as the game does.
    public static void CupResult(int league, int match, int home, int away)
    {
        DataManager.CupMatch tie = DataManager.instance.CupMatches(league)[match];
        string key = "Cup" + league + match;
        PlayerPrefs.SetInt(key + "HomeTeamID", tie.HomeTeamID);
        PlayerPrefs.SetInt(key + "AwayTeamID", tie.AwayTeamID);
        SetResult(key, home, away);
    }

    // What the game writes to the console meanwhile (the ads' and the billing's lines).
    public static string Output(System.Action run)
    {
        TextWriter console = System.Console.Out;
        StringWriter output = new StringWriter();
        System.Console.SetOut(output);
        try
        {
            run();
        }
        finally
        {
            System.Console.SetOut(console);
        }
        return output.ToString();
    }
}
