using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using Pixelplacement;

/// <summary>
/// Runs dice throws, the scoreboard, camera framing, settings toggles, level switching and ad
/// pacing for the dice scene.
/// </summary>
public class multiplier : MonoBehaviour
{   


    public GameObject adManager;
    //ToggleOnOfControl
    public bool AnimOnOffControll;
    public bool SettingsOnOffControll;

    public GameObject Dice; //Prifab

    public GameObject Borders;

    public GameObject canvas;
    public GameObject settings;
    public GameObject Trap; //Prifab
    public GameObject newWall; //Prifab
    //DICE ANIM OFF related
    GameObject objToDestroy;
    GameObject DiceZTest;



    public GameObject SmallScoreDice;
    //CanvaGroup for ScoreBoard anim
    public GameObject ButtonsCanvas;
    public CanvasGroup ScoreTotal;
    public CanvasGroup DicesTogether;
    public CanvasGroup DicesNumber;
    public CanvasGroup SettingsGroup;
    AudioSource diceSound;

    float randRotMin = 1800, randRotMax = 3600;
    float DiceScaleMax = 1f, DiceScaleMin = 0.75f;
    int DiceNumMax = 30;
    float DiceScaler = 1f;

    //Dice Settings

    public int totalNumberOfDices;  // Total number of dice to roll
    public List<GameObject> objs;   // List of dice spawned
    float posX;                     // dice X spawn position
    GameObject DiceToDestroy;

    public int DicesPastTheLine;
    //SCORE
    public List<GameObject> scoreObjs;

    public List<GameObject> bigScoreObjs;
    public int checkIfAllDicesStopped;
    public int[] DiceResults; //Save diceNumber for each Dice

    public string[] DiceNumToDisplay;
    public int[] DiceToDisplay;
    public Sprite[] DiceFaces; //fill the objects with dice faces 1to6
    public Sprite[] OnOff;
    public Sprite[] Settings;
    public Sprite[] UnlockAndGoLevel;
    public int scoreTotal;
    public bool checkNum;

    //Variables

    AudioSource audioSource;
    [SerializeField] GameObject audioCenter;

    public int MusicOnOffState;   //toggle on Off between clicks when clicking a music button 
    public int AnimationOnOffState;
    public int SettingsOnOffState;
    public int noBannerOnOffState;

    // fixing text on buttons (dices)

    public string diceText;
    float horizontalStep;
    float scoreDiceWidth;
    public int range;
    public int diceCount;

    //TEXT
    public Text totalSum;            // scoreboard text of total result

    //ToggleImage
    public Image MusicOnOffImage;
    public Image AnimationOnOffImage;
    public Image SettingsOnOffImage;
    public Image UnlockImage;
    //TextToDisplayValues
    public Text diceNumSettings;
    public Text diceNum;
    public Text adDice;
    public Text adDiceStatic;
    public Text price;

    /// <summary>
    /// Count of each face; index 0 is face 1.
    /// </summary>
    public int[] DiceListOneToSix = new int[6];

    //Boolean
    public bool check = true;

    float[] xPosDice;
    float[] yPosDice;
    float DiceScoreScale;


    //NoAnimationScoreboardControll

    public CanvasGroup noAnim;

    GameObject bigDice;

    public GameObject noAnimDice_Left;
    public GameObject noAnimDice_Right;

    //CameraControll
    public Camera Cam;
    public Vector3 moveCameraTo;
    public Vector3 zoomFactor;
    float minZoom = 24f;
    float maxZoom = 4f;
    float zoomLimiter =14f;
    public float cameraScale;
    public Vector3 offset;
    public float yOffset;
    public Vector3 newPosition;

    public bool firstRun = true;
    public bool cameraMove;

    public GameObject tavern;
    public GameObject rate;
    public GameObject buttons;
    public GameObject tavernLockBtnImages;
    public CanvasGroup tavernCanvas;
    public CanvasGroup rateCanvas;
    public CanvasGroup buttonsCanvas;

    public bool unLocked;
    public bool isRated;


    public int counter; // counting player clicks on dice button for ads
    public int BannerDisplayed; //displaying banner based on viewes
    public int myBannerInt;

    public int bannerInterval;

    public int rateInterval;

    public int rateStars;

    public string level;

    public GameObject borderBackAlley;

    public GameObject borderTavern;

    public GameObject tavernActive;

    public GameObject backAlleyActive;

    public CanvasGroup fader;

    public void Start()
    {
        // A timeScale of 1.7 also speeds physics and WaitForSeconds, so the 1.5 s wait in
        // GameBegin takes about 0.88 s real time.
        Time.timeScale = 1.7f;  // correct dice game speed to default at retina display
        AnimOnOffControll = true;  //      default settigns for animation= "ON"
        totalNumberOfDices = 2;


        // Muted at start; GameBegin sets volume to 1 after its delay.
        AudioListener.volume = 0;
        StartCoroutine(GameBegin());
        audioSource = GetComponent<AudioSource>();

        counter = 1;
        

        level = "backAlley";



        tavernActive.gameObject.SetActive(false);

        if (!unLocked)
        { 
            // Only locked players get an interstitial preloaded.
            adManager.GetComponent<AdManager>().RequestInterstitial();
            UnlockImage.sprite = UnlockAndGoLevel[0];
        }
        else
        {
            UnlockImage.sprite = UnlockAndGoLevel[2];
        }

        borderTavern.gameObject.SetActive(false);

        borderBackAlley.gameObject.SetActive(false);



    }

