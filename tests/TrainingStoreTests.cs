// Training, physio, player stats, the in-game store and the real-money market, run through the
// scene as the example runs them.
using System;
using Soomla.Store;
using UnityEngine;
using Xunit;

public class TrainingStoreTests
{
    /// <summary>
    /// These re-read Scene on every use, so they follow the managers the current test built.
    /// </summary>
    static GUIManager Gui { get { return Scene.Gui; } }
    static DataManager Data { get { return Scene.Data; } }

    static int[] Skills()
    {
        // The skills come in the order the gain tables use: shoot, stamina, speed, defense,
        // control, pass.
        return new[] { Data.PlayerShoot(), Data.PlayerStamina(), Data.PlayerSpeed(), Data.PlayerDefense(), Data.PlayerControl(), Data.PlayerPass() };
    }

    [Fact]
    public void Training()
    {
        Play.Start();
        Play.Career();
        // Skills of 100 each: experience 1, so the second level of each drill.
        foreach (string s in new[] { "shoot", "stamina", "speed", "defense", "control", "pass" })
            PlayerPrefs.SetInt(s, 100);
        float energy = Data.PlayerEnergy();
        Play.Press(ClickType.TrainingMenu);
        Assert.Equal(GameState.TrainingMenu, Gui.gameState);
        // Starting a drill shows its instructions as a notice, turns on the level for experience 1
        // and takes 0.2 energy.
        Play.Press(ClickType.StartTraining0);
        Assert.Equal(GameState.InTraining, Gui.gameState);
        Assert.Equal("You will receive a launch, avoid obstacles and shoot into the goal.", Gui.NotificationWindowMessageLabel.text);
        Assert.True(Scene.Game.trainingALevels[1].activeSelf && !Scene.Game.trainingALevels[0].activeSelf);
        Assert.Equal(energy - 0.2f, Data.PlayerEnergy(), 3);
        Play.Press(ClickType.CloseNotification);

        // Round 1: the launch lands at the character's feet and the shot scores.
        Vector3 gap = Scene.TrainingBall.transform.position - Scene.Game.characterBehaviourTraining.transform.position;
        // Only the horizontal gap is measured; the ball's height doesn't count.
        Assert.True(new Vector3(gap.x, 0f, gap.z).magnitude < 1.2f, "ball at the feet: " + gap);
        Play.Press(ClickType.TrainingShot);
        // A scored shot gives one point.
        Assert.Equal(1, Scene.Game.currentTrainingPoints);
        Host.Run(2f);

        // Round 2: the pause stops the clock; then the time runs out and the round is lost.
        Play.Press(ClickType.PauseTraining);
        Assert.Equal(GameState.InTrainingPause, Gui.gameState);
        string clock = Gui.TrainingTimeLabel.text;
        // Five seconds in the pause leave the clock label unchanged.
        Host.Run(5f);
        Assert.Equal(clock, Gui.TrainingTimeLabel.text);
        Play.Press(ClickType.PreviousGUI);
        Assert.Equal(GameState.InTraining, Gui.gameState);
        // Thirty seconds unpaused run out round 2's clock, which gives no point and moves the
        // round counter to 2.
        Host.Run(30f);
        Assert.Equal(1, Scene.Game.currentTrainingPoints);
        Assert.Equal(2, Scene.Game.currentTrainingRound);

        // Round 3 won: 2 points, base 3.
        Host.Run(2f);
        Play.Press(ClickType.TrainingShot);
        // The feedback shows drill 0's table (3, 1, 1, 0, 1, 0) times base 3: shoot +9, and
        // stamina, speed and control +3 each.
        Host.Run(3f);
        Assert.Equal(GameState.TrainingFeedback, Gui.gameState);
        Assert.Equal(new[] { 109, 103, 103, 100, 103, 100 }, Skills());
        Assert.Equal("Shoot (+9%)", Gui.TrainingResultShootTitleLabel.text);
        Assert.Equal("Defense (+0%)", Gui.TrainingResultDefenseTitleLabel.text);

        // Drill 2 with the stick: the character runs north and takes the opponent's ball.
        Play.Press(ClickType.StartTraining2);
        Play.Press(ClickType.CloseNotification);
        ETCInput.HeldDirection = new Vector2(1f, 0f);
        Host.Run(5f);
        // Five seconds holding the stick win the ball for one point, and the second drill takes
        // another 0.2 of energy.
        Assert.Equal(1, Scene.Game.currentTrainingPoints);
        Assert.Equal(energy - 0.4f, Data.PlayerEnergy(), 3);
    }

