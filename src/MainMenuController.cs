/*
 * Runs the main menu. It seeds and shows the saved cash, restores the sound and calibration button
 * states from PlayerPrefs, and lets the player cycle through helicopter objects unlocked by the
 * "tigerstat", "Cobrastat" and "Havocstat" flags. currentheli holds the one active helicopter;
 * Next and Previous swap which object is active. play, Store and Upgrade turn its name into a
 * "HeliNum" preference before loading another scene. Escape toggles a quit dialog, and buttons
 * play the click sound only while "sound" is 1.
 */
using UnityEngine;
using UnityEngine.UI;

public class MainMenuController : MonoBehaviour
{
    /// <summary>
    /// Start replaces currentheli with the "Player"-tagged object, so its inspector value is not
    /// where the menu starts.
    /// </summary>
    public GameObject currentheli, Appache, Tiger, Cobra, Havoc;
    public Text dollars;
    public GameObject quitdialog, Menu;
    public GameObject SettingDialauge;
    
    /// <summary>
    /// Tracks whether the quit dialog is open so that Escape can toggle it.
    /// </summary>
    bool Quit;

    public Button soundButton;
    public Button calliberationButton;
    public Sprite S_on;
    public Sprite S_off;

    public static string PreviousScene;

    public GameObject PreviousButton, nextButton;

    public AudioClip click;
    /// <summary>
    /// Static, so once play sets it, later play calls in the same session skip the interstitial
    /// while it stays true.
    /// </summary>
    public static bool check1; 
    // Use this for initialization
    void Awake()
    {
        
        // GetInt defaults to 0, so a missing key and a balance of exactly 0 are both reseeded with
        // the fixed amount.
        if (PlayerPrefs.GetInt("cash",0) == 0)
        {
            PlayerPrefs.SetInt("cash", 999999936);
        }
        // The calibration button shows S_on while "manualcalib" is 0 and S_off while it is 1, and
        // Calliberation keeps the same mapping.
        if (PlayerPrefs.GetInt("manualcalib") == 0)
        {
            calliberationButton.image.sprite = S_on;
        }
        else
        {
            calliberationButton.image.sprite = S_off;
        }
        if (PlayerPrefs.GetInt("sound", 1) == 1)
        {

            soundButton.image.sprite = S_on;
        }
        else if (PlayerPrefs.GetInt("sound", 1) == 0)
        {
            // With sound saved as off, the sources on the objects named "FighterAI" and "Mi24" are
            // stopped at menu load; a value other than 0 or 1 matches neither branch.
            soundButton.image.sprite = S_off;
            if (GameObject.Find("FighterAI")) { GameObject.Find("FighterAI").GetComponent<AudioSource>().Stop(); }
            if (GameObject.Find("Mi24")){ GameObject.Find("Mi24").GetComponent<AudioSource>().Stop(); }

        }

        // The arrow buttons appear once any of the three unlock flags is 1; the keys differ in
        // letter case and must be matched exactly wherever they are written.
        if (PlayerPrefs.GetInt("tigerstat",0) == 1 || PlayerPrefs.GetInt("Cobrastat",0) == 1 || PlayerPrefs.GetInt("Havocstat",0) == 1)
        {
            PreviousButton.SetActive(true);
            nextButton.SetActive(true);
        }
    }

	void Start () 
    {
        Quit = false;
        currentheli = GameObject.FindGameObjectWithTag("Player");
        dollars.text = PlayerPrefs.GetInt("cash",0).ToString();
    }
	
	// Update is called once per frame
	void Update () 
    {
        // Escape is ignored while the settings dialog is open, so the quit dialog cannot open on
        // top of settings.
        if (Input.GetKeyDown(KeyCode.Escape) && ! SettingDialauge.activeInHierarchy)
       {
           Quit = !Quit;
           if (Quit)
           {
               quitdialog.SetActive(true);
               Menu.SetActive(false);
           }
           else
           {
               quitdialog.SetActive(false);
               Menu.SetActive(true);
           }
       }
	}