    public void navigatorControll()
    {
        // Locked: shows the purchase panel. Unlocked: switches to the other level.
        if (!unLocked)
        {
            UnlockImage.sprite = UnlockAndGoLevel[0];
            ShowBanner();
        }
        else if (level == "backAlley")
        {
            TavenChosen();
            UnlockImage.sprite = UnlockAndGoLevel[1];
        }
        else if (level == "tavern")
        {
            BackAlleyChosen();
            UnlockImage.sprite = UnlockAndGoLevel[2];

        }
    }

    public void BackAlleyChosen()
    {
        if(level != "backAlley")
        {
            // level is set before the fade, so another tap during the fade fails the guard and
            // does not start a second swap.
            level = "backAlley";
          
            // The fade-in runs 0.15 s and its completion swaps the scene. The fade-back below is
            // delayed 0.3 s so it begins after the swap.
            Tween.CanvasGroupAlpha(fader, 1, 0.15f, 0f, Tween.EaseInBack, completeCallback: () =>
            {
                BackAlleyFirstRun();

            });
            Tween.CanvasGroupAlpha(fader, 0, 0.4f, 0.3f);
        }
    }

    void BackAlleyFirstRun()
    {
        // Scenes are addressed by build index: 2 for back alley, 3 for tavern. The new one loads
        // additively while the other unloads.
        SceneManager.LoadSceneAsync(2, LoadSceneMode.Additive);
        SceneManager.UnloadSceneAsync(3);
        AdDiceHider();
        SettingsHide();
        Cam.GetComponent<CameraControlScript>().StopCameraToFocus();
        borderTavern.gameObject.SetActive(false);

        borderBackAlley.gameObject.SetActive(true);


        tavernActive.gameObject.SetActive(false);

        backAlleyActive.gameObject.SetActive(true);

        DiceThrower();
    }

    public void TavenChosen()
    {
        if (unLocked)
        {
            if (level != "tavern")
            {
                level = "tavern";

                Tween.CanvasGroupAlpha(fader, 1, 0.15f, 0f, Tween.EaseInOut, completeCallback: () =>
                {
                    TavernFirstRun();

                });
                Tween.CanvasGroupAlpha(fader, 0, 0.4f, 0.3f);
            }
        }
        else
        {
            ShowBanner();
        }
    }

    void TavernFirstRun()
    {
        SceneManager.LoadSceneAsync(3, LoadSceneMode.Additive);
        SceneManager.UnloadSceneAsync(2);
        AdDiceHider();
        SettingsHide();
        Cam.GetComponent<CameraControlScript>().StopCameraToFocus();
        
        borderTavern.gameObject.SetActive(true);

        borderBackAlley.gameObject.SetActive(false);


        tavernActive.gameObject.SetActive(true);

        backAlleyActive.gameObject.SetActive(false);

        DiceThrower();
    }

    public void buyUnLock()
    {
        IAPManager.Instance.BuyUnLock();
    }

    public void BuySucceded()
    {

        unLocked = true;

        // Setting level here makes later TavenChosen calls skip, since UnlockedTavern loads the
        // tavern itself.
        level = "tavern";

        Tween.CanvasGroupAlpha(fader, 1, 0.15f, 0f, Tween.EaseInOut, completeCallback: () =>
        {
            UnlockedTavern();

        });
        // Fade-back waits 1 s before a 0.1 s fade.
        Tween.CanvasGroupAlpha(fader, 0, 0.1f, 1f);

    }

    public void UnlockedTavern()
    {
    
        TavernFirstRun();

        HideBanner();

        UnlockImage.sprite = UnlockAndGoLevel[1];

        tavernLockBtnImages.gameObject.SetActive(false);

    }

    #region DiceButtons

    public void SettingsReveal()                                 //Call via Button
    {        

        settings.gameObject.SetActive(true);

        Tween.CanvasGroupAlpha(SettingsGroup, 1, 0.6f, 0f);

        TotalScoreHider();
    }

    public void SettingsHide()                                 //Call via Button
    {
        settings.gameObject.SetActive(false);

        Tween.CanvasGroupAlpha(SettingsGroup, 0, 0.6f, 0f);

    }

