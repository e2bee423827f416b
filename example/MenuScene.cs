// The host: builds the menu's scene and plays it step by step.
using UnityEngine;

public static class MenuScene
{
    public static void Main(string[] args)
    {
        Application.LoadLevel("Menu");
        GameObject music = new("AudioSource");
        music.AddComponent<AudioSource>();
        music.AddComponent<Assets.Scripts.MenuScripts.SoundManager>();
        // Registers the camera path by name; iTweenPath.GetPath reads it back, with y going 8, 4,
        // 2.
        iTweenPath.paths["CamPath"] = [new Vector3 { y = 8 }, new Vector3 { y = 4 }, new Vector3 { y = 2 }];
        GameObject camera = new("Camera");
        MenuCameraMove menu = camera.AddComponent<MenuCameraMove>();
        menu._target = new Transform();
        menu._menuSound = new AudioClip();
        // Every public GameObject field gets an object named after it, so tests can find it by
        // name.
        foreach (var field in typeof(MenuCameraMove).GetFields())
            if (field.FieldType == typeof(GameObject))
                field.SetValue(menu, new GameObject(field.Name));
        menu._soundEffects.SetActive(false);
        camera.SendMessage("Start");
        foreach (string step in args)
        {
            if (step == "tap")
                Input.touches = [new Touch { phase = TouchPhase.Began }];
            if (step == "play")
                menu.PlayClicked();
            else
                Engine.Run(step == "tap" ? 0 : float.Parse(step));
            Console.WriteLine($"{Engine.time:0.###}s {step}: camera y {camera.transform.position.y} title {menu._title.transform.position.y:0.##} effects {(menu._soundEffects.activeSelf ? "on" : "off")} {Application.loadedLevelName}");
        }
    }
}
