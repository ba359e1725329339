/*
 * Builds the example's scenes under xUnit and checks the fans' turns, the joystick label, the
 * upgrade panel's widgets and its spending. Most tests reset Data.Self, but Data's events, the
 * self singletons, the touch point and Time.deltaTime are statics carried over from earlier tests.
 * Shown reads each public field of the panel as label text, a fill to three decimals, the names of
 * active icons, or on/off.
 */
using System.Numerics;
using UnityEngine;
using Xunit;

// The jobs on the example's scene, in one class, as the statics are shared.
public class Tests {

    [Fact]
    public void FansTurnAboutTheirOwnAxes() {
        GameObject[] fans = Program.Fans();
        Time.deltaTime = MathF.PI / 20;
        foreach (GameObject fan in fans)
            fan.SendMessage("Update");
        Vector3[] axes = [Vector3.UnitZ, Vector3.UnitX, Vector3.UnitY];
        for (int i = 0; i < 3; i++)
            Assert.True(Quaternion.Dot(Quaternion.CreateFromAxisAngle(axes[i], MathF.PI / 2), fans[i].transform.rotation) > 0.999999f);
    }

    [Fact]
    public void JoystickLabelFollowsPressDragsAndRelease() {
        GameObject stick = Program.Stick();
        UICamera.lastTouchPosition = new Vector2(100, 50);
        stick.SendMessage("OnPress", true);
        stick.SendMessage("OnDrag", new Vector2(10, 5));
        stick.SendMessage("OnDrag", new Vector2(2, -1));
        stick.SendMessage("Update");
        UILabel label = stick.GetComponent<UILabel>();
        // A press at (100, 50), then drags summing to (12, 4), put the stick at (112, 54).
        Assert.Equal("pressed = True center = <100, 50> offset = <12, 4> pos = <112, 54>", label.text);
        // The release reads the unchanged touch point, so the centre and position return to (100,
        // 50) and the offset to zero.
        stick.SendMessage("OnPress", false);
        stick.SendMessage("Update");
        Assert.Equal("pressed = False center = <100, 50> offset = <0, 0> pos = <100, 50>", label.text);
    }

    [Fact]
    public void PanelShowsTheChosenGun() {
        Data.Self = new Data { CurrentChooseGun = "rifle" };
        Data.Self["rifle"].Level = 1;
        UpgradePanel panel = Program.Panel();
        // The fills match each stat over its last entry, as rifle damage 42/80 gives 0.525; the
        // price is 600 and the money is the default 300.
        Assert.Equal("0.2 Rifle rifle 38 42 9 32 3 0.525 0.643 0.711 0.429 0.4 Rifle rifle 47 50 10 35 4 0.625 0.714 0.778 0.571 on off on 600 300", Shown(panel));
        Data.Self["rifle"].Level = 5;
        Assert.Matches("^1 Rifle rifle 80 80 14 45 7 1 1 1 1 .* off on off", Shown(panel));
    }

    [Fact]
    public void UpgradeSpendsThePriceOrAsksForMoreMoney() {
        Data.Self = new Data { Money = 100 };
        UpgradePanel panel = Program.Panel();
        // Money of 100 buys the pistol's first level at 100, leaving 0 against the next price of
        // 200.
        panel.OnUpgrade();
        Assert.Matches("^0.2 Pistol pistol 14 .* 200 0$", Shown(panel));
        Assert.False(MoreMoneyPanel.self.prompt.activeSelf);
        panel.OnUpgrade();
        Assert.Equal((1, 0, true), (Data.Self["pistol"].Level, Data.Self.Money, MoreMoneyPanel.self.prompt.activeSelf));
    }

    [Fact]
    public void MoneyLabelFollowsTheMoneyWhileEnabled() {
        Data.Self = new Data();
        UpgradePanel panel = Program.Panel();
        Data.Self.Money = 50;
        Assert.Equal("50", panel.moneyLabel.text);
        // While the panel is off, money and level changes should not reach it; turning it on again
        // shows level 2 as 0.4 and money 70.
        panel.gameObject.SetActive(false);
        Data.Self.Money = 70;
        Data.Self["pistol"].Level = 2;
        Assert.Matches("^0 Pistol .* 50$", Shown(panel));
        panel.gameObject.SetActive(true);
        Assert.Matches("^0.4 Pistol .* 70$", Shown(panel));
    }

    // The panel field by field: texts, fills, the shown icon, on or off.
    static string Shown(UpgradePanel panel) => string.Join(" ", typeof(UpgradePanel).GetFields().Select(field => field.GetValue(panel) switch {
        UILabel label => label.text,
        UISprite sprite => sprite.fillAmount.ToString("0.###"),
        GameObject[] icons => string.Join("+", icons.Where(icon => icon.activeSelf).Select(icon => icon.name)),
        object gameObject => ((GameObject)gameObject).activeSelf ? "on" : "off"
    }));
}