    public void SettingsNumberOfDiceUp()                                 //Call via Button
    {                
        // Count stays between 1 and DiceNumMax (30); at a limit the label is just rewritten.
        if (totalNumberOfDices < DiceNumMax) //DiceNumMax=30
        {
            totalNumberOfDices = totalNumberOfDices + 1;
            diceNumSettings.text = totalNumberOfDices.ToString();
        }
        else
        {
            diceNumSettings.text = totalNumberOfDices.ToString();
        }

    }
    public void SettingsNumberOfDiceDown()                                 //Call via Button
    {
        if (totalNumberOfDices > 1)
        {
            totalNumberOfDices = totalNumberOfDices - 1;
            diceNumSettings.text = totalNumberOfDices.ToString();
        }
        else
        {
            diceNumSettings.text = totalNumberOfDices.ToString();
        }
    }


   public void MusicOnOfControll()                                 //Call via Button
    {              

        MusicOnOffState++;

        // The parity of the click count picks the state; from 0 the first click makes it 1 (odd)
        // and turns sound off.
        if (MusicOnOffState % 2 == 0)     // even- Player clicks , is turning ON the Music 
        {
            MusicOnOffImage.GetComponentInChildren<Image>().sprite = OnOff[0];  //Sprite MusicOnOffImage-first in the OnOff array   == ON
            AudioListener.volume = 1;
        }
        else //odd- Player clicks , is turning OFF the Music 
        {
            MusicOnOffImage.GetComponentInChildren<Image>().sprite = OnOff[1];
            AudioListener.volume = 0;
        }
    }

    public void AnimationOnOfControll()                                 //Call via Button
    {

        AnimationOnOffState++;

        if (AnimationOnOffState % 2 == 0)     // even- Player clicks , is turning ON the Animations
        {

            // Turning animation back on removes the no-animation big dice.
            AnimOffScoreDestroy();

            AnimationOnOffImage.GetComponentInChildren<Image>().sprite = OnOff[0];  //Sprite MusicOnOffImage-first in the OnOff array   == ON

            AnimOnOffControll = true;
        }
        else //odd- Player clicks , is turning OFF the Animations 
        {

            AnimationOnOffImage.GetComponentInChildren<Image>().sprite = OnOff[1];

            AnimOnOffControll = false;

        }
    }

    public void SettingsOnOfControll()                                 //Call via Button
    { 
        // Settings changes must not trigger the Update scoreboard.
        check = false;     //Avoid Update > ScoreboardContoll
        SettingsOnOffState++;

        if (SettingsOnOffState % 2 == 0)     
        {  
            SettingsHide();
            SettingsOnOffImage.sprite = Settings[1];   
            SettingsOnOffControll = false;
        }
        else //odd- Player clicks , shows the settings 
        {
            SettingsReveal();

            SettingsOnOffImage.sprite = Settings[0];
            SettingsOnOffControll = true;
         }
    }

    #endregion
    IEnumerator GameBegin()
    {
        writeAdDice();
        yield return new WaitForSeconds(1.5f); //startGameFinalValue
        AudioListener.volume = 1;

        DiceResults = new int[totalNumberOfDices];

        AdDiceShow();



    }

    public void BootUp()
    {
        // The lists are replaced, not emptied, so callers must destroy the old dice and score
        // objects before calling this or they are lost.
        objs = new List<GameObject>(); //clearing all objs before generating new ones

        scoreObjs = new List<GameObject>();
        bigScoreObjs = new List<GameObject>();
        checkIfAllDicesStopped = 0;    //before rolling next dice, avoid Update>ScoreBoardControll 

        check = true;


        scoreTotal = 0;
        range = 0;
        diceCount = 0;

        DiceResults = new int[totalNumberOfDices]; // Storing int for each dice when is rolled



        for (int i = 0; i < 6; i++)
        {
            DiceListOneToSix[i] = 0; //clearing previous scores
        }

        DiceNumDisplay();

        cameraMove = false; //hold camera so it does not move until all dices stop

    }



    public void InitialiseGame() 
    {
        BootUp();
        DiceInit();
    }

    float RandR() //random rotation[1800;3600]
    {
        // Random.Range(0, 2) on ints returns 0 or 1, so the factor is -1 or +1. The magnitude is
        // 1800 to 3600 degrees, that is 5 to 10 turns.
        return Random.Range(randRotMin, randRotMax) * (Random.Range(0, 2) * 2 - 1); //  full rotations from 5 to 10; with total 360*
    }

