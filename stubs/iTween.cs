// Stand-in for iTween: moves run frame by frame; fades are the renderer's, not rebuilt.
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
    public enum EaseType { linear }

    Vector3[] path;
    float start, time;
    string oncomplete;

    public static Hashtable Hash(params object[] args)
    {
        Hashtable table = new();
        for (int i = 0; i < args.Length; i += 2)
            table[args[i]] = args[i + 1];
        return table;
    }

    public static void MoveTo(GameObject target, Hashtable args)
    {
        Vector3 to = target.transform.position;
        to.x = Convert.ToSingle(args["x"] ?? to.x);
        to.y = Convert.ToSingle(args["y"] ?? to.y);
        iTween tween = target.AddComponent<iTween>();
        tween.path = args["path"] as Vector3[] ?? new[] { target.transform.position, to };
        tween.time = Convert.ToSingle(args["time"]);
        tween.start = Engine.time + Convert.ToSingle(args["delay"]);
        tween.oncomplete = args["oncomplete"] as string;
    }

    public static void Stop(GameObject target) => target.components.RemoveAll(c => c is iTween);

    /// <summary>
    /// Does nothing, unlike iTween, which fades the object's color over time.
    /// </summary>
    public static void FadeTo(GameObject target, Hashtable args)
    {
    }

    public static void CameraFadeAdd()
    {
    }

    public static void CameraFadeTo(Hashtable args)
    {
    }

    void Update()
    {
        float t = Math.Min((Engine.time - start) / time, 1);
        if (t < 0)
            return;
        // Moves at constant speed along straight segments and ignores any ease type, unlike
        // iTween, which eases by default and curves through path points.
        float s = t * (path.Length - 1);
        int i = Math.Min((int)s, path.Length - 2);
        Vector3 a = path[i], b = path[i + 1];
        s -= i;
        a.x += (b.x - a.x) * s;
        a.y += (b.y - a.y) * s;
        a.z += (b.z - a.z) * s;
        transform.position = a;
        if (t == 1)
        {
            gameObject.components.Remove(this);
            if (oncomplete != null)
                gameObject.SendMessage(oncomplete);
        }
    }
}
