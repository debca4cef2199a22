// The host's part: sets up the dice scene as the game's scene would hold it, on the stand-in
// engine, and runs its frames. The level scenes (build indices 2 and 3) are not written.
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// Holds the objects that Program reads after each command: the Logic object and its multiplier,
/// the camera, the AudioSource whose played list gives the sounds, and the AdManager whose flags
/// are printed.
/// </summary>
public class DiceScene
{
    public GameObject logic;
    public multiplier multi;
    public GameObject camera;
    public AudioSource sounds;
    public AdManager ads;

    /// <summary>
    /// All wiring happens here, before any Engine.Frame, because Start and Update are called only
    /// from Frame, so no script runs on a half-built scene.
    /// </summary>
    public static DiceScene Build()
    {
        DiceScene scene = new DiceScene();

        // The tag lets IAPManager.BuyUnLock find this object with FindWithTag and hand a purchase
        // to its multiplier.
        scene.logic = new GameObject("Logic") { tag = "Logic" };
        multiplier multi = scene.multi = scene.logic.AddComponent<multiplier>();
        // This AudioSource is separate from scene.sounds, so clips played on it do not appear in
        // Program's sound list.
        scene.logic.AddComponent<AudioSource>();

        GameObject dice = GameObject.Prefab("Dice");
        dice.AddComponent<NewDiceScript>();
        dice.AddComponent<Rigidbody>();
        multi.Dice = dice;
        multi.SmallScoreDice = ScoreDicePrefab("SmallScoreDice");
        multi.noAnimDice_Left = ScoreDicePrefab("noAnimDice_Left");
        multi.noAnimDice_Right = ScoreDicePrefab("noAnimDice_Right");

        GameObject canvas = new GameObject("Canvas");
        multi.canvas = canvas;
        // Every group starts at alpha 0 except Buttons at 1; Program marks the text of a group at
        // alpha 0 as hidden.
        multi.noAnim = Group("NoAnim", canvas, 0f);
        multi.ScoreTotal = Group("ScoreTotal", canvas, 0f);
        multi.DicesTogether = Group("DicesTogether", canvas, 0f);
        multi.DicesNumber = Group("DicesNumber", canvas, 0f);
        multi.SettingsGroup = Group("Settings", canvas, 0f);
        // The panels start inactive, and Program reports them open or closed by activeSelf, not by
        // alpha.
        multi.settings = multi.SettingsGroup.gameObject;
        multi.settings.SetActive(false);
        multi.tavernCanvas = Group("Tavern", canvas, 0f);
        multi.tavern = multi.tavernCanvas.gameObject;
        multi.tavern.SetActive(false);
        multi.rateCanvas = Group("Rate", canvas, 0f);
        multi.rate = multi.rateCanvas.gameObject;
        multi.rate.SetActive(false);
        multi.buttonsCanvas = Group("Buttons", canvas, 1f);
        multi.buttons = multi.buttonsCanvas.gameObject;
        multi.fader = Group("Fader", canvas, 0f);

        multi.totalSum = Make<Text>("TotalSum", multi.ScoreTotal.gameObject);
        multi.diceNumSettings = Make<Text>("DiceNumSettings", multi.settings);
        multi.diceNum = Make<Text>("DiceNum", multi.DicesTogether.gameObject);
        multi.adDice = Make<Text>("AdDice", multi.DicesNumber.gameObject);
        multi.adDiceStatic = Make<Text>("AdDiceStatic", multi.DicesNumber.gameObject);
        multi.price = Make<Text>("Price", multi.tavern);
        multi.MusicOnOffImage = Make<Image>("MusicButton", multi.buttons);
        multi.AnimationOnOffImage = Make<Image>("AnimationButton", multi.buttons);
        multi.SettingsOnOffImage = Make<Image>("SettingsButton", multi.buttons);
        multi.UnlockImage = Make<Image>("LevelButton", multi.buttons);
        multi.tavernLockBtnImages = new GameObject("TavernLock");
        multi.tavernLockBtnImages.transform.SetParent(multi.buttons.transform);

        // Index i holds face i+1: DiceFaces[0] is named "1" and DiceFaces[5] is named "6".
        multi.DiceFaces = Sprites("1", "2", "3", "4", "5", "6");
        multi.OnOff = Sprites("On", "Off");
        multi.Settings = Sprites("SettingsOpen", "SettingsClosed");
        multi.UnlockAndGoLevel = Sprites("Unlock", "Tavern", "BackAlley");
        // Music and animation start on OnOff[0] ("On"), and settings on Settings[1]
        // ("SettingsClosed"), matching the settings panel set inactive above.
        multi.MusicOnOffImage.sprite = multi.OnOff[0];
        multi.AnimationOnOffImage.sprite = multi.OnOff[0];
        multi.SettingsOnOffImage.sprite = multi.Settings[1];

        scene.camera = new GameObject("Main Camera");
        // CameraControlScript takes the pose it has when firstRun is called as home, so this
        // position and 30 degree turn about x is where StopCameraToFocus returns if nothing moves
        // the camera first.
        scene.camera.transform.position = new Vector3(6f, 12f, -24f);
        scene.camera.transform.rotation = Quaternion.Euler(30f, 0f, 0f);
        multi.Cam = scene.camera.AddComponent<Camera>();
        scene.camera.AddComponent<CameraControlScript>();

        GameObject audio = new GameObject("AudioCenter");
        // audioCenter plays through the AudioSource on its own object, and scene.sounds is that
        // source, so its played list is what Program prints as sounds.
        scene.sounds = audio.AddComponent<AudioSource>();
        audioCenter center = audio.AddComponent<audioCenter>();
        Serialize(center, "shake", new AudioClip { name = "shake" });
        Serialize(center, "pop", new AudioClip { name = "pop" });
        Serialize(center, "calculation", new AudioClip { name = "calculation" });
        // multiplier's private audioCenter field receives the GameObject, not the component;
        // FieldInfo.SetValue throws ArgumentException if the field's type cannot hold it.
        Serialize(multi, "audioCenter", audio);

        scene.ads = new GameObject("AdManager").AddComponent<AdManager>();
        multi.adManager = scene.ads.gameObject;

        multi.borderBackAlley = new GameObject("BorderBackAlley");
        multi.borderTavern = new GameObject("BorderTavern");
        multi.backAlleyActive = new GameObject("BackAlleyActive");
        multi.tavernActive = new GameObject("TavernActive");

        // The fifth throw is an ad; of the ads, the 2nd, 5th, 8th... show the purchase panel,
        // the 16th the rate panel, and the others an interstitial.
        multi.bannerInterval = 5;
        multi.myBannerInt = 3;
        multi.rateInterval = 8;

        // Unity gives serialized lists and arrays empty.
        multi.objs = new List<GameObject>();
        multi.scoreObjs = new List<GameObject>();
        multi.bigScoreObjs = new List<GameObject>();
        multi.DiceResults = new int[0];
        multi.DiceToDisplay = new int[0];
        multi.DiceNumToDisplay = new string[0];

        recordControll record = new GameObject("RecordControll").AddComponent<recordControll>();
        record.multi = scene.logic;
        record.camer = scene.camera;

        // The game opens in the back alley.
        SceneManager.LoadSceneAsync(2, LoadSceneMode.Additive);
        return scene;
    }

