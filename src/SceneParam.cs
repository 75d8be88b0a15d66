/// <summary>
/// Values carried from one scene to the next (main scene and the mini-games).
/// </summary>
public class SceneParam
{
    public static bool bMuteMusic = false;
    public static bool bMuteSound = false;
    /// <summary>
    /// Seconds left of double income; the save keeps it.
    /// </summary>
    public static int iAdCountdown = 0;
    /// <summary>
    /// Open cities, as GameManager counts them. Payouts multiply by it.
    /// </summary>
    public static int iUnlockCityNumber = 0;
    /// <summary>
    /// A mini-game's winnings, added to the money on return.
    /// </summary>
    public static ulong ulMiniTotalPrice = 0;
    /// <summary>
    /// True when the main scene is entered back from a mini-game.
    /// </summary>
    public static bool bFromScene = false;
}