    [Fact]
    public void Training_NeedsEnergy()
    {
        Play.Start();
        Play.Press(ClickType.TrainingMenu);
        // The 0.19 is set after entering the menu, just below the 0.2 a drill costs.
        PlayerPrefs.SetFloat("energy", 0.19f);
        Play.Press(ClickType.StartTraining1);
        Assert.Equal("You don't have enough energy.", Gui.NotificationWindowMessageLabel.text);
        Assert.Equal(GameState.TrainingMenu, Gui.gameState);
        // The refused drill leaves the training objects off and the energy untouched.
        Assert.False(Scene.Game.TrainingParentObject.activeSelf);
        Assert.Equal(0.19f, Data.PlayerEnergy());
        Play.Press(ClickType.CloseNotification);

        // Exactly 0.2 is enough, and all of it is taken.
        PlayerPrefs.SetFloat("energy", 0.2f);
        Play.Press(ClickType.StartTraining1);
        Assert.Equal(GameState.InTraining, Gui.gameState);
        Assert.Equal(0f, Data.PlayerEnergy());
    }

    [Fact]
    public void Training_GainsByScore()
    {
        Play.Start();
        // bases[points] multiplies each drill's table: 0 points still give base 1, and 3 points
        // give 5.
        int[] bases = { 1, 2, 3, 5 };
        int[][] tables = { new[] { 3, 1, 1, 0, 1, 0 }, new[] { 0, 1, 1, 0, 2, 2 }, new[] { 0, 1, 1, 3, 0, 1 } };
        for (int drill = 0; drill < 3; drill++)
        {
            for (int points = 0; points < 4; points++)
            {
                int[] before = Skills();
                // EndTraining runs directly with the chosen drill and points, skipping play; 3.1
                // seconds bring it to the feedback screen.
                Scene.Game.currentTraining = drill;
                Scene.Game.currentTrainingPoints = points;
                Scene.Game.StartCoroutine("EndTraining");
                Host.Run(3.1f);
                int[] after = Skills();
                for (int i = 0; i < 6; i++)
                    Assert.True(after[i] - before[i] == tables[drill][i] * bases[points], "drill " + drill + ", points " + points + ", skill " + i);
                // The pass title shows the same gain; drill 1 with 3 points reads Pass (+10%).
                Assert.Equal("Pass (+" + tables[drill][5] * bases[points] + "%)", Gui.TrainingResultPassTitleLabel.text);
            }
        }
        Assert.Equal(GameState.TrainingFeedback, Gui.gameState);
    }

    [Fact]
    public void Physio()
    {
        Play.Start();
        Play.Career();
        StoreInventory.GiveItem("currency_main", 2500);
        int coins = Play.Coins();
        // AddPlayerFadiga adds to the current value, so adding the difference sets fatigue to
        // exactly 0.8.
        Data.AddPlayerFadiga(0.8f - Data.PlayerFadiga());
        Play.Press(ClickType.TrainingMenu);
        Play.Press(ClickType.Physio);
        // Physio costs 1000 coins and removes 0.5 fatigue, from 0.8 to 0.3, and the currency label
        // and slider follow.
        Assert.Equal(coins - 1000, Play.Coins());
        Assert.Equal("$ " + Play.Coins(), Gui.CurrencyLabel.text);
        Assert.Equal(0.3f, Data.PlayerFadiga(), 3);
        Assert.Equal(GameState.TrainingMenu, Gui.gameState);
        Assert.True(Gui.FadigaSlider.value < 0.5f);
    }

