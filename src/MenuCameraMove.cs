/*
 * Runs the main menu intro: Start swaps the background sound and flies the camera along the
 * "CamPath" iTween path, and when that move ends OnCompleteTween slides the menu elements in with
 * staggered delays. A tap or left click before the slide-in starts skips the flight by jumping to
 * the path's third point and running the slide-in at once. The _slidIn flag lets this skip happen
 * only once. Pressing play fades the camera, moves the title and play button away, and loads the
 * theme selection scene.
 */
using Assets.Scripts.MenuScripts;
using UnityEngine;

public class MenuCameraMove : MonoBehaviour
{
    public Transform _path;
    public bool lookAtPlayer;
    public bool forMobile;
    public Transform _target;
    public GameObject _title, _title3D, _play, _setting, _Demo, _moreGames, _character, _bikes, threed;
    float _insertX, _insertY;
    public GameObject _soundEffects;
    static string clickedGUI;
    public AudioClip _menuSound;
    bool _slidIn;
    void Start()
    {
        GameObject.Find("AudioSource").SendMessage("ChangeSound",_menuSound);
        lookAtPlayer = true;
        // "oncomplete" makes OnCompleteTween the callback, so the slide-in follows the 0.5 s
        // linear move unless Update skips ahead.
        iTween.MoveTo(this.gameObject, iTween.Hash("path", iTweenPath.GetPath("CamPath"), "time", 0.5, "easeType", iTween.EaseType.linear,
                            "oncomplete", "OnCompleteTween"));        
        StaticVariables.menuLoaded = true;
        AudioListener.volume = StaticVariables.volume;
        // Forced true here, so the mouse branch in Update runs only if something later sets
        // forMobile to false.
        forMobile = true;
        PromiseAdsManager.Instance.ShowAd(GameState.MENU);
    }
    void OnCompleteTween()
    {
        // Set first so a touch arriving during the slide-in cannot restart it.
        _slidIn = true;
        // Delays rise from 0 to 0.9 s with 0.6 s moves, so the last element settles 1.5 s after
        // this call.
        iTween.MoveTo(_title, iTween.Hash("y", 0.82f, "time", 0.6,"delay",0,"easetype",iTween.EaseType.linear));
        iTween.MoveTo(_title3D, iTween.Hash("y", 0.71f, "time", 0.6,"delay",0.3f, "easetype", iTween.EaseType.linear));
        iTween.MoveTo(_play, iTween.Hash("y", 0.09f, "time", 0.6, "delay",0.4, "easetype", iTween.EaseType.linear));
        iTween.FadeTo(threed, iTween.Hash("alpha",1, "time", 0.6, "delay", 0.4, "easetype", iTween.EaseType.linear));
        iTween.MoveTo(_character, iTween.Hash("y", 0.22f, "time", 0.6, "delay",0.6, "easetype", iTween.EaseType.linear));
        iTween.MoveTo(_bikes, iTween.Hash("y", 0.27f, "time", 0.6, "delay",0.7, "easetype", iTween.EaseType.linear));
        iTween.MoveTo(_setting, iTween.Hash("y", 0.22f, "time", 0.6, "delay",0.8, "easetype", iTween.EaseType.linear));
        iTween.MoveTo(_moreGames, iTween.Hash("y", -0.02f, "time", 0.6, "delay",0.9, "easetype", iTween.EaseType.linear));
        _soundEffects.SetActive(true);
        // SoundEffectsOff and SoundEffectsOn each Invoke the other, giving a repeating cycle of 5
        // s on and 1 s off.
        Invoke("SoundEffectsOff",5f);
       
    }
    void SoundEffectsOff()
    {
        _soundEffects.SetActive(false);
        Invoke("SoundEffectsOn",1f);
    }
    void SoundEffectsOn()
    {
        _soundEffects.SetActive(true);
        Invoke("SoundEffectsOff", 5f);
    }
    void Update()
    {      
        // Called every frame so the camera keeps facing _target while the tween moves it.
        this.transform.LookAt(_target.position);
        if (forMobile)
        {
            // A new touch during the fly-in stops it and runs the slide-in at once.
            foreach (Touch touch in Input.touches)
            {
                if (touch.phase == TouchPhase.Began && !_slidIn)
                {
                    // Stopping the tween first keeps it from moving the camera away from the
                    // position set next.
                    iTween.Stop(this.gameObject);
                    this.transform.position = iTweenPath.GetPath("CamPath")[2];
                    OnCompleteTween();
                }
            }
        }
        else
        {
            if (Input.GetMouseButtonDown(0) && !_slidIn)
            {
                iTween.Stop(this.gameObject);
                this.transform.position = iTweenPath.GetPath("CamPath")[2];
                OnCompleteTween();
            }
        }
    }





    public void PlayClicked()
    {
        // CameraFadeAdd creates the overlay that CameraFadeTo then drives to full opacity.
        iTween.CameraFadeAdd();
        iTween.CameraFadeTo(iTween.Hash("amount", 1));
        iTween.MoveTo(_title, iTween.Hash("y", 1.42f, "time", 1));
        iTween.MoveTo(_title3D, iTween.Hash("y", 2.38f, "time", 1,"easetype",iTween.EaseType.linear));
        iTween.MoveTo(_play, iTween.Hash("x", -0.775f, "time", 1, "easetype", iTween.EaseType.linear));
        // These y targets match the slide-in, so only the title, 3D title and play button visibly
        // leave.
        iTween.MoveTo(_setting, iTween.Hash("y", 0.22f, "time", 1, "easetype", iTween.EaseType.linear));
        iTween.MoveTo(_moreGames, iTween.Hash("y", -0.02f, "time", 1, "easetype", iTween.EaseType.linear));
        iTween.MoveTo(_character, iTween.Hash("y", 0.22f, "time", 1, "easetype", iTween.EaseType.linear));
        iTween.MoveTo(_bikes, iTween.Hash("y", 0.27f, "time", 1, "easetype", iTween.EaseType.linear));
        // The scene loads after 0.5 s, before the 1 s moves above finish.
        Invoke("ThemeSelection", 0.5f);

    }

    void ThemeSelection()
    {
        Application.LoadLevel("ThemeSelection");
    }

}