    public void DiceInit()
    {
        // Scale shrinks linearly with dice count by (1 - 0.75) / 30 per extra die: 1 die gives
        // 1.0, 2 give about 0.992, 30 give about 0.758.
        DiceScaler = (DiceScaleMax - ((DiceScaleMax - DiceScaleMin) / DiceNumMax) * ( totalNumberOfDices - 1)); //scaling dices bigger,conversely to numberOfDices value

        for (int i = 0; i < totalNumberOfDices; i++)  // Dices falling from the same sky position
        {
            //spawn dice
            // Z -10-     ||       Y   4      ||      

            //ceil Hight  ||ofCubeSurf Ticknes||   vectorUp&side all Dices spawn at one and the same place 

            if (i % 3 == 0)   // postioning dices for bigger throw area
            {
                posX = 2.3f;                                                             
            }
                
            else if (i % 3 == 2)   // postioning dices for bigger throw area
            {
                posX = 3.7f;                                                        
            }
                
            else
            {
                posX = 3f;                                                           
            }

            // i % 3 cycles posX through 2.3, 3, 3.7, and each die sits 0.2 higher and 0.65 further
            // back. Example: i = 4 spawns at (7, 4.8, -12.6).
            GameObject newObj = Instantiate(Dice, new Vector3(4 + posX, 4 + (i * 0.2f), -10f -(i*0.65f)), transform.rotation);

            newObj.name = "Dice" + i;

            
            objs.Add(newObj); //add each Dice object for specifik DiceID/name
            //find each Diceobject by id from the Dices list and then finde such child for the object; id  
            newObj.GetComponent<NewDiceScript>().diceNameNum = i;  // Sending Dice Id Script to each dice-object
            
            newObj.transform.localScale = new Vector3(DiceScaler, DiceScaler, DiceScaler);
            Rigidbody rb = newObj.GetComponent<Rigidbody>();
            rb.AddTorque(new Vector3(RandR(), RandR(), RandR()), ForceMode.Impulse); //  -full rotations from 5 to 10; with total 360*
            // The sideways push is -4 + posX, giving -1.7, -1 or -0.3, so the three columns spread
            // out.
            rb.AddForce(-4 + posX, 8, 13.5f, ForceMode.Impulse);

            
    }
    
    }

    public void AddOneMoreDice()
    {
        // Whichever of throw, add or remove comes first calls the camera's firstRun once.
        if (firstRun){

            Cam.GetComponent<CameraControlScript>().firstRun();
            firstRun = false;
        }

      

        //avoid scoreboardControll without Animation

        check = false;

        if (totalNumberOfDices < DiceNumMax)
        {
            
            totalNumberOfDices = totalNumberOfDices + 1;
            audioCenter.GetComponent<audioCenter>().playShake();

            if (AnimOnOffControll)
            {
                GameObject newObj = Instantiate(Dice,
                new Vector3(7f, 4f, -10), Quaternion.Euler(new Vector3(Random.Range(0, 360), Random.Range(0, 360), Random.Range(0, 360))));
                newObj.transform.localScale = new Vector3(DiceScaler, DiceScaler, DiceScaler);
                newObj.GetComponent<Rigidbody>().AddForce(new Vector3(-4, 8, 14), ForceMode.Impulse);  //HorisontalPull;raisedHeight;Less Left Force
                newObj.GetComponent<Rigidbody>().AddTorque(new Vector3(RandR(), RandR(), RandR()), ForceMode.Impulse); //  full rotations from 5 to 10
                
               
            

                // Named with the count before adding, so the number matches its list index.
                newObj.name = "Dice" + objs.Count.ToString();


                objs.Add(newObj);


                writeAdDice();
            }

           
            else
            {
                // Without animation only the label changes; the new count is used at the next
                // throw.
                DiceNumDisplay();
            }
                  
        }
        else return;
    }

    void writeAdDice()
    {
        adDice.text = totalNumberOfDices.ToString();

        // Singular label for one die, plural otherwise.
        if (totalNumberOfDices < 2)
        {
            adDiceStatic.text = "DICE";
        }
        else
        {
            adDiceStatic.text = "DICES";
        }
    }

    void DiceNumDisplay()
    {
        if (totalNumberOfDices > 1)
        {

            diceNum.text = totalNumberOfDices.ToString() + " <color=#C1515B> DICES</color>";

        }
        else
        {

            diceNum.text = totalNumberOfDices.ToString() + " <color=#C1515B> DICE</color>";

        }
    }

    public void SubsOneMoreDice()
    {
        if (firstRun)
        {

            Cam.GetComponent<CameraControlScript>().firstRun();
            firstRun = false;
        }
        //avoid scoreboardControll without Animation
        check = false;

        if (totalNumberOfDices > 1)
        {

            totalNumberOfDices = totalNumberOfDices - 1;


            audioCenter.GetComponent<audioCenter>().playPop();


            if (AnimOnOffControll)
            {
                // The list is empty before the first throw and after one without animation.
                if (objs.Count > 0)
                {
                    DiceToDestroy = objs[objs.Count - 1];
                    DiceHopperIntro();               
                    // Removed from the list at once, while the die itself is destroyed after the
                    // tween.
                    objs.RemoveAt(objs.Count - 1); //Removes the item at the last index 
                }
                writeAdDice();
            }
            else //if no Animation
            {
                DiceNumDisplay();
            }

        }
        else return;

    }


    public void DiceHopperIntro()
    {
        Vector3 scaleTemp = transform.localScale + new Vector3(0.3f, 0.3f, 0.3f);
        // Grows over 0.2 s, then shrinks to zero in 0.05 s starting at 0.2 s; the die is destroyed
        // when the shrink ends.
        Tween.LocalScale(DiceToDestroy.transform, scaleTemp, 0.2f, 0, Tween.EaseIn);
        // Each callback destroys its own die, as a second removal overwrites DiceToDestroy.
        GameObject dice = DiceToDestroy;
        Tween.LocalScale(DiceToDestroy.transform, Vector3.zero, 0.05f, 0.2f, Tween.EaseIn, completeCallback: () => DiceVanish(dice));
            
    }
    private void DiceVanish(GameObject dice)
    {
        Destroy(dice);
    }

