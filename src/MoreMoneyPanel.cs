/*
 * Keeps the last-woken instance in self and shows its prompt on request.
 */
using UnityEngine;

public class MoreMoneyPanel : MonoBehaviour {

    public static MoreMoneyPanel self;

    public GameObject prompt;

    private void Awake() {
        self = this;
    }

    public void NeedMoreMoney() {
        prompt.SetActive(true);
    }
}