    public void play()
    {
        if(PlayerPrefs.GetInt("sound",1) == 1)
        {
            AudioSource.PlayClipAtPoint(click, Vector3.zero);
        }
        // Names compare case-sensitively: "Gunship" gives 1, "Tiger" 2, "Cobra" 3 and "havoc" 4.
        // Any other name leaves the previous HeliNum in place.
        if (currentheli.name == "Gunship")
        {
            PlayerPrefs.SetInt("HeliNum", 1);
        }
        else if (currentheli.name == "Tiger")
        {
            PlayerPrefs.SetInt("HeliNum", 2);
        }
        else if (currentheli.name == "Cobra")
        {
            PlayerPrefs.SetInt("HeliNum", 3);

        }
        else if (currentheli.name == "havoc")
        {
            PlayerPrefs.SetInt("HeliNum", 4);

        }
        // The load is asynchronous, so the interstitial call below still runs during this call.
        Application.LoadLevelAsync("storeScene2");
        if (!check1) { AdsManager.SharedObject().ShowAdmobInterstitial(); check1 = true; }
    }
    public void Store()
    {
        if (PlayerPrefs.GetInt("sound", 1) == 1)
        {
            AudioSource.PlayClipAtPoint(click, Vector3.zero);
        }
        // Uses the same name-to-HeliNum mapping as play, but loads the scene without the
        // interstitial.
        if (currentheli.name == "Gunship")
        {
            PlayerPrefs.SetInt("HeliNum", 1);
        }
        else if (currentheli.name == "Tiger")
        {
            PlayerPrefs.SetInt("HeliNum", 2);
        }
        else if (currentheli.name == "Cobra")
        {
            PlayerPrefs.SetInt("HeliNum", 3);

        }
        else if (currentheli.name == "havoc")
        {
            PlayerPrefs.SetInt("HeliNum", 4);

        }
        Application.LoadLevelAsync("storeScene2");
    }
    public void Next()
    {
        if (PlayerPrefs.GetInt("sound", 1) == 1)
        {
            AudioSource.PlayClipAtPoint(click, Vector3.zero);
        }
           // The forward order is Gunship, Tiger, Cobra, havoc, then back to Appache, skipping
           // locked helicopters. Example: with only Cobrastat set, Gunship goes to Cobra, and
           // Cobra (Havocstat 0) goes to Appache. On Gunship with nothing unlocked no branch
           // matches and nothing changes. The Gunship branches apply only while the active
           // object's name is "Gunship".
           if (currentheli.name == "Gunship" && PlayerPrefs.GetInt("tigerstat") == 1)
        {
            currentheli.SetActive(false);
            Tiger.SetActive(true);
            currentheli = Tiger;
        }
        else if (currentheli.name == "Gunship" && PlayerPrefs.GetInt("Cobrastat") == 1)
        {
            currentheli.SetActive(false);
            Cobra.SetActive(true);
            currentheli = Cobra;
        }
        else if (currentheli.name == "Gunship" && PlayerPrefs.GetInt("Havocstat") == 1)
        {
            currentheli.SetActive(false);
            Havoc.SetActive(true);
            currentheli = Havoc;
        }

        else if (currentheli.name == "Tiger" && PlayerPrefs.GetInt("Cobrastat") == 1)
        {
            currentheli.SetActive(false);
            Cobra.SetActive(true);
            currentheli = Cobra;
        }
        else if (currentheli.name == "Tiger" && PlayerPrefs.GetInt("Havocstat") == 1)
        {
            currentheli.SetActive(false);
            Havoc.SetActive(true);
            currentheli = Havoc;
        }
        else if (currentheli.name == "Tiger" && PlayerPrefs.GetInt("Havocstat") == 0)
        {
            // Reached only when Cobra is not unlocked and Havocstat is 0.
            currentheli.SetActive(false);
            Appache.SetActive(true);
            currentheli = Appache;
        }
        else if (currentheli.name == "Cobra" && PlayerPrefs.GetInt("Havocstat") == 1)
        {
            currentheli.SetActive(false);
            Havoc.SetActive(true);
            currentheli = Havoc;
        }
        else if (currentheli.name == "Cobra" && PlayerPrefs.GetInt("Havocstat") == 0)
        {
            currentheli.SetActive(false);
            Appache.SetActive(true);
            currentheli = Appache;
        }
        else if (currentheli.name == "havoc")
        {
            // havoc always wraps to Appache, whatever the flags.
            currentheli.SetActive(false);
            Appache.SetActive(true);
            currentheli = Appache;
        }

        

    }
    public void Previous()
    {
        if (PlayerPrefs.GetInt("sound", 1) == 1)
        {
            AudioSource.PlayClipAtPoint(click, Vector3.zero);
        }
           // The reverse order runs as follows. Gunship steps to the first unlocked of havoc,
           // Cobra and Tiger. Tiger always returns to Appache. Cobra goes to Tiger if unlocked,
           // else Appache. havoc tries Cobra, then Tiger, then Appache. Example: with only
           // tigerstat and Havocstat set, havoc goes to Tiger.
           if (currentheli.name == "Gunship" && PlayerPrefs.GetInt("Havocstat") == 1)
        {
            currentheli.SetActive(false);
            Havoc.SetActive(true);
            currentheli = Havoc;
        }
        else if (currentheli.name == "Gunship" && PlayerPrefs.GetInt("Cobrastat") == 1)
        {
            currentheli.SetActive(false);
            Cobra.SetActive(true);
            currentheli = Cobra;
        }
        else if (currentheli.name == "Gunship" && PlayerPrefs.GetInt("tigerstat") == 1)
        {
            currentheli.SetActive(false);
            Tiger.SetActive(true);
            currentheli = Tiger;
        }
        else if (currentheli.name == "Tiger")
        {
            currentheli.SetActive(false);
            Appache.SetActive(true);
            currentheli = Appache;
        }

        else if (currentheli.name == "Cobra" && PlayerPrefs.GetInt("tigerstat") == 1)
        {
            currentheli.SetActive(false);
            Tiger.SetActive(true);
            currentheli = Tiger;
        }
        else if (currentheli.name == "Cobra" && PlayerPrefs.GetInt("tigerstat") == 0)
        {
            currentheli.SetActive(false);
            Appache.SetActive(true);
            currentheli = Appache;
        }

        else if (currentheli.name == "havoc" && PlayerPrefs.GetInt("Cobrastat") == 1)
        {
            currentheli.SetActive(false);
            Cobra.SetActive(true);
            currentheli = Cobra;
        }
        else if (currentheli.name == "havoc" && PlayerPrefs.GetInt("tigerstat") == 1)
        {
            currentheli.SetActive(false);
            Tiger.SetActive(true);
            currentheli = Tiger;
        }
        else if (currentheli.name == "havoc")
        {
            currentheli.SetActive(false);
            Appache.SetActive(true);
            currentheli = Appache;
        }
    }
    public void Upgrade()
    {
        if (PlayerPrefs.GetInt("sound", 1) == 1)
        {
            AudioSource.PlayClipAtPoint(click, Vector3.zero);
        }
        if (currentheli.name == "Gunship")
        {
            PlayerPrefs.SetInt("HeliNum", 1);
        }
        else if (currentheli.name == "Tiger")
        {
            PlayerPrefs.SetInt("HeliNum", 2);
        }
        else if (currentheli.name == "Cobra")
        {
            PlayerPrefs.SetInt("HeliNum", 3);

        }
        else if (currentheli.name == "havoc")
        {
            PlayerPrefs.SetInt("HeliNum", 4);

        }

        // Being static, this survives the scene load and can be read by code in the upgrade scene.
        PreviousScene = "MainMenu";
        Application.LoadLevelAsync("upgradescene");
    }
    public void Dissmissquit()
    {
        if (PlayerPrefs.GetInt("sound", 1) == 1)
        {
            AudioSource.PlayClipAtPoint(click, Vector3.zero);
        }
        // Resetting Quit keeps the Escape toggle in step with the dialog; otherwise the next
        // Escape would only close an already closed dialog.
        Quit = false;
        quitdialog.SetActive(false);
        Menu.SetActive(true);
    }
    public void QuitApp()
    {
        if (PlayerPrefs.GetInt("sound", 1) == 1)
        {
            AudioSource.PlayClipAtPoint(click, Vector3.zero);
        }
        // Application.Quit has no effect inside the editor.
        Application.Quit();
    }
    public void more()
    {
        if (PlayerPrefs.GetInt("sound", 1) == 1)
        {
            AudioSource.PlayClipAtPoint(click, Vector3.zero);
        }
        Application.OpenURL("https://play.google.com/store/apps/developer?id=ralbetro");
    }