    public void DiceThrower()  //all scoreboard control 
    {

        //first Run checker
        if (firstRun)
        {
            Cam.GetComponent<CameraControlScript>().firstRun();
            firstRun = false;

            // The banner is requested on the first throw and only while locked.
            if (!unLocked)
            {
                adManager.GetComponent<AdManager>().RequestBanner(); // show BANNER adds
            }
        }

       
  
        //ads control

        if (!unLocked && (counter % bannerInterval == 0)) // all script text controlls and dice declerations
        {


           

            // BannerDisplayed only rises in ResetCounter, and all three branches reach it:
            // HideBanner, HideRate, or directly. With myBannerInt 3 the banner shows when
            // BannerDisplayed is 1, 4, 7 and so on.
            if (BannerDisplayed % myBannerInt == 1) // user sees the game jurnal ads, player interaction with game pass the rating and banner
            {
                ShowBanner();
            }
            else if (BannerDisplayed % rateInterval == 7)  // after player is not intrested  - rate the app for tokens
            {
                ShowRate();
            }

            else 
            {
                adManager.GetComponent<AdManager>().ShowInterstitial();
                adManager.GetComponent<AdManager>().DestroyBanner();
                ResetCounter(); 
            }
        }
        else
        {
            // An open settings panel is toggled closed before throwing.
            if (SettingsOnOffControll){
                SettingsOnOfControll();
            }

            if (AnimOnOffControll) // animation on
            {
                Cam.GetComponent<CameraControlScript>().StopCameraToFocus(); // reset camera for initialisation
                // Must precede InitialiseGame, because BootUp drops the references ClearScreen
                // destroys.
                ClearScreen();
                InitialiseGame();
            }
            else
            {
                // Big score dice live in bigScoreObjs, which BootUp inside AnimOffScoreboard
                // replaces, so they are destroyed first.
                AnimOffScoreDestroy(); // clear the scoreboard    - if the animation is off and we press multiple times
                AnimOffScoreboard();
            }

        }
    }

    private void AnimOffScoreboard()
        {

            ClearScreen();
            BootUp();

            for (int i = 0; i < totalNumberOfDices; i++)
            {
                // Integer Random.Range excludes the upper bound, so faces are 1 to 6 and index
                // face-1 below stays within 0 to 5.
                DiceResults[i] = Random.Range(1, 7);
                scoreTotal = scoreTotal + DiceResults[i]; //matematic total


                DiceListOneToSix[DiceResults[i] - 1]++;

            }



            ScoreDiceDisplay();

            TotalScoreShow();
            RollCounter();

            check = false; //avoid double clicky

    }

    void MultiObjectsCamera()
    {

        ///////////////////////MULTI OBJECT CAMERA CENTER ZOOM///////////////////////////////////////////////////////////////////

        //checking points for camera center

        var bounds = new Bounds(objs[0].transform.position, Vector3.zero);


        for (var i = 0; i < objs.Count; i++)
        {
            var obj = objs[i];

            bounds.Encapsulate(obj.transform.position);
        }

        moveCameraTo = bounds.center;
        zoomFactor = bounds.size;

        //DYNAMIC ZOOM
        var maxSide = Mathf.Max(Mathf.Max(zoomFactor.x, zoomFactor.y), zoomFactor.z);
        cameraScale = Mathf.Max(maxSide);
        // Mathf.Lerp clamps t, so a spread of 0 gives a height of 4, a spread of 7 gives 14, and a
        // spread of 14 or more stays at 24.
        yOffset = Mathf.Lerp(maxZoom, minZoom, cameraScale / zoomLimiter);

        // The camera sits above the centre of the dice and 5 units back.
        offset = new Vector3(0, yOffset, -5f);
        newPosition = moveCameraTo + offset;

 
             Cam.GetComponent<CameraControlScript>().MoveCameraToFocus(newPosition, moveCameraTo);

            

        ///////////////////////MULTI OBJECT CAMERA CENTER ZOOM///////////////////////////////////////////////////////////////////
    }

    public void ClearScreen()
    {
        DiceDestroy(); //Destroy each dice
        ScoreDestroy();
    }

    public void DiceDestroy()
    {
        foreach (GameObject dice in objs)
        {
            Destroy(dice);
        }
    }

    public void ScoreDestroy()
    {
        foreach (GameObject dice in scoreObjs)
        {
            Destroy(dice);
        }
    }

    public void AnimOffScoreDestroy()  //animoff
    {
        // The group fades over 0.3 s but its dice are destroyed at once.
        Tween.CanvasGroupAlpha(noAnim, 0f, 0.3f, 0f, Tween.EaseInOutStrong);

        foreach (GameObject dice in bigScoreObjs)
        {
            Destroy(dice);
        }
    }

