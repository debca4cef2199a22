// Tests of what the dice game does, each through the scene that the example sets up, run with the
// stand-in engine's frames and keys. The engine is static, so the tests run one at a time.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests
{
    /// <summary>
    /// One step of a 60-frames-a-second loop, for tests that must look at the state between single
    /// frames.
    /// </summary>
    const float Frame = 1f / 60f;

    /// <summary>
    /// Clears the static engine first, so no object, sound or key from an earlier test is left
    /// over, then gives the new scene two seconds of play before the test acts on it.
    /// </summary>
    static DiceScene Scene()
    {
        Engine.ClearScene();
        DiceScene scene = DiceScene.Build();
        DiceScene.Play(2f);
        return scene;
    }

    /// <summary>
    /// The two seconds of play after the key let the throw, hop or panel that the key starts run to
    /// its end before the caller asserts.
    /// </summary>
    static void Press(string key)
    {
        Engine.PressKey(key);
        DiceScene.Play(2f);
    }

    /// <summary>
    /// Faces in the order of multi.objs, read from each die's script.
    /// </summary>
    static int[] Faces(multiplier multi)
    {
        return multi.objs.Select(d => d.GetComponent<NewDiceScript>().currentValue).ToArray();
    }

    /// <summary>
    /// Index face-1 holds how often that face came up; for example, faces {2, 5, 2} give [0, 2, 0,
    /// 0, 1, 0].
    /// </summary>
    static int[] Tally(IEnumerable<int> faces)
    {
        return Enumerable.Range(1, 6).Select(face => faces.Count(f => f == face)).ToArray();
    }

    static List<string> Sounds(DiceScene scene)
    {
        return scene.sounds.played.Select(clip => clip.name).ToList();
    }

    // Each score die as the face its sprite shows and its count text: "face:count".
    static IEnumerable<string> Shown(List<GameObject> scoreDice)
    {
        return scoreDice.Select(d => d.GetComponentInChildren<Image>().sprite.name + ":" + d.GetComponentInChildren<Text>().text);
    }

    /// <summary>
    /// Compares the squared distance against 1e-6, so the vectors may differ by up to 0.001 in
    /// length.
    /// </summary>
    static void Near(Vector3 expected, Vector3 actual)
    {
        Vector3 difference = expected - actual;
        Assert.True(Vector3.Dot(difference, difference) < 1e-6f, expected + " != " + actual);
    }

    /// <summary>
    /// Builds the scene itself instead of calling Scene(), so the volume can be checked after a
    /// single frame.
    /// </summary>
    [Fact]
    public void StartMutesUntilGameBeginThenShowsTwoDiceAndLoadsAnInterstitial()
    {
        Engine.ClearScene();
        DiceScene scene = DiceScene.Build();
        Engine.Frame(Frame);
        Assert.Equal(0f, AudioListener.volume);
        // 0.85 s of play is 1.45 s of scaled time at timeScale 1.7.
        DiceScene.Play(0.85f);
        Assert.Equal(0f, AudioListener.volume);
        DiceScene.Play(0.1f);
        Assert.Equal(1f, AudioListener.volume);
        // The number and the word sit in two texts, joined here with a space.
        Assert.Equal("2 DICES", scene.multi.adDice.text + " " + scene.multi.adDiceStatic.text);
        Assert.True(scene.ads.interstitialLoaded);
    }

    [Fact]
    public void ThrowWithAnimationScoresEachDieAndFramesTheCamera()
    {
        DiceScene scene = Scene();
        multiplier multi = scene.multi;
        Vector3 home = scene.camera.transform.position;
        Press("space");
        int[] faces = Faces(multi);
        Assert.Equal(2, faces.Length);
        Assert.All(faces, face => Assert.InRange(face, 1, 6));
        Assert.Equal(faces.Sum(), multi.scoreTotal);
        Assert.Equal("-" + faces.Sum() + "-", multi.totalSum.text);
        Assert.Equal(Tally(faces), multi.DiceListOneToSix);
        Assert.Empty(multi.scoreObjs);
        Assert.Contains("calculation", Sounds(scene));
        // Expects the camera placed yOffset above and 5 units behind the centre of the dice, and
        // its forward axis equal to the unit vector from the camera to that centre.
        Vector3 centre = multi.moveCameraTo;
        Near(centre + new Vector3(0f, multi.yOffset, -5f), scene.camera.transform.position);
        Vector3 toCentre = centre - scene.camera.transform.position;
        Near(toCentre * (1f / (float)Math.Sqrt(Vector3.Dot(toCentre, toCentre))), scene.camera.transform.forward);

        // Six steps up from the two dice of the first throw give the eight faces checked below.
        for (int i = 0; i < 6; i++) multi.SettingsNumberOfDiceUp();
        // One frame after the key the camera is expected back at its start, before the new dice
        // settle.
        Engine.PressKey("space");
        Engine.Frame(Frame);
        Near(home, scene.camera.transform.position);
        DiceScene.Play(2f);
        faces = Faces(multi);
        Assert.Equal(8, faces.Length);
        Assert.Equal(faces.Sum(), multi.scoreTotal);
        int[] tally = Tally(faces);
        // The scoreboard lists only faces that came up, in order 1 to 6; for example, a tally of
        // [0, 3, 0, 2, 0, 3] must show "2:3", "4:2", "6:3".
        Assert.Equal(Enumerable.Range(1, 6).Where(face => tally[face - 1] > 0).Select(face => face + ":" + tally[face - 1]), Shown(multi.scoreObjs));
    }

    /// <summary>
    /// The "p" key turns the animation off, as the toggle test shows, so a throw makes no dice
    /// objects and only the results and big dice change.
    /// </summary>
    [Fact]
    public void ThrowWithoutAnimationFillsTheBigDiceScoreboard()
    {
        DiceScene scene = Scene();
        multiplier multi = scene.multi;
        Press("p");
        Press("space");
        Assert.Empty(multi.objs);
        Assert.Equal(2, multi.DiceResults.Length);
        // With two dice the big dice show each result with an empty count text, "face:".
        Assert.Equal(multi.DiceResults.Select(face => face + ":"), Shown(multi.bigScoreObjs));
        Assert.Equal("-" + multi.DiceResults.Sum() + "-", multi.totalSum.text);

        // The old list is kept so the test can check that the next throw hides those big dice.
        List<GameObject> before = multi.bigScoreObjs;
        // Four steps up from two give six dice, and with six the board shows every face, counts of
        // zero included.
        for (int i = 0; i < 4; i++) multi.SettingsNumberOfDiceUp();
        Press("space");
        Assert.All(before, bigDie => Assert.False(bigDie.activeInHierarchy));
        int[] tally = Tally(multi.DiceResults);
        Assert.Equal(Enumerable.Range(1, 6).Select(face => face + ":" + tally[face - 1]), Shown(multi.bigScoreObjs));
        Assert.Equal(multi.DiceResults.Sum(), multi.scoreTotal);
    }

    /// <summary>
    /// The "q" key adds one die to a thrown set and plays one shake sound.
    /// </summary>
    [Fact]
    public void AddingADieThrowsOneMoreUpToThirty()
    {
        DiceScene scene = Scene();
        multiplier multi = scene.multi;
        Press("space");
        Press("q");
        Assert.Equal(3, multi.objs.Count);
        Assert.All(multi.objs, die => Assert.True(die.activeInHierarchy));
        Assert.Equal("3 DICES", multi.adDice.text + " " + multi.adDiceStatic.text);
        // The throw's calculation sound comes first, then the shake of the added die.
        Assert.Equal(new[] { "calculation", "shake" }, Sounds(scene));

        // At the upper bound of 30 a press changes neither the count, the dice nor the number of
        // shakes.
        multi.totalNumberOfDices = 30;
        Press("q");
        Assert.Equal(30, multi.totalNumberOfDices);
        Assert.Equal(3, multi.objs.Count);
        Assert.Single(Sounds(scene), "shake");

        // With animation off the count rises to 4, but no new die object is made, so objs stays at
        // 3.
        multi.totalNumberOfDices = 3;
        Press("p");
        Press("q");
        Assert.Equal(4, multi.totalNumberOfDices);
        Assert.Equal(3, multi.objs.Count);
        Assert.StartsWith("4 ", multi.diceNum.text);
    }

    /// <summary>
    /// The "a" key removes the last die with a hop that grows it and then shrinks it to nothing
    /// before it is hidden.
    /// </summary>
    [Fact]
    public void RemovingADieHopsItAwayDownToOne()
    {
        DiceScene scene = Scene();
        multiplier multi = scene.multi;
        Press("space");
        GameObject last = multi.objs[1];
        float start = last.transform.localScale.x;
        List<float> scales = new List<float>();
        Engine.PressKey("a");
        // Stops as soon as the die is hidden, or after 60 frames if it never is.
        for (int i = 0; i < 60 && last.activeInHierarchy; i++)
        {
            Engine.Frame(Frame);
            scales.Add(last.transform.localScale.x);
        }
        Assert.False(last.activeInHierarchy);
        // The hop must grow the die by at least 0.2 over its starting scale, and never past 1.31.
        Assert.InRange(scales.Max(), start + 0.2f, 1.31f);
        Assert.Equal(0f, scales.Last());
        Assert.Equal(1, multi.totalNumberOfDices);
        Assert.Single(multi.objs);
        Assert.Equal("1 DICE", multi.adDice.text + " " + multi.adDiceStatic.text);
        Assert.Contains("pop", Sounds(scene));

        // At one die the key does nothing: the die stays shown and no second pop is played.
        Press("a");
        Assert.Equal(1, multi.totalNumberOfDices);
        Assert.True(multi.objs[0].activeInHierarchy);
        Assert.Single(Sounds(scene), "pop");

        // Before any throw the list of dice is empty, and only the count drops.
        multi = Scene().multi;
        Press("a");
        Assert.Equal("1 DICE", multi.adDice.text + " " + multi.adDiceStatic.text);
    }

    /// <summary>
    /// The "s" key opens and closes the settings panel; Settings[0] is the sprite while it is open,
    /// Settings[1] while it is closed.
    /// </summary>
    [Fact]
    public void SettingsPanelTogglesKeepsTheCountInRangeAndClosesOnAThrow()
    {
        DiceScene scene = Scene();
        multiplier multi = scene.multi;
        Press("s");
        Assert.True(multi.settings.activeSelf);
        Assert.Same(multi.Settings[0], multi.SettingsOnOffImage.sprite);
        Press("s");
        Assert.False(multi.settings.activeSelf);
        Assert.Same(multi.Settings[1], multi.SettingsOnOffImage.sprite);

        // Five steps down from two stop at 1, forty steps up stop at 30.
        for (int i = 0; i < 5; i++) multi.SettingsNumberOfDiceDown();
        Assert.Equal("1", multi.diceNumSettings.text);
        for (int i = 0; i < 40; i++) multi.SettingsNumberOfDiceUp();
        Assert.Equal("30", multi.diceNumSettings.text);

        // A throw with the panel open closes it and throws the 30 dice set above.
        Press("s");
        Press("space");
        Assert.False(multi.settings.activeSelf);
        Assert.Same(multi.Settings[1], multi.SettingsOnOffImage.sprite);
        Assert.Equal(30, multi.objs.Count);
    }

    /// <summary>
    /// The "o" key toggles the volume between 0 and 1, and OnOff[0] or OnOff[1] marks on and off on
    /// both toggles.
    /// </summary>
    [Fact]
    public void MusicAndAnimationTogglesFollowEachPress()
    {
        DiceScene scene = Scene();
        multiplier multi = scene.multi;
        Press("o");
        Assert.Equal(0f, AudioListener.volume);
        Assert.Same(multi.OnOff[1], multi.MusicOnOffImage.sprite);
        Press("o");
        Assert.Equal(1f, AudioListener.volume);
        Assert.Same(multi.OnOff[0], multi.MusicOnOffImage.sprite);

        Press("p");
        Assert.False(multi.AnimOnOffControll);
        Assert.Same(multi.OnOff[1], multi.AnimationOnOffImage.sprite);
        Press("space");
        List<GameObject> bigDice = multi.bigScoreObjs;
        Assert.Equal(2, bigDice.Count(d => d.activeInHierarchy));
        // Turning the animation back on hides the big dice of the throw made without it.
        Press("p");
        Assert.True(multi.AnimOnOffControll);
        Assert.Same(multi.OnOff[0], multi.AnimationOnOffImage.sprite);
        Assert.All(bigDice, d => Assert.False(d.activeInHierarchy));
    }

    /// <summary>
    /// With the level still locked, the level button opens the tavern panel with the store's price,
    /// hides the dice and the banner.
    /// </summary>
    [Fact]
    public void LockedLevelButtonShowsThePurchaseThatTheStoreRefuses()
    {
        DiceScene scene = Scene();
        multiplier multi = scene.multi;
        Press("space");
        Assert.True(scene.ads.bannerShown);
        multi.navigatorControll();
        DiceScene.Play(2f);
        Assert.True(multi.tavern.activeSelf);
        Assert.Equal(IAPManager.Instance.productPrice, multi.price.text);
        Assert.All(multi.objs, die => Assert.False(die.activeSelf));
        Assert.False(scene.ads.bannerShown);

        // The store refuses by default, so the level stays locked and build index 2, the backAlley
        // level, is loaded.
        multi.buyUnLock();
        DiceScene.Play(2f);
        Assert.False(multi.unLocked);
        Assert.Equal("backAlley", multi.level);
        Assert.Equal(new[] { 2 }, SceneManager.loadedBuildIndices);

        // Closing the panel brings back the dice and the banner.
        multi.HideBanner();
        DiceScene.Play(2f);
        Assert.False(multi.tavern.activeSelf);
        Assert.All(multi.objs, die => Assert.True(die.activeSelf));
        Assert.True(scene.ads.bannerShown);
    }

    [Fact]
    public void PaidPurchaseOpensTheTavernAndTheLevelButtonSwitchesLevels()
    {
        DiceScene scene = Scene();
        multiplier multi = scene.multi;
        // The paid flag lives on the shared IAPManager instance, so it is reset in finally; left
        // on, it would make the purchase succeed in the tests that run after this one.
        IAPManager.Instance.paid = true;
        try
        {
            multi.buyUnLock();
            DiceScene.Play(2f);
        }
        finally
        {
            IAPManager.Instance.paid = false;
        }
        Assert.True(multi.unLocked);
        // A paid purchase unlocks the tavern and loads build index 3, with the tavern's border and
        // marker on and the backAlley ones off.
        Assert.Equal(new[] { 3 }, SceneManager.loadedBuildIndices);
        Assert.True(multi.borderTavern.activeSelf && multi.tavernActive.activeSelf);
        Assert.False(multi.borderBackAlley.activeSelf || multi.backAlleyActive.activeSelf);
        Assert.Same(multi.UnlockAndGoLevel[1], multi.UnlockImage.sprite);
        Assert.False(multi.tavernLockBtnImages.activeSelf);

        // Once unlocked, each press of the level button switches level: backAlley loads index 2
        // and shows UnlockAndGoLevel[2], the tavern loads index 3 and shows UnlockAndGoLevel[1].
        multi.navigatorControll();
        DiceScene.Play(2f);
        Assert.Equal("backAlley", multi.level);
        Assert.Equal(new[] { 2 }, SceneManager.loadedBuildIndices);
        Assert.True(multi.borderBackAlley.activeSelf && multi.backAlleyActive.activeSelf);
        Assert.False(multi.borderTavern.activeSelf || multi.tavernActive.activeSelf);
        Assert.Same(multi.UnlockAndGoLevel[2], multi.UnlockImage.sprite);

        multi.navigatorControll();
        DiceScene.Play(2f);
        Assert.Equal("tavern", multi.level);
        Assert.Equal(new[] { 3 }, SceneManager.loadedBuildIndices);
        Assert.Same(multi.UnlockAndGoLevel[1], multi.UnlockImage.sprite);
    }

    /// <summary>
    /// Scene() and four throws leave the counter at 5; the next throw shows an ad instead of
    /// throwing, so objs stays the same list.
    /// </summary>
    [Fact]
    public void EveryBannerIntervalThrowShowsAnAdInstead()
    {
        DiceScene scene = Scene();
        multiplier multi = scene.multi;
        for (int i = 0; i < 4; i++) Press("space");
        Assert.Equal(5, multi.counter);
        List<GameObject> dice = multi.objs;
        Press("space");
        Assert.Same(dice, multi.objs);
        Assert.Equal(1, scene.ads.interstitialsShown);
        Assert.Equal(1, multi.counter);
        // After an interstitial the counter restarts at 1 and BannerDisplayed counts one ad shown.
        Assert.Equal(1, multi.BannerDisplayed);

        // The second ad at counter 5 is the tavern panel; closing it restarts the counter and
        // raises BannerDisplayed to 2.
        multi.counter = 5;
        Press("space");
        Assert.Same(dice, multi.objs);
        Assert.True(multi.tavern.activeSelf);
        multi.HideBanner();
        Assert.Equal(1, multi.counter);
        Assert.Equal(2, multi.BannerDisplayed);

        multi.counter = 5;
        // With BannerDisplayed at 15 the ad throw opens the rate panel instead of the tavern, and
        // no second interstitial is shown.
        multi.BannerDisplayed = 15;
        Press("space");
        Assert.Same(dice, multi.objs);
        Assert.True(multi.rate.activeSelf);
        Assert.False(multi.tavern.activeSelf);
        multi.HideRate();
        Assert.False(multi.rate.activeSelf);
        Assert.Equal(1, multi.counter);
        Assert.Equal(1, scene.ads.interstitialsShown);
    }

    [Fact]
    public void RateButtonOpensTheStorePageAndSpacesThePrompt()
    {
        multiplier multi = Scene().multi;
        multi.OnRateButtonClick();
        // Exactly one address is opened, and it uses the store's market scheme.
        Assert.StartsWith("market://details?id=", Assert.Single(Application.openedURLs));
        Assert.True(multi.isRated);
        // After a rating the test expects the prompt interval of 13.
        Assert.Equal(13, multi.rateInterval);
    }

    [Fact]
    public void PhoneIdPrintsThisMachinesId()
    {
        multiplier multi = Scene().multi;
        StringWriter output = new StringWriter();
        TextWriter console = Console.Out;
        // Console output is captured to read what getPhoneId prints; the old writer is put back in
        // finally so later tests still print to the real console.
        Console.SetOut(output);
        try { multi.getPhoneId(); }
        finally { Console.SetOut(console); }
        // A non-empty identifier keeps the text check below from passing on an empty id.
        Assert.NotEqual("", SystemInfo.deviceUniqueIdentifier);
        Assert.Equal("ID of this Phone is: " + SystemInfo.deviceUniqueIdentifier, output.ToString().Trim());
    }

    // Six dice resting with forward, right and up each pointing up and down, in that order; the
    // logic object reads their results.
    static int[] RestingFaces<T>(DiceScene scene, Func<GameObject> makeDie) where T : MonoBehaviour
    {
        multiplier multi = scene.multi;
        // BootUp is called with six dice, and the test's own dice are then added to objs by hand.
        multi.totalNumberOfDices = 6;
        multi.BootUp();
        Vector3[] poses = { new Vector3(-90, 0, 0), new Vector3(90, 0, 0), new Vector3(0, 0, 90), new Vector3(0, 0, -90), Vector3.zero, new Vector3(180, 0, 0) };
        for (int i = 0; i < 6; i++)
        {
            GameObject die = makeDie();
            die.transform.rotation = Quaternion.Euler(poses[i]);
            // The field is set by reflection because T is generic; each die gets its pose index as
            // its number.
            typeof(T).GetField("diceNameNum").SetValue(die.GetComponent<T>(), i);
            multi.objs.Add(die);
        }
        // Six different faces must come up once each: 1 + 2 + 3 + 4 + 5 + 6 = 21 and a tally of
        // all ones.
        DiceScene.Play(1f);
        Assert.Equal(6, multi.checkIfAllDicesStopped);
        Assert.Equal(21, multi.scoreTotal);
        Assert.Equal(new[] { 1, 1, 1, 1, 1, 1 }, multi.DiceListOneToSix);
        return multi.DiceResults;
    }

    [Fact]
    public void NewDiceScriptReadsEachFaceOnceFromItsOrientation()
    {
        DiceScene scene = Scene();
        // Forward up and down read 2 and 5, right up and down 1 and 6, up up and down 3 and 4, so
        // each opposite pair adds to 7.
        Assert.Equal(new[] { 2, 5, 1, 6, 3, 4 }, RestingFaces<NewDiceScript>(scene, () => UnityEngine.Object.Instantiate(scene.multi.Dice, Vector3.zero, Quaternion.identity)));
    }

    [Fact]
    public void NewDiceScript2HasItsOwnFacesImpactSoundsAndHopper()
    {
        DiceScene scene = Scene();
        scene.logic.tag = "MAIN_FRAME";
        AudioClip impact = new AudioClip { name = "impact" }, firstImpact = new AudioClip { name = "firstImpact" };
        Func<GameObject> makeDie = () =>
        {
            GameObject die = new GameObject("Die2");
            die.AddComponent<Rigidbody>();
            die.AddComponent<AudioSource>();
            NewDiceScript2 script = die.AddComponent<NewDiceScript2>();
            // The two clips go into private serialized fields of the script, so they are set
            // through DiceScene.Serialize.
            DiceScene.Serialize(script, "impact", impact);
            DiceScene.Serialize(script, "firstImpact", firstImpact);
            return die;
        };
        // For the second script the six poses read 1, 3, 4, 2, 5 and 6.
        Assert.Equal(new[] { 1, 3, 4, 2, 5, 6 }, RestingFaces<NewDiceScript2>(scene, makeDie));

        GameObject wall = new GameObject("Wall") { tag = "Wall" }, floor = new GameObject("Floor") { tag = "Floor" };
        // Dice numbered 0 and 6 get the same five hits, wall, wall, floor, floor, wall: die 0 must
        // play firstImpact twice then impact, die 6 nothing at all.
        foreach (int number in new[] { 0, 6 })
        {
            GameObject die = scene.multi.objs[number == 0 ? 0 : 5];
            die.GetComponent<NewDiceScript2>().diceNameNum = number;
            foreach (GameObject hit in new[] { wall, wall, floor, floor, wall })
                die.SendMessage("OnCollisionEnter", new Collision(hit));
            List<AudioClip> expected = number == 0 ? new List<AudioClip> { firstImpact, firstImpact, impact } : new List<AudioClip>();
            Assert.Equal(expected, die.GetComponent<AudioSource>().played);
        }

        GameObject hopper = scene.multi.objs[0];
        // The hop of the second script must peak between scales 1.2 and 1.3 and hide the die
        // within 60 frames.
        hopper.GetComponent<NewDiceScript2>().DiceHopper();
        float maxScale = 0f;
        for (int i = 0; i < 60 && hopper.activeInHierarchy; i++)
        {
            Engine.Frame(Frame);
            maxScale = Math.Max(maxScale, hopper.transform.localScale.x);
        }
        Assert.False(hopper.activeInHierarchy);
        Assert.InRange(maxScale, 1.2f, 1.3001f);
    }

    [Fact]
    public void RotateTurnsAtItsSpeedAndStaysInPlace()
    {
        Scene();
        GameObject spinner = new GameObject("Spinner");
        spinner.transform.localPosition = new Vector3(1, 2, 3);
        rotate turn = spinner.AddComponent<rotate>();
        turn.speed = 40f;
        turn.angle = Vector3.up;
        Engine.Frame(0.5f);
        // Moving the spinner between the two frames checks that rotate puts it back at (1, 2, 3).
        spinner.transform.localPosition = new Vector3(9, 9, 9);
        Engine.Frame(0.5f);
        // Two frames of 0.5 s at timeScale 1.7: 1.7 s of scaled time at 40 degrees a second.
        Assert.Equal("(0.00, 68.00, 0.00)", spinner.transform.localEulerAngles.ToString());
        Assert.Equal("(1.00, 2.00, 3.00)", spinner.transform.localPosition.ToString());
    }

    [Fact]
    public void TransformArrayMakerKeepsTheTransformAsTextAndPrintsIt()
    {
        Scene();
        GameObject marker = new GameObject("Marker");
        marker.transform.localPosition = new Vector3(1, 2.5f, -3);
        marker.transform.localRotation = Quaternion.Euler(10, 90, 0);
        marker.transform.localScale = new Vector3(2, 2, 2);
        // One frame runs the marker's script, which is expected to keep the local position, Euler
        // angles and scale as text and print the name with the position and scale.
        tranformArrayMaker maker = marker.AddComponent<tranformArrayMaker>();
        StringWriter output = new StringWriter();
        TextWriter console = Console.Out;
        Console.SetOut(output);
        try { Engine.Frame(Frame); }
        finally { Console.SetOut(console); }
        Assert.Equal("(1.00, 2.50, -3.00)", maker.PosData);
        Assert.Equal("(10.00, 90.00, 0.00)", maker.RotData);
        Assert.Equal("(2.00, 2.00, 2.00)", maker.ScaleData);
        Assert.Equal("Marker(1.00, 2.50, -3.00)(2.00, 2.00, 2.00)", output.ToString().Trim());
    }
}