    [Fact]
    public void PlayerStats()
    {
        Play.Start();
        Play.Career(3);
        Data.SetPlayerName("Rui");
        // Skills 250, 320, 130, 100, 100, 100: a mean of 1.67, level 2.
        PlayerPrefs.SetInt("shoot", 250);
        PlayerPrefs.SetInt("pass", 320);
        PlayerPrefs.SetInt("control", 130);
        foreach (string s in new[] { "stamina", "speed", "defense" })
            PlayerPrefs.SetInt(s, 100);
        Data.AddPlayerGoals(7);
        PlayerPrefs.SetInt("player-trophy-4", 1);
        Play.Press(ClickType.PlayerStats);
        Assert.Equal(GameState.PlayerStats, Gui.gameState);
        Assert.Equal("Rui", Gui.PlayerStatsNameLabel.text);
        Assert.Equal("Level 2 - Goals: 7", Gui.PlayerStatsClassLabel.text);
        Data.AddPlayerExperience(1);
        // Experience reads 2 before this add, so it reads 3 after.
        Assert.Equal(3, Data.PlayerExperience());
        int club = Data.PlayerTeamID();
        Assert.InRange(club, 30, 39);
        Assert.Equal(Data.Teams(3)[club - 30].TeamName + " (" + Data.Leagues()[3].LeagueName + ")", Gui.PlayerStatsTeamLabel.text);
        // Each level is the skill's hundreds: 250 gives 2, 130 gives 1, 320 gives 3. The sliders
        // show the remainder: 50, 30 and 20 out of 100.
        Assert.Equal(new[] { "2", "1", "1", "1", "1", "3" }, new[] { Gui.PlayerStatsShootLevelLabel.text, Gui.PlayerStatsStaminaLevelLabel.text,
            Gui.PlayerStatsSpeedLevelLabel.text, Gui.PlayerStatsDefenseLevelLabel.text, Gui.PlayerStatsControlLevelLabel.text, Gui.PlayerStatsPassLevelLabel.text });
        Assert.Equal(0.5f, Gui.PlayerStatsShootSlider.value, 3);
        Assert.Equal(0.3f, Gui.PlayerStatsControlSlider.value, 3);
        Assert.Equal(0.2f, Gui.PlayerStatsPassSlider.value, 3);
        // Only trophy 4 was set, so only its sprite is on.
        Assert.True(Gui.PlayerStatsTrophySprites[4].enabled);
        Assert.False(Gui.PlayerStatsTrophySprites[3].enabled);
    }