    void ScoreBoardContoll()
    {
        ScoreBoardDices();

        audioCenter.GetComponent<audioCenter>().playCalculation();

        totalSum.text = "-" + scoreTotal.ToString() + "-";


        if (AnimOnOffControll)                                   //   Not neccesary>>>>>  Local Dices Spawning 
        {
            // Positions are centred 90 units apart for the number of distinct faces; range 6, and
            // 0, fall to default.
            switch (range)   //dynamic positioning score dices
            {
                case (5):
                    xPosDice = new float[] { -180f, -90f, 0, +90, +180 };
                    DiceScoreScale = 0.7f;






                    break;

                case (4):
                    xPosDice = new float[] { -135, -45, 45, 135 };
                    DiceScoreScale = 0.7f;


                    break;

                case (3):
                    xPosDice = new float[] { -90, 0, 90 };
                    DiceScoreScale = 0.7f;



                    break;

                case (2):
                    xPosDice = new float[] { -45, 45 };
                    DiceScoreScale = 0.7f;




                    break;

                case (1):
                    xPosDice = new float[] { 0 };
                    DiceScoreScale = 0.7f;




                    break;

                default:   // 6 all other cases
                    xPosDice = new float[] { -225, -135, -45, 45, 135, 225 };
                    DiceScoreScale = 0.7f;





                    break;
            }

            //////////////////////////////PositioningScoreDice///////////////////////////////////////////////


            for (int i = 0; i < range; i++)
            {
                // Small per-face dice are only drawn above 6 dice; the test does not change inside
                // the loop.
                if (totalNumberOfDices > 6)
                {

                    GameObject newDiceScore = ScoreDuplicator(i);  //recive GO
                    

                    newDiceScore.GetComponentInChildren<Text>().text = DiceNumToDisplay[i].ToString();
                   
                }
                else //no ScoreDice but BigDice
                    return;

               

            }

        }
            




        else   //if Animation Off   --==NOANIM SCOREBOARD==-- //
        {

            //////////////////////////////SCOREBOARD///////////////////////////////////////////////
            // total number of dices clarificate

            switch (totalNumberOfDices)   //dynamic positioning score dices
            {
                case (5):
                    xPosDice = new float[] { +0f, -70f, +70f, -70f, +70f };
                    yPosDice = new float[] { 160f , 20f, 20, -120f, -120f };
                    DiceScoreScale = 0.825f;





                    break;

                case (4):
                    xPosDice = new float[] {-85,85,-85,85 };
                    yPosDice = new float[] { 110f, 110f, -60, -60f };
                    DiceScoreScale = 1f;






                    break;

                case (3):
                    xPosDice = new float[] { 0,  -85, 85 };
                    yPosDice = new float[] { 110f, -60, -60f};
                    DiceScoreScale = 1f;




                    break;

                case (2):
                    xPosDice = new float[] { 0, 0 };
                    yPosDice = new float[] { 110, -60 };
                    DiceScoreScale = 1f;



                    break;

                case (1):
                    xPosDice = new float[] { 0 };
                    yPosDice = new float[] { 10 };
                    DiceScoreScale = 1.1f;



                    break;

                // Two columns by three rows; also used for exactly 6 dice.
                default:   // 6/over 6  -DODGE DUBLICATES
                    xPosDice = new float[] { -65, +65, -65, 65,-65, +65 };
                    yPosDice = new float[] { 152.5f, 152.5f,  20, 20 ,-112.5f, -112.5f };
                    DiceScoreScale = 0.775f;
                    break;
            }

            //////////////////////////////PositioningScoreDice///////////////////////////////////////////////


            if (totalNumberOfDices < 6)
            {
                for (int i = 0; i < totalNumberOfDices; i++)
                {

                    GameObject newDiceScore = Instantiate(noAnimDice_Left,
               transform.position, transform.rotation); //bigScore dice created
                    // Parented before localPosition is set, so the position is relative to the
                    // noAnim canvas.
                    newDiceScore.transform.SetParent(noAnim.transform);                    //Set as a child to our canvas bigScore
                    newDiceScore.name = "bigDice" + bigScoreObjs.Count.ToString();         //Name each dice as bigDice + list.Count
                    bigScoreObjs.Add(newDiceScore);                                        //Add it to our List - bigScoreObjs


                    newDiceScore.transform.localPosition = new Vector2(xPosDice[i], yPosDice[i]);    //Setting position for dices

                    newDiceScore.transform.localScale = new Vector2(DiceScoreScale, DiceScoreScale);  //scale dices according to our tiny position offsets

                    newDiceScore.GetComponentInChildren<Image>().sprite = DiceFaces[DiceResults[i] - 1];  // taking sprites from our list 

                    // Single big dice show only the face sprite, so the prefab text is cleared.
                    newDiceScore.GetComponentInChildren<Text>().text = string.Empty;                //dodge null text

                }
            }
            else //create to base-style dices for more than 5  dices - to avoid duplicates / mixed exact dices // doubled positions
            {
              
                    for (int i = 0; i < 6; i++)
                    {




                        // Even face indices use the left prefab and odd ones the right, matching
                        // the -65/+65 columns.
                        if (i % 2 == 0)
                        {
                            GameObject newDiceScore = Instantiate(noAnimDice_Left, //noAnimLeft
                                   transform.position, transform.rotation); //bigScore dice created
                            newDiceScore.transform.SetParent(noAnim.transform);

                            newDiceScore.transform.localPosition = new Vector2(xPosDice[i], yPosDice[i]);
                            //Set as a child to our canvas bigScore

                            newDiceScore.name = "bigDice" + bigScoreObjs.Count.ToString();         //Name each dice as bigDice + list.Count
                            bigScoreObjs.Add(newDiceScore);                                        //Add it to our List - bigScoreObjs

                        newDiceScore.transform.localScale = new Vector2(DiceScoreScale, DiceScoreScale);  //scale dices according to our tiny position offsets

                            newDiceScore.GetComponentInChildren<Image>().sprite = DiceFaces[i];  // taking sprites from our list 

                        newDiceScore.GetComponentInChildren<Text>().text = DiceListOneToSix[i].ToString();

                    }
                        else
                        {
                            GameObject newDiceScore = Instantiate(noAnimDice_Right, //noAnimLeft
                                   transform.position, transform.rotation); //bigScore dice created
                            newDiceScore.transform.SetParent(noAnim.transform);

                            newDiceScore.transform.localPosition = new Vector2(xPosDice[i], yPosDice[i]);
                            //Set as a child to our canvas bigScore

                            newDiceScore.name = "bigDice" + bigScoreObjs.Count.ToString();         //Name each dice as bigDice + list.Count
                            bigScoreObjs.Add(newDiceScore);                                        //Add it to our List - bigScoreObjs

                        newDiceScore.transform.localScale = new Vector2(DiceScoreScale, DiceScoreScale);  //scale dices according to our tiny position offsets

                            newDiceScore.GetComponentInChildren<Image>().sprite = DiceFaces[i];  // taking sprites from our list 

                        newDiceScore.GetComponentInChildren<Text>().text = DiceListOneToSix[i].ToString();

                    }


                    }

                }

            

            // The no-animation scoreboard fades in over 0.5 s.
            Tween.CanvasGroupAlpha(noAnim, 1f, 0.5f, 0f, Tween.EaseInOut);

        }
        
        

        //avoid repiting scoreboard-cont when not animation
        check = false;
        

    }

