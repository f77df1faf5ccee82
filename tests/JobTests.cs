using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityStandIn;
using Xunit;

// The tests share the engine's scene and the game's singletons.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class JobTests
{
    const string Owned = "Owned";
    const string Equipped = "Equipped";

    readonly Sprite _lockSprite = new Sprite();
    readonly Sprite _openSprite = new Sprite();
    Image _useImage;
    Image _infoImage;

    /// <summary>
    /// Each test starts from a new scene, new managers and a new player, because the tests share
    /// them; Chinese is the language unless a test changes it.
    /// </summary>
    public JobTests()
    {
        SceneManager.LoadScene("Test");
        foreach (Type type in new[] { typeof(GameManager), typeof(MoreManager), typeof(GdprManager) })
        {
            type.GetField("_instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
        }
        newPlayer();
        Time.timeScale = 1f;
        Engine.hasQuit = false;
        LocalizationText.dictionary1.Clear();
        LocalizationText.Curlanguage = LocalizationText.GameLanguage.Language_ZH;
    }

    // Job 1: agreement screen

    [Fact]
    public void AgreementGoesToMainSceneASecondAfterTheLastTick()
    {
        AgreeScene agree = agreeScreen();
        agree.agreeUse();
        runSeconds(0.5f);
        agree.agreeInfo();
        runSeconds(0.5f);
        // Unticking and ticking again at 1 s restarts the wait, so the scene changes at 2 s rather
        // than 1.5 s.
        agree.agreeUse();
        agree.agreeUse();
        runSeconds(0.75f);
        Assert.Equal("Test", SceneManager.GetActiveScene().name);
        runSeconds(0.25f);
        Assert.Equal("MainScene", SceneManager.GetActiveScene().name);
        Assert.True(PlayerInfo.Instance.isAgreeInfo);
    }

    /// <summary>
    /// The rows read as a priority: either GDPR flag wins, then a first run goes to MainScene, and
    /// only a returning player with the more view loaded goes to MoreScene.
    /// </summary>
    [Theory]
    [InlineData(true, false, false, true, "GdprScene")]
    [InlineData(false, true, false, true, "GdprScene")]
    [InlineData(false, false, true, true, "MainScene")]
    [InlineData(false, false, false, false, "MainScene")]
    [InlineData(false, false, false, true, "MoreScene")]
    public void AgreementChoosesTheSceneByGdprFirstRunAndMoreView(bool ipChecking, bool popupOn, bool firstTime, bool moreViewReady, string scene)
    {
        GdprManager.Instance.isGdprIpChecking = ipChecking;
        GdprManager.Instance.isGdprPopOn = popupOn;
        PlayerInfo.Instance.isFirstTime = firstTime;
        MoreManager.Instance.isMoreViewLoaded = moreViewReady;
        AgreeScene agree = agreeScreen();
        agree.agreeUse();
        agree.agreeInfo();
        runSeconds(1f);
        Assert.Equal(scene, SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void EachTickShowsItsImageAndBackQuitsUntilBothAreTicked()
    {
        AgreeScene agree = agreeScreen();
        agree.agreeUse();
        Assert.True(_useImage.enabled);
        // With only one box ticked, waiting changes nothing and the back key quits.
        runSeconds(2f);
        Assert.Equal("Test", SceneManager.GetActiveScene().name);
        pressBack();
        Assert.True(Engine.hasQuit);

        Engine.hasQuit = false;
        agree.agreeUse();
        Assert.False(_useImage.enabled);
        agree.agreeUse();
        agree.agreeInfo();
        Assert.True(_infoImage.enabled);
        pressBack();
        Assert.False(Engine.hasQuit);
    }

    // Job 2: alert popup

    [Fact]
    public void NetworkAlertPausesAndItsCancelCountsALossAndGoesToMainScene()
    {
        Text text;
        AlertPopup popup = alertPopup(out text);
        // Extra value 0 is the network alert, which pauses the game through Time.timeScale.
        UIManager.Instance.showPopup("AlertPopup", 0, false);
        Assert.True(popup.gameObject.activeSelf);
        Assert.Equal("The network is disconnected.", text.text);
        Assert.Equal(0f, Time.timeScale);

        popup.cancel();
        Assert.Equal(1f, Time.timeScale);
        Assert.Equal(1, PlayerInfo.Instance.lose);
        Assert.Equal("MainScene", SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void GameCenterAlertShowsItsTextAndTheBackKeyClosesIt()
    {
        Text text;
        AlertPopup popup = alertPopup(out text);
        UIManager.Instance.showPopup("AlertPopup", 1, false);
        Assert.Equal("Sign in to Game Center first.", text.text);
        Assert.Equal(1f, Time.timeScale);

        // Back on this alert counts no loss and keeps the scene.
        pressBack();
        Assert.False(popup.gameObject.activeSelf);
        Assert.Equal(0, PlayerInfo.Instance.lose);
        Assert.Equal("Test", SceneManager.GetActiveScene().name);
    }

    // Job 3: alert flash

    [Fact]
    public void AlertFlashPlaysItsSoundAndPulsesASecondEachWay()
    {
        AudioSource source = new GameObject().AddComponent<AudioSource>();
        spawn<SoundManager>("_audioSource", source);
        AudioClip alert = new AudioClip();
        AlertTween tween = build<AlertTween>("_soundAlert", alert);
        Image image = tween.gameObject.AddComponent<Image>();
        tween.gameObject.SetActive(true);
        Assert.Same(alert, source.clip);
        Assert.True(source.isPlaying);

        List<double> alphas = new List<double> { image.color.a };
        for (int frame = 0; frame < 7; frame++)
        {
            Engine.runFrame(0.5f);
            alphas.Add(Math.Round(image.color.a, 3));
        }
        // Frames are 0.5 s apart: the alpha climbs from 0 to 0.7 over frames 2 to 4 and falls back
        // over frames 5 to 7, a second each way.
        Assert.Equal(new[] { 0, 0, 0, 0.35, 0.7, 0.7, 0.35, 0 }, alphas);
    }

    // Job 4: Android bridge

    [Fact]
    public void EverySendReachesTheActivitysJavaSendWithItsArguments()
    {
        AndroidManager android = new AndroidManager();
        byte[] bytes = { 1, 2 };
        android.send(1);
        android.send(2, 3);
        android.send(3, "a");
        android.send(4, "b", 5);
        android.send(5, bytes);
        android.send(6, 7, bytes);
        android.send(7, "c", "d", "e");

        // The call list is kept between tests, so only the last seven calls are compared, in
        // order.
        List<KeyValuePair<string, object[]>> calls = Engine.activityCalls.GetRange(Engine.activityCalls.Count - 7, 7);
        Assert.All(calls, call => Assert.Equal("send", call.Key));
        object[][] expected =
        {
            new object[] { 1 }, new object[] { 2, 3 }, new object[] { 3, "a" }, new object[] { 4, "b", 5 },
            new object[] { 5, bytes }, new object[] { 6, 7, bytes }, new object[] { 7, "c", "d", "e" }
        };
        Assert.Equal(expected, calls.Select(call => call.Value));
    }

    [Fact]
    public void AndroidQueriesGiveTheDeviceIdOrEmptyAndFixedCodes()
    {
        AndroidManager android = new AndroidManager();
        object[] asked = null;
        Engine.answerJavaStatic("com.velrovo.plugins.Reward", "getDeviceUuid", args => { asked = args; return "device-7"; });
        Assert.Equal("device-7", android.getUUID());
        // The current activity is passed to the Java call as its first argument.
        Assert.Same(Engine.currentActivity, asked[0]);

        Engine.answerJavaStatic("com.velrovo.plugins.Reward", "getDeviceUuid", args => null);
        // A null device id comes back as an empty string.
        Assert.Equal("", android.getUUID());
        Assert.Equal("none", android.getNationalCode());
        Assert.Equal("en", android.getLanguageCode());
        Assert.Equal("1.0.0", android.getVersionName());
    }

    // Job 5: attendance reward

    [Fact]
    public void AttendanceRecordsTodayAndGivesADiamond()
    {
        PlayerInfo.Instance.Diamond = 4;
        spawn<AttendancePopup>();
        DateTime today = DateTime.Today;
        Assert.Equal((today - DateTime.MinValue).Days, PlayerInfo.Instance.attendanceDay);
        Assert.Equal(5, PlayerInfo.Instance.Diamond);
    }

    // Job 6: ball data

    [Theory]
    [InlineData("en-US")]
    [InlineData("de-DE")]
    public void BallDataGivesEachBallItsPowerRow(string culture)
    {
        CultureInfo deviceCulture = CultureInfo.CurrentCulture;
        // A comma is the decimal mark under de-DE, so the table must parse the same under both
        // cultures.
        CultureInfo.CurrentCulture = new CultureInfo(culture);
        // Clearing the cached table makes BallDataById read it again under this culture.
        typeof(Ball).GetField("_data", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
        Dictionary<int, BallData> data = Ball.BallDataById;
        CultureInfo.CurrentCulture = deviceCulture;
        Assert.Equal(Enumerable.Range(0, 10), data.Keys.OrderBy(ball => ball));
        Assert.Equal(new[] { 0.5f, 1f, 10f }, new[] { data[0].triggerSize, data[0].bonusTriggerSize, data[0].force });
        Assert.Equal(new[] { 1f, 2f, 30f }, new[] { data[9].triggerSize, data[9].bonusTriggerSize, data[9].force });
    }

    // Job 7: ball shop button

    [Fact]
    public void BallButtonBuysAndEquipsABallAndEveryButtonRefreshes()
    {
        PlayerInfo.Instance.Gold = 20000;
        BallButton first = ballButton(0, 0, false);
        BallButton button = ballButton(3, 12500, false);
        Assert.True(field<GameObject>(button, "_btnBuy").activeSelf);
        Assert.False(field<GameObject>(button, "_btnOwned").activeSelf);
        Assert.Equal("12,500", field<Text>(button, "_txtPrice").text);
        Assert.Equal(Equipped, field<Text>(first, "_txtOwned").text);

        // Buying takes the price: 20000 - 12500 leaves 7500.
        button.purchaseBall();
        Assert.Equal(7500, PlayerInfo.Instance.Gold);
        Assert.True(PlayerInfo.Instance.isOwnedBall(3));
        Assert.False(field<GameObject>(button, "_btnBuy").activeSelf);
        Assert.Equal(Owned, field<Text>(button, "_txtOwned").text);

        // Every button refreshes, so the first one drops from Equipped to Owned.
        button.equipBall();
        Assert.Equal(3, PlayerInfo.Instance.equipBall);
        Assert.True(field<GameObject>(button, "_equip").activeSelf);
        Assert.Equal(Equipped, field<Text>(button, "_txtOwned").text);
        Assert.False(field<GameObject>(first, "_equip").activeSelf);
        Assert.Equal(Owned, field<Text>(first, "_txtOwned").text);
    }

    [Fact]
    public void ShortGoldOpensChoicePopupTwoInTheShopAndFourInGame()
    {
        ChoicePopup choice = build<ChoicePopup>();
        spawn<UIManager>("_popups", new List<UIScreen> { choice });
        // A new player has 0 gold, short of 500: the shop button opens ChoicePopup with extra
        // value 2, the in-game one with 4, and nothing is bought.
        ballButton(3, 500, false).purchaseBall();
        Assert.True(choice.gameObject.activeSelf);
        Assert.Equal(2, field<int>(choice, "_extraValue"));
        ballButton(4, 500, true).purchaseBall();
        Assert.Equal(4, field<int>(choice, "_extraValue"));
        Assert.False(PlayerInfo.Instance.isOwnedBall(3));
        Assert.Equal(0, PlayerInfo.Instance.Gold);
    }

    [Fact]
    public void UnaffordableBuyIsGreyedOnlyInAMultiplayerGame()
    {
        GameManager.Instance.gameMode = GameManager.GameModeType.MULTI;
        Button inGame = field<GameObject>(ballButton(3, 500, true), "_btnBuy").GetComponent<Button>();
        Button shop = field<GameObject>(ballButton(4, 500, false), "_btnBuy").GetComponent<Button>();
        Assert.False(inGame.interactable);
        Assert.True(shop.interactable);

        // Each check follows a Gold set, which refreshes the button under the mode then in force:
        // offline never greys it, multiplayer greys it below the price, and 500 of 500 is enough.
        GameManager.Instance.gameMode = GameManager.GameModeType.OFFLINE;
        PlayerInfo.Instance.Gold = 0;
        Assert.True(inGame.interactable);
        GameManager.Instance.gameMode = GameManager.GameModeType.MULTI;
        PlayerInfo.Instance.Gold = 400;
        Assert.False(inGame.interactable);
        PlayerInfo.Instance.Gold = 500;
        Assert.True(inGame.interactable);
    }

    [Fact]
    public void PlayerTwoOfAnOfflineGameEquipsTheEnemyBall()
    {
        GameManager.Instance.gameMode = GameManager.GameModeType.OFFLINE;
        Game game = spawn<Game>();
        game.currentPlayer = 2;
        PlayerInfo.Instance.setOwnedBall(3);
        PlayerInfo.Instance.setOwnedBall(5);
        BallButton zero = ballButton(0, 0, true);
        BallButton three = ballButton(3, 0, true);
        BallButton five = ballButton(5, 0, true);

        // With player 2 of an offline game current, the pick goes to the enemy ball and the
        // player's own ball stays 0.
        three.equipBall();
        Assert.Equal(3, GameManager.Instance.enemyBallType);
        Assert.Equal(0, PlayerInfo.Instance.equipBall);
        Assert.True(field<GameObject>(three, "_equip").activeSelf);
        Assert.False(field<GameObject>(zero, "_equip").activeSelf);

        game.currentPlayer = 1;
        five.equipBall();
        Assert.Equal(5, PlayerInfo.Instance.equipBall);
        Assert.Equal(3, GameManager.Instance.enemyBallType);
        Assert.True(field<GameObject>(five, "_equip").activeSelf);
        // The _equip marks follow the ball of the player whose turn it is.
        Assert.False(field<GameObject>(three, "_equip").activeSelf);

        game.currentPlayer = 2;
        // In ShopScene the button equips the player's own ball although player 2 is still current.
        SceneManager.LoadScene("ShopScene");
        ballButton(3, 0, false).equipBall();
        Assert.Equal(3, PlayerInfo.Instance.equipBall);
    }

    [Fact]
    public void AnUnownedBallCannotBeEquippedUntilAVideoGivesIt()
    {
        BallButton button = ballButton(6, 90000, false);
        button.equipBall();
        Assert.Equal(0, PlayerInfo.Instance.equipBall);

        button.PlayVideoGetBall();
        Assert.True(PlayerInfo.Instance.isOwnedBall(6));
        Assert.Equal(Owned, field<Text>(button, "_txtOwned").text);
        button.equipBall();
        Assert.Equal(6, PlayerInfo.Instance.equipBall);
    }

    // Job 8: ball power

    [Fact]
    public void APinEnteringTheTriggerStopsTheBallAndIsPushedWithTheBallsForce()
    {
        PlayerInfo.Instance.equipBall = 9;
        BallPower power = ballInGame();
        Rigidbody pinBody = pin("Pin");
        power.gameObject.SendMessage("OnTriggerEnter", pinBody.GetComponent<Collider>());
        Assert.Equal(Vector3.zero, Game.Instance._ball.GetComponent<Rigidbody>().velocity);
        // Ball 9's force is 30 and the pin lies halfway out of the radius, so it gets 30 × 0.5 =
        // 15, and the ball stops.
        Assert.Equal(new Vector3(0, 0, 15), pinBody.velocity);
    }

    [Fact]
    public void EachPinIsPushedOncePerThrowAndOtherObjectsAreIgnored()
    {
        BallPower power = ballInGame();
        Rigidbody ballBody = Game.Instance._ball.GetComponent<Rigidbody>();
        Rigidbody other = pin("Default");
        // A collider off the Pin layer neither stops the ball nor is pushed.
        power.gameObject.SendMessage("OnTriggerEnter", other.GetComponent<Collider>());
        Assert.Equal(new Vector3(0, 0, 5), ballBody.velocity);
        Assert.Equal(Vector3.zero, other.velocity);

        Rigidbody pinBody = pin("Pin");
        power.gameObject.SendMessage("OnTriggerEnter", pinBody.GetComponent<Collider>());
        // Ball 0's force of 10 at half strength gives 5; a second entry in the same throw adds
        // nothing until reset() allows another 5.
        power.gameObject.SendMessage("OnTriggerEnter", pinBody.GetComponent<Collider>());
        Assert.Equal(new Vector3(0, 0, 5), pinBody.velocity);
        power.reset();
        power.gameObject.SendMessage("OnTriggerEnter", pinBody.GetComponent<Collider>());
        Assert.Equal(new Vector3(0, 0, 10), pinBody.velocity);
    }

    [Fact]
    public void TriggerRadiusFollowsTheEquippedBallAndTheBonusSize()
    {
        PlayerInfo.Instance.equipBall = 2;
        BallPower power = ballInGame();
        SphereCollider trigger = power.GetComponent<SphereCollider>();
        Assert.Equal(0.6f, trigger.radius);
        // Setting equipBall alone resizes the trigger to the row's triggerSize, 1 for ball 9.
        PlayerInfo.Instance.equipBall = 9;
        Assert.Equal(1f, trigger.radius);

        // In a bonus stage bonusTriggerSize is used instead, 2 for ball 9.
        GameManager.Instance.isBonusStage = true;
        PlayerInfo.Instance.equipBall = 9;
        Assert.Equal(2f, trigger.radius);
        GameManager.Instance.isBonusStage = false;
        GameManager.Instance.gameMode = GameManager.GameModeType.PIN_100;
        PlayerInfo.Instance.equipBall = 1;
        Assert.Equal(1.1f, trigger.radius);

        // With the ball's object inactive the trigger is not resized and keeps 1.1.
        Game.Instance._ball.gameObject.SetActive(false);
        PlayerInfo.Instance.equipBall = 2;
        Assert.Equal(1.1f, trigger.radius);
    }

    // Job 9: ball list scroll

    [Fact]
    public void BallListScrollsTheEquippedBallToTwoRowsFromTheTop()
    {
        // Rows are 100 high, so ball 5 starts at 500, and two rows less gives 300.
        Assert.Equal(300f, ballList(5, 1000).anchoredPosition.y);
    }

    [Fact]
    public void BallListScrollStaysBetweenZeroAndTheContentsOverflow()
    {
        // Ball 1 would give -100 and ball 9 700; they are held to 0 and to 1000 - 400 = 600, the
        // content's overflow past the 400-high viewport.
        Assert.Equal(0f, ballList(1, 1000).anchoredPosition.y);
        Assert.Equal(600f, ballList(9, 1000).anchoredPosition.y);
    }

    // Job 10: betting button

    [Fact]
    public void BettingShowsPricesAndAnAffordableClickTurnsThePopupsButtonsOff()
    {
        PlayerInfo.Instance.Gold = 2000;
        BettingButton cheap = bettingButton(1500);
        BettingButton dear = bettingButton(2000000);
        spawn<BettingPopup>("_bettingButtons", new[] { cheap, dear });
        Assert.Same(_openSprite, field<Image>(cheap, "_image").sprite);
        // Prices are shortened: 1500 shows as 1.5K and 2000000 as 2M, while 500 stays 500.
        Assert.Equal("1.5K", field<Text>(cheap, "_bettingText").text);
        Assert.Same(_lockSprite, field<Image>(dear, "_image").sprite);
        Assert.Equal("2M", field<Text>(dear, "_bettingText").text);

        // One affordable click disables every listed button, the clicked one too.
        cheap.onClick();
        Assert.Equal(1500, GameManager.Instance.bettingPrice);
        Assert.False(cheap.GetComponent<Button>().interactable);
        Assert.False(dear.GetComponent<Button>().interactable);
    }

    [Fact]
    public void AnUnaffordableBetIsStoredAndOpensChoicePopupTwo()
    {
        ChoicePopup choice = build<ChoicePopup>();
        spawn<UIManager>("_popups", new List<UIScreen> { choice });
        BettingButton button = bettingButton(500);
        spawn<BettingPopup>("_bettingButtons", new[] { button });
        Assert.Equal("500", field<Text>(button, "_bettingText").text);

        // A new player's 0 gold is short of 500, yet the price is still stored.
        button.onClick();
        Assert.Equal(500, GameManager.Instance.bettingPrice);
        Assert.True(choice.gameObject.activeSelf);
        Assert.Equal(2, field<int>(choice, "_extraValue"));
        Assert.True(button.GetComponent<Button>().interactable);
    }

    // Job 11: localized labels

    [Fact]
    public void LabelsWithKeysShowTheirChineseText()
    {
        Text shop = label("SHOP", "SHOP");
        Text buy = label("BUY", "BUY");
        // A frame runs first so the label components have had their first frame before the texts
        // are read.
        Engine.runFrame(0.1f);
        Assert.Equal("商店", shop.text);
        Assert.Equal("购买", buy.text);
    }

    [Fact]
    public void LabelsShowEnglishAndKeepTheirTextForUnknownOrEmptyKeys()
    {
        LocalizationText.Curlanguage = LocalizationText.GameLanguage.Language_EN;
        Text reward = label("Watchadtogetreward", "?");
        Text unknown = label("NO SUCH KEY", "kept");
        Text empty = label("", "kept too");
        Engine.runFrame(0.1f);
        Assert.Equal("Watch ad to \nget reward!", reward.text);
        Assert.Equal("kept", unknown.text);
        Assert.Equal("kept too", empty.text);
    }

    [Fact]
    public void OneArgumentLookupPassesTranslatedTextAndGivesEmptyForTheRest()
    {
        // The constructor empties the dictionary, so it is filled again before lookups.
        LocalizationText.InitText();
        Assert.Equal("商店", LocalizationText.GetLocalizeTextByKey("SHOP"));
        Assert.Equal("商店", LocalizationText.GetLocalizeTextByKey("商店"));
        // A text already translated passes through, but an unknown key gives an empty string here,
        // while a label keeps its own text.
        Assert.Equal("", LocalizationText.GetLocalizeTextByKey("NO SUCH KEY"));
    }

    // Job 12: free package

    [Fact]
    public void FreePackageShowsAboutHalfTheTimeAndGivesItsPicksAfterTheVideo()
    {
        Package package = build<Package>();
        package.ballImages = Enumerable.Range(0, 10).Select(i => new Sprite()).ToArray();
        package.itemImages = Enumerable.Range(0, 5).Select(i => new Sprite()).ToArray();
        package.ball = new GameObject().AddComponent<Image>();
        package.item = new GameObject().AddComponent<Image>();
        // A fixed seed makes the 200 rounds repeat exactly; 70 to 130 asks only for roughly half.
        UnityEngine.Random.InitState(7);
        int shown = 0;
        HashSet<int> balls = new HashSet<int>();
        HashSet<int> items = new HashSet<int>();
        for (int round = 0; round < 200; round++)
        {
            // A new player each round, so the item counts start at 0 and hold only this round's
            // gift.
            newPlayer();
            package.gameObject.SetActive(true);
            // The package may hide itself as soon as it is activated when it is not offered this
            // round.
            if (!package.gameObject.activeSelf)
            {
                continue;
            }
            shown++;
            int ball = Array.IndexOf(package.ballImages, package.ball.sprite);
            int item = Array.IndexOf(package.itemImages, package.item.sprite);
            package.OnFreePackageClick();
            Assert.False(package.gameObject.activeSelf);
            Assert.True(PlayerInfo.Instance.isOwnedBall(ball));
            PlayerInfo player = PlayerInfo.Instance;
            int[] counts = { player.Item_SizeUp, player.Item_NoGutter, player.Item_BonusPin, player.Item_TwinBall, player.Item_GhostBall };
            Assert.Equal(3, counts[item]);
            Assert.Equal(3, counts.Sum());
            balls.Add(ball);
            items.Add(item);
        }
        Assert.InRange(shown, 70, 130);
        Assert.Equal(10, balls.Count);
        Assert.Equal(5, items.Count);
    }

    // The scenes the jobs run in, built as a loaded scene would be: fields filled before the object wakes.

    static void newPlayer()
    {
        typeof(PlayerInfo).GetField("_instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
    }

    static T build<T>(params object[] fieldsAndValues) where T : MonoBehaviour, new()
    {
        GameObject gameObject = new GameObject(typeof(T).Name);
        // On an inactive object AddComponent does not wake the component, so the fields below are
        // set before Awake.
        gameObject.SetActive(false);
        T component = gameObject.AddComponent<T>();
        for (int i = 0; i < fieldsAndValues.Length; i += 2)
        {
            Engine.setField(component, (string)fieldsAndValues[i], fieldsAndValues[i + 1]);
        }
        return component;
    }

    static T spawn<T>(params object[] fieldsAndValues) where T : MonoBehaviour, new()
    {
        T component = build<T>(fieldsAndValues);
        component.gameObject.SetActive(true);
        return component;
    }

    static T field<T>(object target, string name)
    {
        return (T)target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).GetValue(target);
    }

    static void runSeconds(float seconds)
    {
        // Frames are 0.25 s; a length that is not a multiple is rounded up, so 0.6 runs three
        // frames.
        for (float time = 0; time < seconds; time += 0.25f)
        {
            Engine.runFrame(0.25f);
        }
    }

    static void pressBack()
    {
        Engine.pressKey(KeyCode.Escape);
        Engine.runFrame(0.1f);
    }

    AgreeScene agreeScreen()
    {
        new GameObject().AddComponent<UIManager>();
        _useImage = new GameObject().AddComponent<Image>();
        _infoImage = new GameObject().AddComponent<Image>();
        _useImage.enabled = false;
        _infoImage.enabled = false;
        return spawn<AgreeScene>("_imgAgreeUse", _useImage, "_imgAgreeInfo", _infoImage);
    }

    static AlertPopup alertPopup(out Text text)
    {
        text = new GameObject().AddComponent<Text>();
        AlertPopup popup = build<AlertPopup>("_text", text);
        spawn<UIManager>("_popups", new List<UIScreen> { popup });
        return popup;
    }

    static BallButton ballButton(int ballIndex, int price, bool isIngameButton)
    {
        GameObject buy = new GameObject("Buy");
        buy.AddComponent<Button>();
        return spawn<BallButton>("_ballIndex", ballIndex, "_price", price, "_isIngameButton", isIngameButton,
            "_equip", new GameObject("Equip"), "_btnBuy", buy, "_btnOwned", new GameObject("Owned"),
            "_txtPrice", new GameObject().AddComponent<Text>(), "_txtOwned", new GameObject().AddComponent<Text>());
    }

    // The ball rolls at 5 along z; its trigger sits at the origin, so a pin at (0, 2, 5) lies halfway
    // out of the push's radius of 10.
    static BallPower ballInGame()
    {
        GameObject trigger = new GameObject("Trigger");
        trigger.AddComponent<SphereCollider>();
        BallPower power = trigger.AddComponent<BallPower>();
        BallController ball = build<BallController>("_ballPower", power);
        ball.gameObject.AddComponent<Rigidbody>().velocity = new Vector3(0, 0, 5);
        ball.gameObject.SetActive(true);
        spawn<Game>("_ball", ball);
        return power;
    }

    static Rigidbody pin(string layerName)
    {
        GameObject pin = new GameObject("Pin");
        pin.layer = LayerMask.NameToLayer(layerName);
        pin.transform.position = new Vector3(0, 2, 5);
        pin.AddComponent<Collider>();
        return pin.AddComponent<Rigidbody>();
    }

    static RectTransform ballList(int equipBall, float contentHeight)
    {
        PlayerInfo.Instance.equipBall = equipBall;
        RectTransform viewPort = new GameObject().AddComponent<RectTransform>();
        viewPort.sizeDelta = new Vector2(0, 400);
        BallSlideController slide = build<BallSlideController>("_viewPort", viewPort, "_height", 100f);
        // The RectTransform replaces the slide object's Transform and is the content the slide
        // scrolls.
        RectTransform content = slide.gameObject.AddComponent<RectTransform>();
        content.sizeDelta = new Vector2(0, contentHeight);
        slide.gameObject.SetActive(true);
        return content;
    }

    BettingButton bettingButton(int price)
    {
        BettingButton button = build<BettingButton>("_bettingPrice", price, "_spriteLock", _lockSprite, "_spriteOpen", _openSprite,
            "_image", new GameObject().AddComponent<Image>(), "_bettingText", new GameObject().AddComponent<Text>());
        button.gameObject.AddComponent<Button>();
        button.gameObject.SetActive(true);
        return button;
    }

    static Text label(string key, string text)
    {
        GameObject gameObject = new GameObject("Label");
        Text label = gameObject.AddComponent<Text>();
        label.text = text;
        gameObject.AddComponent<LangaugeLocalize>().WY_key = key;
        return label;
    }
}
