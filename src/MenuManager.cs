/*
 * Drives a main menu and level select by replaying NGUI alpha tweens every frame from a small
 * state. index picks the main (1) or selection (2) screen, and levelIndex picks which of nine
 * level images is shown. Buttons call the public methods to change that state. After PlayButton,
 * Update requests an interstitial ad a single time, fades to the loading panel and, after a
 * countdown, loads the scene named by the level number.
 */
using UnityEngine;

    public class MenuManager : MonoBehaviour {

    /// <summary>
    /// Each of these panels must carry a TweenAlpha component, which Update fades in and out.
    /// </summary>
    public UIPanel main;
    public UIPanel selection;
    public UIPanel loading;

    /// <summary>
    /// One preview sprite per level, each needing a TweenAlpha; only the one matching levelIndex is
    /// faded in on the selection screen.
    /// </summary>
    public UISprite Level1Image;
    public UISprite Level2Image;
    public UISprite Level3Image;
    public UISprite Level4Image;
    public UISprite Level5Image;
    public UISprite Level6Image;
    public UISprite Level7Image;
    public UISprite Level8Image;
    public UISprite Level9Image;

    /// <summary>
    /// Set by PlayButton and never cleared here, so once true the menu stays in its loading branch.
    /// </summary>
    bool playToggle;
    /// <summary>
    /// Seconds left before the chosen scene loads; Start sets it to 3 whatever the Inspector holds.
    /// </summary>
    public float playTimer;
    /// <summary>
    /// Hidden whenever the selection screen is shown.
    /// </summary>
    public GameObject AdGames;

    /// <summary>
    /// 1 shows the main panel and 2 the selection panel; other values trigger neither screen's
    /// tweens.
    /// </summary>
    public int index = 1;
    /// <summary>
    /// Level number kept from 1 to 9 by the A key cycle; it also names the scene to load.
    /// </summary>
    public int levelIndex = 1;

    /// <summary>
    /// Limits the interstitial request to the first play frame.
    /// </summary>
    bool OnlyOnce = true;

    void Start()
    {
        // A timeScale of 0 would make Time.deltaTime zero, so the play countdown in Update would
        // never end.
        Time.timeScale = 1;
        playTimer = 3f;
        playToggle = false;
    }

    /// <summary>
    /// Polled every frame rather than driven by events, so each tween is triggered again on every
    /// frame while its state holds.
    /// </summary>
    void Update()
    {
        if(playToggle)
        {
            // Runs on the first frame after PlayButton; later frames skip it because OnlyOnce
            // stays false for the life of this component.
            if(OnlyOnce){
                AdsManager.Instance.ShowInterstitial();
               OnlyOnce = false;
            }

            // Fade the selection panel out and the loading panel in for every frame of the
            // countdown.
            selection.GetComponent<TweenAlpha>().PlayReverse();
            loading.GetComponent<TweenAlpha>().PlayForward();
            playTimer -= Time.deltaTime;
            if(playTimer <= 0f)
            {
                // The level number becomes the scene name through string concatenation, so
                // levelIndex 4 loads the scene named "4".
                Application.LoadLevel(""+levelIndex);

            }
        }
        else
        {
            // Keeps the loading panel faded out while nothing is being played.
            loading.GetComponent<TweenAlpha>().PlayReverse();
            // The A key steps to the next level and wraps 9 back to 1; a value above 9 is left
            // unchanged.
            if(Input.GetKeyDown(KeyCode.A))
            {
                if(levelIndex<9){
                levelIndex++;
                }
                else if(levelIndex == 9)
                {
                    levelIndex = 1;
                }
            }




            // Main screen: fade the main panel in and the level selection out.
            if(index == 1)
        {
                main.GetComponent<TweenAlpha>().PlayForward();
                selection.GetComponent<TweenAlpha>().PlayReverse();
            }
            else if(index ==2) 
            {
                // Selection screen: hide the ad games object and swap which panel is faded in.
                AdGames.SetActive(false);
                main.GetComponent<TweenAlpha>().PlayReverse();
                selection.GetComponent<TweenAlpha>().PlayForward();

                // Each branch fades every level image out except the one for levelIndex, which
                // fades in. For example, levelIndex 3 reverses images 1, 2 and 4 to 9 and plays
                // image 3 forward. A levelIndex outside 1 to 9 matches no branch and leaves the
                // images as they are.
                if(levelIndex == 1)
                {
                    Level2Image.GetComponent<TweenAlpha>().PlayReverse();
                    Level3Image.GetComponent<TweenAlpha>().PlayReverse();
                    Level4Image.GetComponent<TweenAlpha>().PlayReverse();
                    Level5Image.GetComponent<TweenAlpha>().PlayReverse();
                    Level6Image.GetComponent<TweenAlpha>().PlayReverse();
                    Level7Image.GetComponent<TweenAlpha>().PlayReverse();
                    Level8Image.GetComponent<TweenAlpha>().PlayReverse();
                    Level9Image.GetComponent<TweenAlpha>().PlayReverse();
                    Level1Image.GetComponent<TweenAlpha>().PlayForward();
                }
                else if(levelIndex == 2)
                {
                    Level1Image.GetComponent<TweenAlpha>().PlayReverse();
                    Level3Image.GetComponent<TweenAlpha>().PlayReverse();
                    Level4Image.GetComponent<TweenAlpha>().PlayReverse();
                    Level5Image.GetComponent<TweenAlpha>().PlayReverse();
                    Level6Image.GetComponent<TweenAlpha>().PlayReverse();
                    Level7Image.GetComponent<TweenAlpha>().PlayReverse();
                    Level8Image.GetComponent<TweenAlpha>().PlayReverse();
                    Level9Image.GetComponent<TweenAlpha>().PlayReverse();
                    Level2Image.GetComponent<TweenAlpha>().PlayForward();
                }
                else if(levelIndex == 3)
                {
                    Level2Image.GetComponent<TweenAlpha>().PlayReverse();
                    Level1Image.GetComponent<TweenAlpha>().PlayReverse();
                    Level4Image.GetComponent<TweenAlpha>().PlayReverse();
                    Level5Image.GetComponent<TweenAlpha>().PlayReverse();
                    Level6Image.GetComponent<TweenAlpha>().PlayReverse();
                    Level7Image.GetComponent<TweenAlpha>().PlayReverse();
                    Level8Image.GetComponent<TweenAlpha>().PlayReverse();
                    Level9Image.GetComponent<TweenAlpha>().PlayReverse();
                    Level3Image.GetComponent<TweenAlpha>().PlayForward();
                }
                else if(levelIndex == 4)
                {
                    Level2Image.GetComponent<TweenAlpha>().PlayReverse();
                    Level3Image.GetComponent<TweenAlpha>().PlayReverse();
                    Level1Image.GetComponent<TweenAlpha>().PlayReverse();
                    Level5Image.GetComponent<TweenAlpha>().PlayReverse();
                    Level6Image.GetComponent<TweenAlpha>().PlayReverse();
                    Level7Image.GetComponent<TweenAlpha>().PlayReverse();
                    Level8Image.GetComponent<TweenAlpha>().PlayReverse();
                    Level9Image.GetComponent<TweenAlpha>().PlayReverse();
                    Level4Image.GetComponent<TweenAlpha>().PlayForward();
                }
                else if(levelIndex == 5)
                    {
                    Level2Image.GetComponent<TweenAlpha>().PlayReverse();
                    Level3Image.GetComponent<TweenAlpha>().PlayReverse();
                    Level4Image.GetComponent<TweenAlpha>().PlayReverse();
                    Level1Image.GetComponent<TweenAlpha>().PlayReverse();
                    Level6Image.GetComponent<TweenAlpha>().PlayReverse();
                    Level7Image.GetComponent<TweenAlpha>().PlayReverse();
                    Level8Image.GetComponent<TweenAlpha>().PlayReverse();
                    Level9Image.GetComponent<TweenAlpha>().PlayReverse();
                    Level5Image.GetComponent<TweenAlpha>().PlayForward();
                }
                else if(levelIndex == 6)
                {
                    Level2Image.GetComponent<TweenAlpha>().PlayReverse();
                    Level3Image.GetComponent<TweenAlpha>().PlayReverse();
                    Level4Image.GetComponent<TweenAlpha>().PlayReverse();
                    Level5Image.GetComponent<TweenAlpha>().PlayReverse();
                    Level1Image.GetComponent<TweenAlpha>().PlayReverse();
                    Level7Image.GetComponent<TweenAlpha>().PlayReverse();
                    Level8Image.GetComponent<TweenAlpha>().PlayReverse();
                    Level9Image.GetComponent<TweenAlpha>().PlayReverse();
                    Level6Image.GetComponent<TweenAlpha>().PlayForward();
                }
                else if(levelIndex == 7)
                {
                    Level2Image.GetComponent<TweenAlpha>().PlayReverse();
                    Level3Image.GetComponent<TweenAlpha>().PlayReverse();
                    Level4Image.GetComponent<TweenAlpha>().PlayReverse();
                    Level5Image.GetComponent<TweenAlpha>().PlayReverse();
                    Level6Image.GetComponent<TweenAlpha>().PlayReverse();
                    Level1Image.GetComponent<TweenAlpha>().PlayReverse();
                    Level8Image.GetComponent<TweenAlpha>().PlayReverse();
                    Level9Image.GetComponent<TweenAlpha>().PlayReverse();
                    Level7Image.GetComponent<TweenAlpha>().PlayForward();
                }
                else if(levelIndex == 8)
                {
                    Level2Image.GetComponent<TweenAlpha>().PlayReverse();
                    Level3Image.GetComponent<TweenAlpha>().PlayReverse();
                    Level4Image.GetComponent<TweenAlpha>().PlayReverse();
                    Level5Image.GetComponent<TweenAlpha>().PlayReverse();
                    Level6Image.GetComponent<TweenAlpha>().PlayReverse();
                    Level7Image.GetComponent<TweenAlpha>().PlayReverse();
                    Level1Image.GetComponent<TweenAlpha>().PlayReverse();
                    Level9Image.GetComponent<TweenAlpha>().PlayReverse();
                    Level8Image.GetComponent<TweenAlpha>().PlayForward();
                }
                else if(levelIndex == 9 )
                {
                    Level2Image.GetComponent<TweenAlpha>().PlayReverse();
                    Level3Image.GetComponent<TweenAlpha>().PlayReverse();
                    Level4Image.GetComponent<TweenAlpha>().PlayReverse();
                    Level5Image.GetComponent<TweenAlpha>().PlayReverse();
                    Level6Image.GetComponent<TweenAlpha>().PlayReverse();
                    Level7Image.GetComponent<TweenAlpha>().PlayReverse();
                    Level8Image.GetComponent<TweenAlpha>().PlayReverse();
                    Level1Image.GetComponent<TweenAlpha>().PlayReverse();
                    Level9Image.GetComponent<TweenAlpha>().PlayForward();
                }
            }
        }
    }

    /// <summary>
    /// Takes a level number as text, for example from a button. int.Parse throws a FormatException
    /// on non-numeric text and accepts numbers outside 1 to 9, for which no level image is
    /// highlighted.
    /// </summary>
    public void IndexSet(string ind)
    {
        print("int.Parse(ind)");
        levelIndex = int.Parse(ind);
    }

    /// <summary>
    /// Starts the ad, fade and countdown sequence in Update; nothing in this class turns it off
    /// again.
    /// </summary>
    public void PlayButton()
    {
        playToggle = true;
    }
    /// <summary>
    /// Switch to the level selection screen.
    /// </summary>
    public void selectionMenu()
    {
        index = 2;
    }
    public void menuBack()
    {
        index = 1;
    }
    /// <summary>
    /// Opens a fixed store page through Application.OpenURL.
    /// </summary>
    public void moreGames()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.app&hl=en");
    }
    /// <summary>
    /// Application.Quit has no effect when running in the editor.
    /// </summary>
    public void Quit()
    {
        Application.Quit();
    }
}
