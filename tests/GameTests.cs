/*
 * Runs whole scenes through the engine's frame loop and checks menus, level setup, enemy and
 * civilian behaviour, scoring, saved data and controls. The constructor resets shared static state
 * before every test: console output is captured, PlayerPrefs is wiped (which also rewrites its
 * backing file), the chosen level goes back to 1, and the scenes are registered. Helpers load a
 * scene by requesting it and then running frames, because the swap happens only at the end of a
 * frame. Tests run one at a time because they all share these statics and the single prefs file.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Loads the example's scenes and runs frames as the program does.
/// </summary>
public class GameTests
{
    /// <summary>
    /// Receives everything written to the console once the constructor redirects it, so tests can
    /// search it for sound and ad messages.
    /// </summary>
    readonly StringWriter log = new StringWriter();

    /// <summary>
    /// xUnit builds a new instance for each test, so this reset runs before every test and coin,
    /// level-open and bonus checks start from the default values.
    /// </summary>
    public GameTests()
    {
        Console.SetOut(log);
        PlayerPrefs.DeleteAll();
        LevelSelection.LevelSelect = 1;
        MoveTowardsCamera.showAllEnemies = false;
        Scenes.Register();
    }

    static GameObject Find(string name) => Scenes.Find(name);

    /// <summary>
    /// LoadScene only records the pending scene; running 0.3 seconds of frames lets the swap happen
    /// at a frame end and gives the new scene's start-up and early timed steps that long to run.
    /// </summary>
    static void Load(string scene)
    {
        SceneManager.LoadScene(scene);
        Engine.Run(0.3f);
    }

    /// <summary>
    /// The level is set before loading, so gameplay reads the chosen level as it starts; the new
    /// scene's GameState is then returned.
    /// </summary>
    static GameState Play(int level)
    {
        LevelSelection.LevelSelect = level;
        Load("Gameplay");
        return GameState.Instance;
    }

    /// <summary>
    /// Acts as the player's shot: the damage, a default hit, a forward force, the player as the
    /// shooter and a body part name, where "Head" is what counts as a headshot in the tests below.
    /// </summary>
    static void Shoot(string name, string bodyPart, float damage) =>
        Find(name).GetComponent<DamageHandler>().ApplyDamage(damage, new RaycastHit(), Vector3.forward, Find("Player"), bodyPart);

    static string Text(string name) => Find(name).GetComponent<Text>().text;

    static HealthManager Health(string name) => Find(name).GetComponent<HealthManager>();

    [Fact]
    public void MainMenuKeyRWipesDataAndPlayOpensGameplay()
    {
        // Coins saved first prove that pressing R clears stored data; one Frame after the key
        // press is enough for it to be handled.
        GameData.SaveCoin(50);
        Load("MainMenu");
        Engine.PressKey(KeyCode.R);
        Engine.Frame();
        Assert.Equal(0, GameData.LoadCoin());
        // Play shows the loading screen at once, but the scene changes only after the next frame.
        Find("MainMenu").SendMessage("Play");
        Assert.True(Find("Loading").activeSelf);
        Engine.Frame();
        Assert.Equal("Gameplay", SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void LevelSelectionRefusesALockedLevelAndGameplayPlaysTheChosenOne()
    {
        Load("MainMenu");
        // Only level 1 is open on wiped prefs, so selecting 3 is refused and the choice stays at
        // 1; once LevelOpen is 3, the same call is accepted and gameplay builds the Level3 prefab.
        Find("MainMenu").SendMessage("SelectLevel", 3);
        Assert.Equal(1, LevelSelection.LevelSelect);
        PlayerPrefs.SetInt("LevelOpen", 3);
        Find("MainMenu").SendMessage("SelectLevel", 3);
        Load("Gameplay");
        Assert.Equal(3, GameLevel.instance.levelNo);
        Assert.NotNull(Find("Level3(Clone)"));
    }

    [Fact]
    public void RegularLevelIsSetUpAtItsSpawnerByDayWithTheSingularMission()
    {
        // Level 3 example: the label pads the number to "03", the reward reads 300, one kill is
        // asked for with the singular noun, the player stands on Spawner3, and day light and
        // skybox are used.
        Play(3);
        Assert.Equal("Day 03", Text("LevelNo"));
        Assert.Equal("300", Text("Reward"));
        Assert.Equal("Kill 1 zoombie before a human die", Text("MissionDetail"));
        Assert.Equal(Find("Spawner3").transform.position, Find("Player").transform.position);
        Assert.True(Find("DayLight").activeSelf && !Find("NightLight").activeSelf);
        Assert.Equal("DaySkybox", RenderSettings.skybox.name);
        Assert.True(Find("ZoombieFindBtn").activeSelf);
    }

    [Fact]
    public void NightLevelHasThePluralMission()
    {
        // Level 4 is a night level asking for two kills, so the mission text uses the plural, and
        // the night light and skybox replace the day ones.
        Play(4);
        Assert.Equal("Kill 2 zoombies before a human die", Text("MissionDetail"));
        Assert.True(Find("NightLight").activeSelf && !Find("DayLight").activeSelf);
        Assert.Equal("NightSkybox", RenderSettings.skybox.name);
    }

    [Fact]
    public void BonusLevelsFollowTheCounterAndItWrapsAfterTheLastBonusPrefab()
    {
        // With the bonus counter at its default of 1, level 5 is a bonus level: it builds
        // BonusLevel1, hides the zombie finder and moves the counter to 2.
        Play(5);
        Assert.Equal("Bonus Level ", Text("LevelNo"));
        Assert.Equal("300", Text("Reward"));
        Assert.NotNull(Find("BonusLevel1(Clone)"));
        Assert.False(Find("ZoombieFindBtn").activeSelf);
        Assert.Equal(2, GameData.LoadBonusLevelPref());
        // With the counter now at 2, level 5 plays as a regular day level.
        Play(5);
        Assert.Equal("Day 05", Text("LevelNo"));
        // Level 10 uses BonusLevel2, and the counter then goes back to 1.
        Play(10);
        Assert.NotNull(Find("BonusLevel2(Clone)"));
        Assert.Equal(1, GameData.LoadBonusLevelPref());
    }

    [Fact]
    public void MissionStartSwitchesControlsOnWalksCiviliansAndFadesIn()
    {
        // PlayBtn starts the mission at once: controls show and the mission statement hides.
        GameState state = Play(1);
        state.PlayBtn();
        Assert.True(state.isMissionStart);
        Assert.True(Find("Controls").activeInHierarchy);
        Assert.False(Find("MissionStatement").activeSelf);
        Image fade = UnityEngine.Object.FindObjectOfType<LevelLoadFade>().GetComponent<Image>();
        // The fade is about half done at 0.35 seconds and the fade object is gone by 0.85.
        Engine.Run(0.35f);
        Assert.InRange(fade.color.a, 0.3f, 0.7f);
        Engine.Run(0.5f);
        Assert.False(fade);
        // A position other than (0, 0, 10) shows that Civilian1 has walked since the mission
        // started.
        Assert.NotEqual(new Vector3(0, 0, 10), Find("Civilian1").transform.position);
    }

    [Fact]
    public void EnemyWalksItsPathToTheCivilianAndKillsIt()
    {
        GameState state = Play(1);
        MoveTowards enemy = Find("FemaleZombie1").GetComponent<MoveTowards>();
        // Before the mission starts, the enemy already reaches (-3, 0, 22) within a second; after
        // PlayBtn, pointCount is 1 at 3 seconds, and by 9 seconds the enemy has caught and killed
        // Civilian1, ending the game.
        Engine.Run(1);
        Assert.Equal(new Vector3(-3, 0, 22), enemy.transform.position);
        state.PlayBtn();
        Engine.Run(3);
        Assert.Equal(1, enemy.pointCount);
        Engine.Run(6);
        Assert.True(enemy.caughtCivilian);
        Assert.True(Health("Civilian1").playerDead);
        Assert.True(state.isGameOver);
    }

    [Fact]
    public void EnemiesHoldForTheSlowMotionBulletAndStopWhenTheCivilianIsDead()
    {
        GameState state = Play(2);
        // MaleZombie2 does not move while a slow-motion bullet is in flight and may move again
        // once the flag is cleared; a 100 blow that kills the civilian turns its canMove off
        // within a tenth of a second.
        FPSPlayer.instance.isSlowMotionBullet = true;
        state.PlayBtn();
        Engine.Run(1);
        Assert.False(Find("MaleZombie2").GetComponent<MoveTowards>().isMoving);
        FPSPlayer.instance.isSlowMotionBullet = false;
        Engine.Run(1);
        Assert.True(Find("MaleZombie2").GetComponent<MoveTowards>().canMove);
        Find("FemaleZombie1").GetComponent<EnemyAI>().AttackDamage(100);
        Engine.Run(0.1f);
        Assert.False(Find("MaleZombie2").GetComponent<MoveTowards>().canMove);
    }

    [Fact]
    public void PlayersShotHurtsAndAKillingHeadshotAtZeroHealthCountsAndRagdolls()
    {
        Play(1);
        // The health bar must point toward the player, with a direction difference under 0.01.
        Transform bar = Find("FemaleZombie1").GetComponent<DamageHandler>().healthCanvas.transform;
        Vector3 toPlayer = (Find("Player").transform.position - bar.position).normalized;
        Assert.True(Vector3.Distance(toPlayer, bar.forward) < 0.01f);
        // A 40 body shot leaves 60 health and a 0.6 fill, and the bar stays visible.
        Shoot("FemaleZombie1", "Body", 40);
        Assert.Equal(60, Health("FemaleZombie1").currentHealth);
        Assert.Equal(0.6f, bar.GetComponent<Image>().fillAmount, 3);
        Assert.True(bar.gameObject.activeSelf);
        // The 60 headshot takes health to 0. It counts one headshot, shows its image, turns the
        // Animator off through the ragdoll and hides the bar.
        Shoot("FemaleZombie1", "Head", 60);
        Assert.Equal(1, GamePoints.instance.headShotsCount);
        Assert.True(Find("HeadshotImage").activeSelf);
        Assert.False(Find("FemaleZombie1").GetComponent<Animator>().enabled);
        Assert.False(bar.gameObject.activeSelf);
    }

    [Fact]
    public void EnemysBlowHurtsTheCivilianAndASwingStillPendingStrikesAgain()
    {
        Play(1);
        EnemyAI enemy = Find("FemaleZombie1").GetComponent<EnemyAI>();
        // A 40 blow takes Civilian1 from 100 to 60 and leaves it alive; with isAttacking set,
        // CheckAttackStatus lets the pending swing strike again, and after 1.1 seconds the target
        // is dead and isAttacking is cleared.
        enemy.AttackDamage(40);
        Assert.Equal(60, Health("Civilian1").currentHealth);
        Assert.True(enemy.isTargetAlive());
        enemy.isAttacking = true;
        enemy.CheckAttackStatus();
        Engine.Run(1.1f);
        Assert.False(enemy.isTargetAlive());
        Assert.False(enemy.isAttacking);
    }

    [Fact]
    public void CivilianKilledByAnEnemyEndsTheGameAndTheFinishCameraGoesToIt()
    {
        GameState state = Play(1);
        state.PlayBtn();
        Engine.Run(1);
        // A 100 blow kills Civilian1 at once. The game ends, the death sound is logged, the Blood
        // child shows, the body stays where it fell and the finish camera reaches
        // cameraFollowPoint within 3 seconds.
        Find("FemaleZombie1").GetComponent<EnemyAI>().AttackDamage(100);
        Assert.True(state.isGameOver);
        Assert.Contains("Sound: HumanDeath_Male", log.ToString());
        Assert.True(Find("Civilian1").transform.Find("Blood").gameObject.activeSelf);
        Vector3 stopped = Find("Civilian1").transform.position;
        Engine.Run(3);
        Assert.Equal(stopped, Find("Civilian1").transform.position);
        Assert.Equal(Find("cameraFollowPoint").transform.position, Find("FinishCamera").transform.position);
    }

    [Fact]
    public void CivilianKilledByThePlayerCostsOneHundredCoinsOnlyWhenTheyCoverItEvenAfterSuccessWithoutAGameOver()
    {
        // Worked costs: 150 coins minus 100 leaves 50, and the killed-civilian image shows for
        // about a second.
        GameData.SaveCoin(150);
        Play(1);
        Shoot("Civilian1", "Body", 100);
        Assert.Equal(50, GameData.LoadCoin());
        Assert.True(Find("CivilianKilledImage").activeSelf);
        Engine.Run(1.1f);
        Assert.False(Find("CivilianKilledImage").activeSelf);
        // With only 50 coins, a second kill takes nothing and the finish camera stays at its start
        // of (0, 5, -15).
        Play(1);
        Shoot("Civilian1", "Body", 100);
        Assert.Equal(50, GameData.LoadCoin());
        Assert.Equal(new Vector3(0, 5, -15), Find("FinishCamera").transform.position);
        // After the zombie dies, success pays out by 2.1 seconds; the civilian kill then still
        // takes 100, leaving 70, and no game-over dialogue opens.
        GameState state = Play(1);
        Shoot("FemaleZombie1", "Body", 100);
        Engine.Run(2.1f);
        Shoot("Civilian1", "Body", 100);
        Engine.Run(0.1f);
        Assert.Equal(70, GameData.LoadCoin());
        Assert.False(state.gameOverDialogue.activeSelf);
    }

    [Fact]
    public void DeathIsHandledOnceHoweverManyHitsCome()
    {
        // Three lethal hits on the same enemy count only one kill.
        Play(2);
        for (int i = 0; i < 3; i++)
        {
            Shoot("FemaleZombie1", "Body", 100);
        }
        Assert.Equal(1, GamePlay.Instance.enemyKilled);
    }

    [Fact]
    public void KillCountGoesDownSlowMotionAtTheLastAndSuccessTwoSecondsAfter()
    {
        // Level 2 has two zombies. The counter drops from 2 to 1 and slow motion switches on when
        // only the last one is left. The success dialogue waits two seconds after the last kill:
        // it is hidden at 1.9 and shown at 2.1.
        GameState state = Play(2);
        Assert.Equal("2", Text("ZombiesLeft"));
        Assert.False(FPSPlayer.instance.isSlowMotionModeActive);
        Shoot("FemaleZombie1", "Body", 100);
        Assert.Equal("1", Text("ZombiesLeft"));
        Assert.True(FPSPlayer.instance.isSlowMotionModeActive);
        Shoot("MaleZombie2", "Body", 100);
        Engine.Run(1.9f);
        Assert.False(state.successDialogue.activeSelf);
        Engine.Run(0.2f);
        Assert.True(state.successDialogue.activeSelf);
        Assert.Equal(1, GamePoints.instance.objectiveCount);
    }

    [Fact]
    public void PointsShowForASecondAndTurnIntoSavedCoins()
    {
        // A headshot kill shows its image for one second. By 2.1 seconds the points have become
        // 130 saved coins, shown in the success total and the coin bar.
        Play(1);
        Shoot("FemaleZombie1", "Head", 100);
        Engine.Run(0.9f);
        Assert.True(Find("HeadshotImage").activeSelf);
        Engine.Run(0.2f);
        Assert.False(Find("HeadshotImage").activeSelf);
        Engine.Run(1);
        Assert.Equal(130, GameData.LoadCoin());
        Assert.Equal("130", Text("SuccessTotal"));
        Assert.Equal("130", Text("CoinBar"));
        Find("NotEnoughCoinDlg").SetActive(true);
        // Adding 500 raises the bar to 630 and closes an open not-enough-coins dialog within 0.2
        // seconds.
        GamePoints.instance.AddCoins(500);
        Assert.Equal("630", Text("CoinBar"));
        Engine.Run(0.2f);
        Assert.False(Find("NotEnoughCoinDlg").activeSelf);
    }

    [Fact]
    public void GameOverPlaysTheFinishSoundShowsTheDialogueAfterTheDelayThenAnAd()
    {
        GameState state = Play(1);
        // GameOver(1) plays the finish clip at once, but the dialogue, with a total of 0, appears
        // only after the 1-second delay; the interstitial ad is logged later, within 3 seconds.
        state.GameOver(1);
        Assert.Same(state.levelFinishSound, state.mainAudiosSource.clip);
        Engine.Run(0.9f);
        Assert.False(state.gameOverDialogue.activeSelf);
        Engine.Run(0.2f);
        Assert.True(state.gameOverDialogue.activeSelf);
        Assert.False(state.missionStatement.activeSelf);
        Assert.Equal("0", Text("GameOverTotal"));
        Assert.DoesNotContain("Interstitial", log.ToString());
        Engine.Run(2);
        Assert.Contains("Interstitial ad shown", log.ToString());
    }

    [Fact]
    public void SuccessOpensTheNextLevelButLevelOpenNeverFallsAndBonusOpensNone()
    {
        // Worked order: success on 1 opens 2, and on 3 opens 4. Success on 2 would open 3, but 4
        // stays. Level 5 is a bonus level while the counter is 1 and opens nothing, so LevelOpen
        // ends at 4.
        foreach (int level in new[] { 1, 3, 2, 5 })
        {
            Play(level).LevelSuccess();
            Engine.Frame();
        }
        Assert.Equal(4, PlayerPrefs.GetInt("LevelOpen"));
    }

    [Fact]
    public void PauseStopsTimeAndHidesTheUiAndZoomScreenResumeBringsThemBack()
    {
        GameState state = Play(1);
        state.PlayBtn();
        // Resume with zoomed set turns the zoom screen on before pausing. Pause then sets
        // timeScale to 0, hides HUD and zoom screen and freezes enemies; Resume brings back
        // timeScale 1 and both screens.
        FPSPlayer.instance.zoomed = true;
        state.Resume();
        state.Pause();
        Assert.Equal(0, Time.timeScale);
        Assert.True(state.pauseDialogue.activeSelf);
        Assert.False(Find("HUD").activeSelf || Find("ZoomScreen").activeSelf);
        Vector3 frozen = Find("FemaleZombie1").transform.position;
        Engine.Run(1);
        Assert.Equal(frozen, Find("FemaleZombie1").transform.position);
        state.Resume();
        Assert.Equal(1, Time.timeScale);
        Assert.False(state.pauseDialogue.activeSelf);
        Assert.True(Find("HUD").activeSelf && Find("ZoomScreen").activeSelf);
    }

    [Fact]
    public void ZoomScreenIsLeftAloneWhenThePlayerIsNotZoomed()
    {
        GameState state = Play(1);
        // UIVisibility(true) turns the zoom screen on only when the player is zoomed; here it is
        // not, so the screen stays off.
        state.UIVisibility(true);
        Assert.False(Find("ZoomScreen").activeSelf);
    }

    [Fact]
    public void SceneButtonsShowLoadingAndChangeScenes()
    {
        GameState state = Play(1);
        // Button sounds are written to the log. Restart shows loading, and one frame later a new
        // GameState exists. Next, homeBtn and SwitchScene("MainMenu") each reach the main menu
        // after one frame.
        state.PlayButtonSound();
        Assert.Contains("Sound: button", log.ToString());
        state.Restart();
        Assert.True(state.loading.activeSelf);
        Engine.Frame();
        Assert.NotSame(state, GameState.Instance);
        GameState.Instance.Next();
        Engine.Frame();
        Assert.Equal("MainMenu", SceneManager.GetActiveScene().name);
        Play(1).homeBtn();
        Engine.Frame();
        Assert.Equal("MainMenu", SceneManager.GetActiveScene().name);
        Play(1).SwitchScene("MainMenu");
        Engine.Frame();
        Assert.Equal("MainMenu", SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void ShowAllZoombiesCostsOneHundredCoinsAndShowsEachEnemyOnce()
    {
        // With 150 coins the call costs 100, and the finish camera visits each enemy in turn:
        // FemaleZombie1 by 2 seconds and MaleZombie2 by 5.
        GameData.SaveCoin(150);
        Play(2);
        GamePlay.Instance.ShowAllZoombies(Find("NotEnoughCoinDlg"));
        Assert.Equal(50, GameData.LoadCoin());
        Engine.Run(2);
        Assert.Equal(Find("FemaleZombie1").transform.position, Find("FinishCamera").transform.position);
        Engine.Run(3);
        Assert.Equal(Find("MaleZombie2").transform.position, Find("FinishCamera").transform.position);
        // Reloading resets the camera, which stays at (0, 5, -15) without the call; with 50 coins
        // the call opens the not-enough-coins dialog and takes nothing.
        Play(2);
        Engine.Run(2);
        Assert.Equal(new Vector3(0, 5, -15), Find("FinishCamera").transform.position);
        GamePlay.Instance.ShowAllZoombies(Find("NotEnoughCoinDlg"));
        Assert.True(Find("NotEnoughCoinDlg").activeSelf);
        Assert.Equal(50, GameData.LoadCoin());
    }

    [Fact]
    public void PlayerMovesSidewaysWhileAnArrowIsHeldWithinTheRange()
    {
        Play(1);
        Transform player = Find("Player").transform;
        HorizontalMovement movement = player.GetComponent<HorizontalMovement>();
        // Holding left gives x near -2 after one second and near 3 after six.
        movement.ButtonPressStatus("left");
        Engine.Run(1);
        Assert.InRange(player.position.x, -2.1f, -1.9f);
        Engine.Run(5);
        Assert.InRange(player.position.x, 3, 3.1f);
        // A second call with the same name releases that arrow. Right is held for one second and
        // then released, after which x settles near 1.
        movement.ButtonPressStatus("left");
        movement.ButtonPressStatus("right");
        Engine.Run(1);
        movement.ButtonPressStatus("right");
        Engine.Run(1);
        Assert.InRange(player.position.x, 0.9f, 1.1f);
    }

    [Fact]
    public void ArrowsAreHiddenOnlyOnLevelsFourTwelveFifteenAndEighteen()
    {
        Play(1);
        HorizontalMovement movement = Find("Player").GetComponent<HorizontalMovement>();
        // The arrow is switched on and Start is run again for each level: levels 4, 12, 15 and 18
        // hide it, while level 3 keeps it.
        foreach (int level in new[] { 3, 4, 12, 15, 18 })
        {
            Find("LeftArrow").SetActive(true);
            LevelSelection.LevelSelect = level;
            movement.Start();
            Assert.Equal(level == 3, Find("LeftArrow").activeSelf);
        }
    }

    [Fact]
    public void HandsGoToTheirTargetsWithTheWeightFollowingTheLoop()
    {
        Play(1);
        Animator animator = Find("Player").GetComponent<Animator>();
        // After 1.2 seconds the loop position (normalized time modulo 1) lies between 0.3 and 0.6.
        // Both hand IK weights equal it, and the IK positions match the hand targets.
        Engine.Run(1.2f);
        float loop = animator.GetCurrentAnimatorStateInfo(0).normalizedTime % 1;
        Assert.InRange(loop, 0.3f, 0.6f);
        Assert.Equal(loop, animator.GetIKPositionWeight(AvatarIKGoal.RightHand));
        Assert.Equal(loop, animator.GetIKPositionWeight(AvatarIKGoal.LeftHand));
        Assert.Equal(Find("RightHandTarget").transform.position, animator.GetIKPosition(AvatarIKGoal.RightHand));
        Assert.Equal(Find("LeftHandTarget").transform.position, animator.GetIKPosition(AvatarIKGoal.LeftHand));
    }

    [Fact]
    public void EnvironmentIsCopiedToItsReferencePointEachTimeItIsEnabled()
    {
        // The Environment copy sits at EnvPoint with a 90 degree yaw; disabling and re-enabling
        // the holder adds a second copy.
        Play(1);
        Transform env = Find("EnvInstaniation").transform;
        Transform copy = env.Find("Environment(Clone)");
        Assert.Equal(Find("EnvPoint").transform.position, copy.position);
        Assert.Equal(90, copy.eulerAngles.y, 3);
        env.gameObject.SetActive(false);
        env.gameObject.SetActive(true);
        Assert.Equal(2, env.childCount);
    }

    [Fact]
    public void SavedDataUsesItsKeysAndDefaults()
    {
        // On wiped prefs, the selected player and the bonus counter default to 1, and the other
        // values to 0.
        Assert.Equal(1, GameData.LoadSelectedPlayerPrefs());
        Assert.Equal(1, GameData.LoadBonusLevelPref());
        Assert.Equal(0, GameData.LoadCoin() + GameData.LoadRemoveAds() + GameData.CheckFirstOpening() + GameData.LoadPlayerPrefs(3));
        // Each save is checked against its raw key, which fixes the key names; for example, the
        // zoom fill for player 2 is stored under player2_zoom_Fill.
        GameData.SaveCoin(7);
        GameData.SavePowerUpsFill(2, "zoom", 5);
        GameData.SaveRemoveAds(1);
        GameData.SavePlayerPref(3, 1);
        GameData.SaveSelectedPlayerPref(2);
        GameData.SetFirstOpening(1);
        GameData.SaveBonusLevelPref(3);
        Assert.Equal(7, PlayerPrefs.GetInt("coins"));
        Assert.Equal(5, PlayerPrefs.GetInt("player2_zoom_Fill"));
        Assert.Equal(5, GameData.LoadPowerUpsFill(2, "zoom"));
        Assert.Equal(1, PlayerPrefs.GetInt("RemoveAds"));
        Assert.Equal(1, PlayerPrefs.GetInt("player3"));
        Assert.Equal(2, PlayerPrefs.GetInt("player"));
        Assert.Equal(1, PlayerPrefs.GetInt("firstOpened"));
        Assert.Equal(3, PlayerPrefs.GetInt("bonusLevels"));
    }
}
