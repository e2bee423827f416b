/*
 * Process-wide menu settings: a loaded flag, and a volume starting at 1.
 */
namespace Assets.Scripts.MenuScripts;

public static class StaticVariables
{
    public static bool menuLoaded;
    public static float volume = 1f;
}