    // Runs frames of 1/60 s for that many seconds of play.
    public static void Play(float seconds)
    {
        // The frame count truncates: 2 seconds gives 120 frames, while 0.01 seconds gives (int)0.6
        // = 0 frames, so nothing runs.
        for (int i = 0; i < (int)(seconds * 60f); i++)
            Engine.Frame(1f / 60f);
    }

    /// <summary>
    /// The Face child carries the Image and Text that Program's ScoreDice looks up with
    /// GetComponentInChildren.
    /// </summary>
    static GameObject ScoreDicePrefab(string name)
    {
        GameObject prefab = GameObject.Prefab(name);
        GameObject face = GameObject.Prefab("Face");
        face.AddComponent<Image>();
        face.AddComponent<Text>();
        face.transform.SetParent(prefab.transform);
        return prefab;
    }

    static T Make<T>(string name, GameObject parent) where T : Component, new()
    {
        GameObject gameObject = new GameObject(name);
        gameObject.transform.SetParent(parent.transform);
        return gameObject.AddComponent<T>();
    }

    static CanvasGroup Group(string name, GameObject parent, float alpha)
    {
        CanvasGroup group = Make<CanvasGroup>(name, parent);
        group.alpha = alpha;
        return group;
    }

    static Sprite[] Sprites(params string[] names)
    {
        // Each sprite carries only a name, in argument order.
        return System.Array.ConvertAll(names, name => new Sprite { name = name });
    }

    // Fills a private [SerializeField], as Unity does from the scene.
    public static void Serialize(object target, string field, object value)
    {
        // GetField with Instance and NonPublic finds private fields declared on the target's own
        // type, not those of a base class; a wrong name returns null, and SetValue then throws
        // NullReferenceException.
        target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(target, value);
    }
}