    [Fact]
    public void Store()
    {
        Play.Start();
        Play.Career();
        // Starting energy of 0.3 plus product_a's 0.7 reaches exactly 1.
        PlayerPrefs.SetFloat("energy", 0.3f);
        Data.AddPlayerFadiga(0.6f);
        // Enough for every product once: two at 1250, six at 2500.
        int start = Play.Coins();
        StoreInventory.GiveItem("currency_main", 17500);
        Func<float>[] effects = { Data.PlayerEnergy, () => -Data.PlayerFadiga(), () => Data.PlayerSpeed(), () => Data.PlayerStamina(),
            () => Data.PlayerShoot(), () => Data.PlayerDefense(), () => Data.PlayerControl(), () => Data.PlayerPass() };
        // The expected gains in product order a-h are energy +0.7, fatigue -0.6 (negated in
        // effects), then +100 each to speed, stamina, shoot, defense, control and pass.
        float[] gains = { 0.7f, 0.6f, 100, 100, 100, 100, 100, 100 };
        for (int i = 0; i < 8; i++)
        {
            string id = "product_" + (char)('a' + i);
            // ProductA + i walks products a to h, so those ClickType values run consecutively.
            Play.Press(ClickType.ProductA + i);
            VirtualItem item = StoreInfo.GetItemByItemId(id);
            Assert.Equal(item.Description, Gui.StoreProductLabel.text);
            Assert.Equal(i < 2 ? "$ 1250" : "$ 2500", Gui.StoreProductLPrice.text);
            Assert.Equal(id, Gui.StoreProductSprite.spriteName);
            float before = effects[i]();
            Play.Press(ClickType.StoreBuyProduct);
            Assert.True(Math.Abs(effects[i]() - before - gains[i]) < 0.001f, id + " effect");
            Assert.Equal("Thank you! Your purchase was successful.", Gui.NotificationWindowMessageLabel.text);
            // The item's balance reads 0 after a successful buy.
            Assert.Equal(0, StoreInventory.GetItemBalance(id));
            Play.Press(ClickType.CloseNotification);
        }
        // The 2500 + 15000 = 17500 given is all spent, which leaves the starting balance.
        Assert.Equal(start, Play.Coins());
        Assert.Equal("$ " + start, Gui.CurrencyLabel.text);

        // Not affordable: the market opens under a notice, nothing changes.
        StoreInventory.TakeItem("currency_main", start);
        Play.Press(ClickType.ProductC);
        Play.Press(ClickType.StoreBuyProduct);
        Assert.True(Play.Showing(Gui.panelsMarketStore));
        Assert.Equal("You don't have enough $ to buy this item.", Gui.NotificationWindowMessageLabel.text);
        // Speed stays at 100, where product_c's purchase in the loop left it.
        Assert.Equal(100, Data.PlayerSpeed());
    }

    [Fact]
    public void Market()
    {
        Play.Start();
        Play.Career();
        int coins = Play.Coins();
        Play.Press(ClickType.ShowMarketPurchase);
        Assert.True(Play.Showing(Gui.panelsMarketStore));
        // The market is an overlay, so gameState stays Championships.
        Assert.Equal(GameState.Championships, Gui.gameState);
        // With MarketPaid off, the four market buttons change no balance, grant no no_ads and show
        // no notice.
        foreach (ClickType t in new[] { ClickType.MarketPurchaseA, ClickType.MarketPurchaseB, ClickType.MarketPurchaseC, ClickType.MarketPurchaseD })
            Play.Press(t);
        Assert.Equal(coins, Play.Coins());
        Assert.Equal(0, StoreInventory.GetItemBalance("no_ads"));
        Assert.False(Play.Showing(Gui.panelsNotificationWindow));
        Play.Press(ClickType.CloseMarketPurchase);
        Assert.False(Play.Showing(Gui.panelsMarketStore));
        Assert.Equal(GameState.Championships, Gui.gameState);
    }

    [Fact]
    public void Market_PaidBySwitch()
    {
        Play.Start();
        Play.Press(ClickType.ShowMarketPurchase);
        // MarketPaid is static, so the finally block resets it for the tests that follow.
        SoomlaStore.MarketPaid = true;
        try
        {
            // Packs A-C add 10000, 50000 and 150000, 210000 in all; the label is checked after the
            // notice closes.
            int[] packs = { 10000, 50000, 150000 };
            int coins = 0;
            for (int i = 0; i < 3; i++)
            {
                Play.Press(ClickType.MarketPurchaseA + i);
                coins += packs[i];
                Assert.Equal(coins, Play.Coins());
                Assert.Equal("Thank you! Your purchase was successful.", Gui.NotificationWindowMessageLabel.text);
                Play.Press(ClickType.CloseNotification);
                Assert.Equal("$ " + coins, Gui.CurrencyLabel.text);
            }
            // Pack D grants no_ads and no coins.
            Play.Press(ClickType.MarketPurchaseD);
            Assert.Equal(1, StoreInventory.GetItemBalance("no_ads"));
            Assert.Equal(coins, Play.Coins());
        }
        finally
        {
            SoomlaStore.MarketPaid = false;
        }
    }
}
