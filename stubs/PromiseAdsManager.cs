// Stand-in for the ad service: ShowAd shows nothing.
using Assets.Scripts.MenuScripts;

public class PromiseAdsManager
{
    public static PromiseAdsManager Instance = new();

    public void ShowAd(GameState state)
    {
    }
}