    GameObject ScoreDuplicator(int i)
    {
        GameObject newDiceScore = Instantiate(SmallScoreDice,
               transform.position, transform.rotation);             //instantiating the small (Founded)combination dices
        newDiceScore.transform.SetParent(canvas.transform);         //parenting all small (Founded)combination dices objects to our canvas

        // Small score dice share a fixed row at y 50.
        newDiceScore.transform.localPosition = new Vector2(xPosDice[i], 50f);     //transforming small scale dice created for scoreboard to 

        newDiceScore.transform.localScale = new Vector3(DiceScoreScale, DiceScoreScale, 1); //scaling after transformation

        newDiceScore.name = "Dice" + scoreObjs.Count.ToString(); //for debuging purposes checking my objects uniqness
        scoreObjs.Add(newDiceScore);  //adding my smal dices to the List<>, so i could distroy them all at the next loop

        // DiceToDisplay holds faces 1 to 6; DiceFaces must hold six sprites ordered face 1 to 6.
        newDiceScore.GetComponentInChildren<Image>().sprite = DiceFaces[DiceToDisplay[i] - 1];//taking sprites already rendered before by my NewDiceScript


        return newDiceScore;
    }

    public void ScoreBoardDices()    // generating text values to my smal dices for display
    {

        // range counts distinct faces rolled (0 to 6), and diceCount indexes the compact arrays.
        // Both are only reset in BootUp, so this must run once per BootUp or range doubles.
        // Example: rolls {2,2,5} give DiceListOneToSix [0,2,0,0,1,0], range 2, DiceNumToDisplay
        // {"2","1"} and DiceToDisplay {2,5}.
        for (int i = 0; i < 6; i++)
        {
            if (DiceListOneToSix[i] != 0)
            {
                // Any face not rolled also clears check.
                range += 1;
            }
            else
                check = false;
        }


        DiceNumToDisplay = new string[range];
        DiceToDisplay = new int[range];

        for (int i = 0; i < 6; i++)
        {

            if (DiceListOneToSix[i] != 0)
            {

                DiceNumToDisplay[diceCount] = DiceListOneToSix[i].ToString();
                DiceToDisplay[diceCount] = i + 1;

                diceCount++;
            }
            else
                check = false;
        }

    }

        public void RollCounter()
        {
            
            counter++;

        }

