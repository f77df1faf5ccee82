/*
 * A betting amount button. On enable it shows a locked or open sprite depending on whether gold
 * covers its price. On click it stores the price in GameManager, then either opens a ChoicePopup
 * or disables the owning BettingPopup's buttons.
 */
using UnityEngine;
using UnityEngine.UI;


public class BettingButton : MonoBehaviour
{
    [SerializeField]
    Image _image;

    [SerializeField]
    Sprite _spriteLock;

    [SerializeField]
    Sprite _spriteOpen;

    [SerializeField]
    int _bettingPrice;

    [SerializeField]
    Text _bettingText;

    [SerializeField]
    AudioClip _soundButton;

    public BettingPopup _bettingPopup;

    void OnEnable()
    {
        // Both branches enable the button and show the price, and only the sprite differs, so a
        // locked amount stays clickable.
        if(PlayerInfo.Instance.Gold < _bettingPrice)
        {
            GetComponent<Button>().enabled = true;
            _image.sprite = _spriteLock;
            _bettingText.enabled = true;
            _bettingText.text = UtilsBowl.getLongNumberUnit(_bettingPrice);
        }
        else
        {
            GetComponent<Button>().enabled = true;
            _image.sprite = _spriteOpen;
            _bettingText.enabled = true;
            _bettingText.text = UtilsBowl.getLongNumberUnit(_bettingPrice);
        }
    }
        
    public void onClick()
    {
        SoundManager.PlaySound(_soundButton, 1f);
        // The price is stored before the gold check, so GameManager.bettingPrice changes even when
        // the player cannot afford it.
        GameManager.Instance.bettingPrice = _bettingPrice;

        if(PlayerInfo.Instance.Gold < _bettingPrice)
        {
            // Extra value 2 is the same ChoicePopup variant the menu ball shop opens for missing
            // gold.
            UIManager.Instance.showPopup(typeof(ChoicePopup).Name, 2, false);
        }
        else
        {
            if(_bettingPopup != null)
            {
                _bettingPopup.setEnableButtons(false);
            }

            if(GameManager.Instance.isSignin)
            {
            }
        }
    }

    public void setBettingPopup(BettingPopup popup)
    {
        // Lets a BettingPopup register itself so that a click can disable its buttons.
        _bettingPopup = popup;
    }
}
