/// <summary>
/// Sets the fill to value over max, so 1 of 5 gives 0.2.
/// </summary>
public static class UISpriteExtensions {

    public static void FillSprite(this UISprite sprite, float value, float max) {
        sprite.fillAmount = value / max;
    }
}