    public void ResetCounter()
    {
        counter = 1;
        BannerDisplayed++;


        // Preloads the next interstitial while a panel is open.
        adManager.GetComponent<AdManager>().RequestInterstitial(); //so while player interact with our BannerAdds we would have our Interstitial Pre Loaded
    }

    public void ShowBanner()
    {

        //set price for banner

        price.text = IAPManager.Instance.productPrice;

        Tween.CanvasGroupAlpha(buttonsCanvas, 0f, 0.3f, 0f);

        buttons.gameObject.SetActive(false);

        tavern.gameObject.SetActive(true);

        Tween.CanvasGroupAlpha(tavernCanvas, 1f, 0.4f, 0f);

        // Dice are hidden behind the panel and re-enabled in HideBanner or HideRate.
        foreach (GameObject dice in objs)
        {
            dice.gameObject.SetActive(false);
        }

        adManager.GetComponent<AdManager>().DestroyBanner();

    }

    public void HideBanner()
    {
        Tween.CanvasGroupAlpha(tavernCanvas, 0f, 0.4f, 0f);

        tavern.gameObject.SetActive(false);

        buttons.gameObject.SetActive(true);

        Tween.CanvasGroupAlpha(buttonsCanvas, 1f, 0.3f, 0f);



        foreach (GameObject dice in objs)
        {
            dice.gameObject.SetActive(true);
        }

        ResetCounter();


        adManager.GetComponent<AdManager>().RequestBanner();
    }

    public void ShowRate()
    {
        Tween.CanvasGroupAlpha(buttonsCanvas, 0f, 0.3f, 0f);

        buttons.gameObject.SetActive(false);

        rate.gameObject.SetActive(true);

        Tween.CanvasGroupAlpha(rateCanvas, 1f, 0.4f, 0f);

        foreach (GameObject dice in objs)
        {
            dice.gameObject.SetActive(false);
        }

        adManager.GetComponent<AdManager>().DestroyBanner();

    }

    public void HideRate()
    {
        Tween.CanvasGroupAlpha(rateCanvas, 0f, 0.4f, 0f);

        rate.gameObject.SetActive(false);


        foreach (GameObject dice in objs)
        {
            dice.gameObject.SetActive(true);
        }

        buttons.gameObject.SetActive(true);

        Tween.CanvasGroupAlpha(buttonsCanvas, 1f, 0.3f, 0f);

        ResetCounter();

        adManager.GetComponent<AdManager>().RequestBanner();
    }


    void ScoreDiceDisplay()
    {
        ScoreBoardContoll(); //declaring textScore for smaller dices according to FINAL SUM  - adding(showing) combinations we have by just differenct sprite art
        TotalScoreShow();
 
        check = false;
    }

    public void TotalScoreHider()
    {
        // With animation off the totals stay visible when settings open.
        if (AnimOnOffControll) {
            Tween.CanvasGroupAlpha(ScoreTotal, 0f, 0.3f, 0f);
            Tween.CanvasGroupAlpha(DicesTogether, 0f, 0.3f, 0f);
          
        }
        
    }

    public void TotalScoreShow()
    {
        // Only fades in from fully hidden, so repeated calls do not restart the fade.
        if (ScoreTotal.GetComponent<CanvasGroup>().alpha <= 0f)
        {
            Tween.CanvasGroupAlpha(ScoreTotal, 1f, 1f, 0f);
            Tween.CanvasGroupAlpha(DicesTogether, 1f, 1f, 0f);
            
        }
      
    }

    

    public void AdDiceHider()
    {
        // Only starts a fade-out from fully visible.
        if (DicesNumber.GetComponent<CanvasGroup>().alpha >= 1f)
            Tween.CanvasGroupAlpha(DicesNumber, 0f, 0.3f, 0f);
    }

    public void AdDiceShow()
    {
        // The count label is never shown while animation is off.
        if (DicesNumber.GetComponent<CanvasGroup>().alpha <= 0f && AnimOnOffControll)
            Tween.CanvasGroupAlpha(DicesNumber, 1f, 0.6f, 0f);
    }
    public void OnRateButtonClick()
    {
        Application.OpenURL("market://details?id=com.LorreMex.DiceRoll3dNew");

        isRated = true;

        // After a rating the prompt needs BannerDisplayed % 13 to equal 7.
        rateInterval = 13;

       
    }

    void Update()  //Dice Check Up
    {
        // Runs the scoreboard once per roll. checkIfAllDicesStopped is only reset here in BootUp,
        // so the count must come from outside this class. ScoreBoardContoll and ScoreDiceDisplay
        // set check false, so later frames skip this until the next BootUp.
        if (checkIfAllDicesStopped == totalNumberOfDices && check) //our checker
        {
            RollCounter(); // ads controll

            if (AnimOnOffControll)
            {
                ScoreDiceDisplay(); //SCORE
                MultiObjectsCamera();
            }
           
        }
    }


    public void getPhoneId()
    {
        print("ID of this Phone is: " + SystemInfo.deviceUniqueIdentifier);
    }
}
