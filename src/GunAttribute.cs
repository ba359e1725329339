/// <summary>
/// A gun's tables, one entry a level from 0 to 5.
/// </summary>
public class GunAttribute {

    public string name;
    public string gunKey;
    public float[] powerLevelGrowth;
    public float[] damageLevelGrowth;
    public float[] rateLevelGrowth;
    public float[] magazineLevelGrowth;
    public float[] reloadSpeedLevelGrowth;
    // The price of each level's upgrade.
    public float[] upgradePriceLevelGrowth;

    /// <summary>
    /// Not range-checked; every set raises Data.gunUpdateEvent, even to the same value.
    /// </summary>
    public int Level {
        get;
        set { field = value; Data.gunUpdateEvent?.Invoke(); }
    }

    /// <summary>
    /// Each current stat reads its table at Level, so with six entries Level must stay within 0 to
    /// 5, or the read throws IndexOutOfRangeException.
    /// </summary>
    public float Power => powerLevelGrowth[Level];
    public float Damage => damageLevelGrowth[Level];
    public float Rate => rateLevelGrowth[Level];
    public float Magazine => magazineLevelGrowth[Level];
    public float ReloadSpeed => reloadSpeedLevelGrowth[Level];
    /// <summary>
    /// Next stats read Level + 1, so they work only below level 5; at 5 they throw.
    /// </summary>
    public float NextPower => powerLevelGrowth[Level + 1];
    public float NextDamage => damageLevelGrowth[Level + 1];
    public float NextRate => rateLevelGrowth[Level + 1];
    public float NextMagazine => magazineLevelGrowth[Level + 1];
    public float NextReloadSpeed => reloadSpeedLevelGrowth[Level + 1];
    /// <summary>
    /// The cost of leaving Level: rifle at level 1 costs 600. The five entries cover levels 0 to 4.
    /// </summary>
    public float UpgradePrice => upgradePriceLevelGrowth[Level];
}
