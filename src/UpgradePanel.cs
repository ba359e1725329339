/*
 * Shows the selected gun's current stats beside its next-level stats, and spends money to raise
 * its level. Enabling subscribes to the static gun and money events and refreshes at once, and
 * disabling unsubscribes. Every refresh rereads the gun at Data.Self.CurrentChooseGun.
 */
using UnityEngine;

public class UpgradePanel : MonoBehaviour {

    public UISprite curLevelStar;
    public UILabel curNameLabel;

    public GameObject[] curGunIcons;
    public UILabel curPowerLabel;
    public UILabel curDamageLabel;
    public UILabel curRateLabel;
    public UILabel curCartridgeLabel;
    public UILabel curReloadSpeedLabel;
    public UISprite curDamageSlider;
    public UISprite curRateSlider;
    public UISprite curCartridgeSlider;
    public UISprite curReloadSpeedSlider;

    public UISprite nextLevelStar;
    public UILabel nextNameLabel;

    public GameObject[] nextGunIcons;
    public UILabel nextPowerLabel;
    public UILabel nextDamageLabel;
    public UILabel nextRateLabel;
    public UILabel nextCartridgeLabel;
    public UILabel nextReloadSpeedLabel;
    public UISprite nextDamageSlider;
    public UISprite nextRateSlider;
    public UISprite nextCartridgeSlider;
    public UISprite nextReloadSpeedSlider;

    public GameObject nextLevelPage;
    public GameObject maxLevelObject;
    public GameObject upgradeButton;
    public UILabel upgradePriceLabel;
    public UILabel moneyLabel;

    /// <summary>
    /// Subscribes first and then refreshes directly, so the panel shows current values even if no
    /// event fires while it is open.
    /// </summary>
    private void OnEnable() {
        Data.gunUpdateEvent += OnUpdate;
        Data.moneyUpdateEvent += OnMoneyUpdate;

        OnUpdate();
        OnMoneyUpdate();
    }

    /// <summary>
    /// The static events would otherwise keep calling into this panel after it is disabled.
    /// </summary>
    private void OnDisable() {
        Data.gunUpdateEvent -= OnUpdate;
        Data.moneyUpdateEvent -= OnMoneyUpdate;
    }

    private void OnMoneyUpdate() {
        moneyLabel.text = string.Empty + Data.Self.Money;
    }

    /// <summary>
    /// Nothing here repaints the labels; that happens only through OnUpdate.
    /// </summary>
    public void OnUpgrade() {
        GunAttribute gunAttr = Data.Self[Data.Self.CurrentChooseGun];
        if (gunAttr.Level < 6) {
            // With a price of 150 and money of 200, money drops to 50 and the level rises by one.
            if (Data.Self.Money >= gunAttr.UpgradePrice) {
                Data.Self.Money -= (int)gunAttr.UpgradePrice;
                gunAttr.Level++;
            } else {
                MoreMoneyPanel.self.NeedMoreMoney();
            }
        }

    }

    public void OnUpdate() {
        GunAttribute gunAttr = Data.Self[Data.Self.CurrentChooseGun];

        // Each level fills a fifth of the star strip, so level 2 gives 0.4 and level 5 fills it
        // completely.
        curLevelStar.fillAmount = .2f * gunAttr.Level;
        curNameLabel.text = gunAttr.name;
        // Only icons whose GameObject name equals the gun's key stay active.
        for (int i = 0; i < curGunIcons.Length; ++i)
            curGunIcons[i].SetActive(curGunIcons[i].name == gunAttr.gunKey);
        curPowerLabel.text = string.Empty + gunAttr.Power;
        curDamageLabel.text = string.Empty + gunAttr.Damage;
        curRateLabel.text = string.Empty + gunAttr.Rate;
        curCartridgeLabel.text = string.Empty + gunAttr.Magazine;
        curReloadSpeedLabel.text = string.Empty + gunAttr.ReloadSpeed;
        // Each slider is passed the entry at index 5 of its growth table, as the next-level
        // sliders are, so both columns share one reference.
        curDamageSlider.FillSprite(gunAttr.Damage, gunAttr.damageLevelGrowth[5]);
        curRateSlider.FillSprite(gunAttr.Rate, gunAttr.rateLevelGrowth[5]);
        curCartridgeSlider.FillSprite(gunAttr.Magazine, gunAttr.magazineLevelGrowth[5]);
        curReloadSpeedSlider.FillSprite(gunAttr.ReloadSpeed, gunAttr.reloadSpeedLevelGrowth[5]);

        // From level 5 the next-level page and upgrade button give way to the max-level marker.
        if (gunAttr.Level >= 5) {
            nextLevelPage.SetActive(false);
            upgradeButton.SetActive(false);
            maxLevelObject.SetActive(true);
        } else {
            nextLevelPage.SetActive(true);
            upgradeButton.SetActive(true);
            maxLevelObject.SetActive(false);
            // Shows the star one step ahead, so level 3 gives 0.8.
            nextLevelStar.fillAmount = .2f * (gunAttr.Level + 1);

            nextNameLabel.text = gunAttr.name;
            for (int i = 0; i < nextGunIcons.Length; ++i)
                nextGunIcons[i].SetActive(nextGunIcons[i].name == gunAttr.gunKey);
            nextPowerLabel.text = string.Empty + gunAttr.NextPower;
            nextDamageLabel.text = string.Empty + gunAttr.NextDamage;
            nextRateLabel.text = string.Empty + gunAttr.NextRate;
            nextCartridgeLabel.text = string.Empty + gunAttr.NextMagazine;
            nextReloadSpeedLabel.text = string.Empty + gunAttr.NextReloadSpeed;
            nextDamageSlider.FillSprite(gunAttr.NextDamage, gunAttr.damageLevelGrowth[5]);
            nextRateSlider.FillSprite(gunAttr.NextRate, gunAttr.rateLevelGrowth[5]);
            nextCartridgeSlider.FillSprite(gunAttr.NextMagazine, gunAttr.magazineLevelGrowth[5]);
            nextReloadSpeedSlider.FillSprite(gunAttr.NextReloadSpeed, gunAttr.reloadSpeedLevelGrowth[5]);

            upgradePriceLabel.text = string.Empty + gunAttr.UpgradePrice;
        }
    }
}
