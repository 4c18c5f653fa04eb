/*
 * Works as the home button that leaves a mini game. It shows itself once cleaningCount reaches 14.
 * A tap while no dialog is open plays a sound and raises the saved unlocked level. It then logs an
 * achievement for levelNo and loads scene index 3. On enable it plays anim and, unless ads were
 * removed, shows an interstitial and keeps one cached.
 */
using UnityEngine;
public class Home : MonoBehaviour {


    /// <summary>
    /// PlayerPrefs key for the highest unlocked level, shared by every instance.
    /// </summary>
    public static string unlockedLevel = "UnlockedLevel";
    int unlockLevel;
    public int playingLevel;
    public GameObject anim;
    public int levelNo;
    public AudioClip sounds;
    // Use this for initialization
    void Start()
    {
        // Objects tagged "mini" start silently.
        if (gameObject.tag != "mini")
        {
            audio.PlayOneShot(sounds);
        }
        // GetInt returns 0 for a missing key, so on first run any playingLevel of 0 or more gets
        // saved. The value is read only here and is not refreshed after a save.
        unlockLevel = PlayerPrefs.GetInt(unlockedLevel);
    }
    void Update()
    {
        // Uses an exact match: the button appears on the frame the count equals 14 and keeps its
        // enabled state afterwards.
        if (AppController.cleaningCount == 14)
        {
            gameObject.renderer.enabled = true;
            gameObject.collider2D.enabled = true;
        }
        if (Utility.isClicked_2D(collider2D)&&!AppController.isDialog)
        {
            Utility.SoundPool();
            // For example, with 2 saved, playingLevel 3 saves 3, while playingLevel 1 leaves 2 in
            // place.
            if(playingLevel>=unlockLevel)
                  {
                      PlayerPrefs.SetInt(unlockedLevel, playingLevel);PlayerPrefs.Save();
                  }
             LogAchievements();
             Application.LoadLevel(3);
        }
    }

    void LogAchievements()
    {
        // Levels 1 to 7 each record LevelPlaying against gameCount. All but level 3 also increment
        // an achievement counter. Any other levelNo logs nothing.
        switch (levelNo)
        {
            case 1:
                Logs.LogIncrement(Logs.best_Cleaner);
                Logs.LevelPlaying(Logs.gameCount, levelNo);
                break;
            case 2:
                Logs.LogIncrement(Logs.best_Detective);
                Logs.LevelPlaying(Logs.gameCount, levelNo);
                break;
            case 3:
                Logs.LevelPlaying(Logs.gameCount, levelNo);
                break;
            case 4:
                Logs.LogIncrement(Logs.best_collector);
                Logs.LevelPlaying(Logs.gameCount, levelNo);
                break;
            case 5:
                Logs.LogIncrement(Logs.best_technician);
                Logs.LevelPlaying(Logs.gameCount, levelNo);
                break;
            case 6:
                Logs.LogIncrement(Logs.tide_Up);
                Logs.LevelPlaying(Logs.gameCount, levelNo);
                break;
            case 7:
                Logs.LogIncrement(Logs.best_Gardener);
                Logs.LevelPlaying(Logs.gameCount, levelNo);
                break;
            default:
                break;
        }
    }
    void OnEnable()
    {
        anim.SetActive(true);
        // A missing "RemoveAds" key reads as 0, so ads show until it is set to a nonzero value.
        if (PlayerPrefs.GetInt("RemoveAds") == 0)
        {
            if (ChartboostSDK.Chartboost.hasInterstitial(ChartboostSDK.CBLocation.GameLoopEnd))
            {
                ChartboostSDK.Chartboost.showInterstitial(ChartboostSDK.CBLocation.GameLoopEnd);
            }
            else
            {
                // Falls back to the AdMob interstitial on the object named "AdMob" when Chartboost
                // has none cached.
                GameObject.Find("AdMob").GetComponent<GoogleMobileAdsDemoScript>().ShowInterstitial();
            }
            // Checked again after showing, so a new Chartboost interstitial is requested whenever
            // none is cached.
            if (!ChartboostSDK.Chartboost.hasInterstitial(ChartboostSDK.CBLocation.GameLoopEnd))
            {
                ChartboostSDK.Chartboost.cacheInterstitial(ChartboostSDK.CBLocation.GameLoopEnd);
            }
        }
    }
}
