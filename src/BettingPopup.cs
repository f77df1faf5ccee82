using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The betting choices. Each of its buttons turns them all off once a bet is placed.
/// </summary>
public class BettingPopup : UIScreen
{
    [SerializeField]
    BettingButton[] _bettingButtons;

    void OnEnable()
    {
        foreach (BettingButton button in _bettingButtons)
        {
            button.setBettingPopup(this);
        }
    }

    public void setEnableButtons(bool isEnable)
    {
        foreach (BettingButton button in _bettingButtons)
        {
            button.GetComponent<Button>().interactable = isEnable;
        }
    }
}
