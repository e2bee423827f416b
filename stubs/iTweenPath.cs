// Stand-in for iTween's paths, which the scene fills by name.
using UnityEngine;

public class iTweenPath
{
    public static Dictionary<string, Vector3[]> paths = new();

    public static Vector3[] GetPath(string requestedName) => paths[requestedName];
}