    public void share()
    {
        if (PlayerPrefs.GetInt("sound", 1) == 1)
        {
            AudioSource.PlayClipAtPoint(click, Vector3.zero);
        }
        // Shares the app's store link under a fixed title through SocialNetworks.
        SocialNetworks.ShareURL("Gunship Air Battle", "https://play.google.com/store/apps/details?id=com.gunship.battle.airstrike");
    }

    public void sound()
    {
        // Turning sound off stops the sources on "FighterAI", "Mi24", the Player-tagged object and
        // the main camera. Turning it on sets AudioListener.volume to 1 and plays them again. Each
        // object that is found, and the main camera, must carry an AudioSource.
        if (PlayerPrefs.GetInt("sound", 1) == 1)
        {
            PlayerPrefs.SetInt("sound",0);
            soundButton.image.sprite = S_off;
            if (GameObject.Find("FighterAI")) { GameObject.Find("FighterAI").GetComponent<AudioSource>().Stop(); }
            if (GameObject.Find("Mi24")) { GameObject.Find("Mi24").GetComponent<AudioSource>().Stop(); }
            if (GameObject.FindGameObjectWithTag("Player")) { GameObject.FindGameObjectWithTag("Player").GetComponent<AudioSource>().Stop(); }
           
         
            Camera.main.GetComponent<AudioSource>().Stop();
        }
        else if (PlayerPrefs.GetInt("sound", 1) == 0)
        {
            AudioListener.volume = 1;
            PlayerPrefs.SetInt("sound", 1);
            soundButton.image.sprite = S_on;
            if (GameObject.Find("FighterAI")) { GameObject.Find("FighterAI").GetComponent<AudioSource>().Play(); }
            if (GameObject.Find("Mi24")) { GameObject.Find("Mi24").GetComponent<AudioSource>().Play(); }
            if (GameObject.FindGameObjectWithTag("Player")) { GameObject.FindGameObjectWithTag("Player").GetComponent<AudioSource>().Play(); }
           
           
            Camera.main.GetComponent<AudioSource>().Play();
            
        }
        // Prints whether the two named sources are playing after the toggle.
        if (GameObject.Find("FighterAI")) { print(GameObject.Find("FighterAI").GetComponent<AudioSource>().isPlaying); }
        if (GameObject.Find("Mi24")) { print(GameObject.Find("Mi24").GetComponent<AudioSource>().isPlaying); }
        // Read after the toggle, so the click sounds only when sound has just been turned on.
        if (PlayerPrefs.GetInt("sound", 1) == 1)
        {
            AudioSource.PlayClipAtPoint(click, Vector3.zero);
        }
    }
    public void settings()
    {
        if (PlayerPrefs.GetInt("sound", 1) == 1)
        {
            AudioSource.PlayClipAtPoint(click, Vector3.zero);
        }
        // Settings replaces the menu panel, and back reverses the swap.
        Menu.SetActive(false);
        SettingDialauge.SetActive(true);

    }
    public void back()
    {
        if (PlayerPrefs.GetInt("sound", 1) == 1)
        {
            AudioSource.PlayClipAtPoint(click, Vector3.zero);
        }
        SettingDialauge.SetActive(false);
        Menu.SetActive(true);
    }
    public void Calliberation()
    {
        if (PlayerPrefs.GetInt("sound", 1) == 1)
        {
            AudioSource.PlayClipAtPoint(click, Vector3.zero);
        }
        // Toggles "manualcalib" between 0 and 1; HealthController treats 1 as hiding its button
        // and running Calliberate at scene start. Other values match neither branch.
        if (PlayerPrefs.GetInt("manualcalib") == 0)
        {
            calliberationButton.image.sprite = S_off;
            PlayerPrefs.SetInt("manualcalib", 1);
            print("off");

        }
        else if (PlayerPrefs.GetInt("manualcalib") == 1)
        {
            calliberationButton.image.sprite = S_on;
            PlayerPrefs.SetInt("manualcalib", 0);
            print("on");
        }
    }
    public void facebook()
    {
    }
    public void Rate()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.gunship.battle.airstrike");
    }
    
}
