/*
 * Names game states, with MENU as the only value.
 */
namespace Assets.Scripts.MenuScripts;

public enum GameState
{
    MENU
}
