// The start, in the engine's place: builds the scene, sends input, runs frames.
using System.Reflection;
using UnityEngine;

GameObject[] fans = Program.Fans();
// Each frame is π/40 seconds, so the three frames below give each fan 3π/40 of game time.
Time.deltaTime = MathF.PI / 40;
for (int frame = 0; frame < 3; frame++)
    foreach (GameObject fan in fans)
        fan.SendMessage("Update");
foreach (GameObject fan in fans)
    Console.WriteLine($"{fan.name}: forward {fan.transform.forward:F2} right {fan.transform.right:F2} up {fan.transform.up:F2}");

GameObject stick = Program.Stick();
UICamera.lastTouchPosition = new Vector2(100, 50);
// A press, two drags of (10, 5), then a release: the stick centres at (100, 50), moves to (110,
// 55) and then (120, 60), and on release re-centres at (120, 60) with a zero offset.
foreach (object input in new object[] { true, new Vector2(10, 5), new Vector2(10, 5), false }) {
    if (input is Vector2 delta)
        UICamera.lastTouchPosition += delta;
    stick.SendMessage(input is bool ? "OnPress" : "OnDrag", input);
    stick.SendMessage("Update");
    Console.WriteLine(stick.GetComponent<UILabel>().text);
}

UpgradePanel panel = Program.Panel();
// Stops after the first round that leaves the prompt open; Panel builds it closed, and the loop
// has no other exit.
do {
    panel.OnUpgrade();
    // The fill times five, rounded, prints as the level, so a fill of 0.2 prints 1.
    Console.WriteLine($"{panel.curNameLabel.text} level {panel.curLevelStar.fillAmount * 5:0}, power {panel.curPowerLabel.text} (next {panel.nextPowerLabel.text}),"
        + $" price {panel.upgradePriceLabel.text}, money {panel.moneyLabel.text}, prompt open: {MoreMoneyPanel.self.prompt.activeSelf}");
} while (!MoreMoneyPanel.self.prompt.activeSelf);

public partial class Program {

    public static GameObject[] Fans() => [new GameObject("fan1").AddComponent<FanRotate1>().gameObject,
        new GameObject("fan2").AddComponent<FanRotate2>().gameObject, new GameObject("fan3").AddComponent<FanRotate3>().gameObject];

    public static GameObject Stick() {
        GameObject stick = new("joystick");
        // Joystick is added first, so it gets each message before JoystickTest, and the label
        // already exists when JoystickTest wakes.
        stick.AddComponent<Joystick>();
        stick.AddComponent<UILabel>();
        return stick.AddComponent<JoystickTest>().gameObject;
    }

    // Each widget field gets an object of its own; icons are named by the guns' keys.
    public static UpgradePanel Panel() {
        new GameObject("moreMoney").AddComponent<MoreMoneyPanel>().prompt = new("prompt") { activeSelf = false };
        // Starting inactive holds OnEnable back until SetActive below, after every field is
        // filled.
        GameObject panelObject = new("upgradePanel") { activeSelf = false };
        UpgradePanel panel = panelObject.AddComponent<UpgradePanel>();
        // Arrays get pistol and rifle icons, and GameObject fields get an object named after the
        // field. Other types get a bare instance attached to no GameObject.
        foreach (FieldInfo field in typeof(UpgradePanel).GetFields())
            field.SetValue(panel, field.FieldType.IsArray ? new GameObject[] { new("pistol"), new("rifle") }
                : field.FieldType == typeof(GameObject) ? new GameObject(field.Name) : Activator.CreateInstance(field.FieldType));
        panelObject.SetActive(true);
        return panel;
    }
}
