/*
 * Keeps two guns' stat tables, the chosen gun's key and the money behind the replaceable static
 * Self. Setting Money raises moneyUpdateEvent, and setting a gun's Level raises gunUpdateEvent.
 * Both events are static, so their subscribers stay when Self is swapped.
 */
using System;

/// <summary>
/// The game's guns, the chosen gun and the money, with events for their changes.
/// </summary>
public class Data {

    public static Action gunUpdateEvent;
    public static Action moneyUpdateEvent;
    public static Data Self = new Data();

    public string CurrentChooseGun = "pistol";

    private GunAttribute[] guns = {
        new() {
            name = "Pistol", gunKey = "pistol", powerLevelGrowth = [10, 14, 19, 25, 32, 40],
            damageLevelGrowth = [20, 26, 33, 41, 50, 60], rateLevelGrowth = [2, 3, 4, 5, 6, 8],
            magazineLevelGrowth = [8, 10, 12, 14, 16, 18], reloadSpeedLevelGrowth = [1, 2, 3, 4, 5, 6],
            upgradePriceLevelGrowth = [100, 200, 400, 800, 1600]
        },
        new() {
            name = "Rifle", gunKey = "rifle", powerLevelGrowth = [30, 38, 47, 57, 68, 80],
            damageLevelGrowth = [35, 42, 50, 59, 69, 80], rateLevelGrowth = [8, 9, 10, 11, 12, 14],
            magazineLevelGrowth = [30, 32, 35, 38, 42, 45], reloadSpeedLevelGrowth = [2, 3, 4, 5, 6, 7],
            upgradePriceLevelGrowth = [300, 600, 1200, 2400, 4800]
        }
    };

    public int Money {
        get;
        // Raised on every set, even to the same value; the = 300 initializer fills the backing
        // field without raising it.
        set { field = value; moneyUpdateEvent?.Invoke(); }
    } = 300;

    /// <summary>
    /// A linear search; an unknown key gives null.
    /// </summary>
    public GunAttribute this[string gunKey] => Array.Find(guns, gun => gun.gunKey == gunKey);
}
