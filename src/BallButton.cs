/*
 * Backs one ball entry in a shop list, either in the menu or in game. It shows the buy or owned
 * state, the price or an equip label, and an equip marker. While enabled it subscribes to
 * PlayerInfo's ball and gold delegates and to GameManager.enemyBallChange, and each of them
 * triggers refreshButtonStatus. Equipping writes PlayerInfo.equipBall, or
 * GameManager.enemyBallType when a Game exists and player 2 is current.
 */
using UnityEngine;
using UnityEngine.UI;

public class BallButton : MonoBehaviour
{
    [SerializeField]
    bool _isIngameButton;

    [SerializeField]
    GameObject _equip;

    [SerializeField]
    GameObject _btnBuy;

    [SerializeField]
    GameObject _btnOwned;

    [SerializeField]
    Text _txtPrice;

    [SerializeField]
    Text _txtOwned;

    [SerializeField]
    int _price;

    [SerializeField]
    int _ballIndex;

    [SerializeField]
    AudioClip _soundButton;

    void OnEnable()
    {
        // Refreshing before subscribing draws the current state at once. The matching unsubscribes
        // in OnDisable keep disabled buttons out of the delegate lists.
        refreshButtonStatus();
        PlayerInfo.Instance.ballDelegate += this.changedBallEquip;
        PlayerInfo.Instance.goldDelegate += this.changedGold;
        GameManager.Instance.enemyBallChange += this.changedBallEquip;
    }

    void OnDisable()
    {
        PlayerInfo.Instance.ballDelegate -= this.changedBallEquip;
        PlayerInfo.Instance.goldDelegate -= this.changedGold;
        GameManager.Instance.enemyBallChange -= this.changedBallEquip;
    }

    void refreshButtonStatus()
    {
        bool isOwned = PlayerInfo.Instance.isOwnedBall(_ballIndex);
        bool isEquip = false;

        _btnBuy.SetActive(!isOwned);
        _btnOwned.SetActive(isOwned);

        // Only the in-game copy in MULTI mode greys out buying when gold is short; for example,
        // price 500 with 300 gold disables it. Everywhere else the button stays clickable, and
        // purchaseBall shows a popup instead.
        if (_isIngameButton && GameManager.Instance.gameMode == GameManager.GameModeType.MULTI && !isOwned && _price > PlayerInfo.Instance.Gold)
        {
            _btnBuy.GetComponent<Button>().interactable = false;
        }
        else
        {
            _btnBuy.GetComponent<Button>().interactable = true;
        }

        // With a Game present in OFFLINE mode and player 2 current, the marker follows
        // GameManager.enemyBallType. In every other case it follows PlayerInfo.equipBall.
        if (Game.Instance != null)
        {
            if (GameManager.Instance.gameMode == GameManager.GameModeType.OFFLINE
                && Game.Instance.currentPlayer == 2)
            {
                if (GameManager.Instance.enemyBallType == _ballIndex)
                {
                    isEquip = true;
                }
            }
            else if (PlayerInfo.Instance.equipBall == _ballIndex)
            {
                isEquip = true;
            }
        }
        else if (PlayerInfo.Instance.equipBall == _ballIndex)
        {
            isEquip = true;
        }

        _equip.SetActive(isEquip);

        // _txtOwned is written only for owned balls and _txtPrice only for unowned ones, matching
        // whichever of the two buttons is active.
        if(isOwned)
        {
            if (isEquip)
            {
                _txtOwned.text = XmlLocalization.GetValue(29);
            }
            else
            {
                _txtOwned.text = XmlLocalization.GetValue(23);
            }
        }
        else
        {
            _txtPrice.text = UtilsBowl.getCommaNum(_price);
        }       
    }

    /// <summary>
    /// GetBall is handed to CytarenSdk.PlayVideo as a callback instead of being called here, so
    /// ownership is granted only when that call invokes it.
    /// </summary>
    public void PlayVideoGetBall()
    {
        CytarenSdk.PlayVideo(GetBall);
    }

    public void GetBall()
    {
         SoundManager.PlaySound(_soundButton, 1f);
         PlayerInfo.Instance.setOwnedBall(_ballIndex);
         refreshButtonStatus();
    }   

    public void purchaseBall()
    {
        SoundManager.PlaySound(_soundButton, 1f);
        // Short on gold opens ChoicePopup with extra value 4 in game or 2 in the menu. It returns
        // before any gold is taken.
        if (PlayerInfo.Instance.Gold < _price)
        {
            if (_isIngameButton)
            {
                UIManager.Instance.showPopup(typeof(ChoicePopup).Name, 4, false);
            }
            else
            {
                UIManager.Instance.showPopup(typeof(ChoicePopup).Name, 2, false);
            }
            
            return;
        }
        PlayerInfo.Instance.Gold -= _price;

        PlayerInfo.Instance.setOwnedBall(_ballIndex);
        // The explicit refresh shows the owned state whether or not the Gold setter or
        // setOwnedBall fires a delegate.
        refreshButtonStatus();
    }

    public void equipBall()
    {
        SoundManager.PlaySound(_soundButton, 1f);
        // Unowned balls cannot be equipped. Nothing is redrawn directly here, so the marker moves
        // only if ballDelegate or enemyBallChange reaches refreshButtonStatus.
        if (!PlayerInfo.Instance.isOwnedBall(_ballIndex))
        {
            return;
        }

        if (Game.Instance != null)
        {
            if (Game.Instance.currentPlayer == 2)
            {
                GameManager.Instance.enemyBallType = _ballIndex;
            }
            else
            {
                PlayerInfo.Instance.equipBall = _ballIndex;
            }
        }
        else
        {
            PlayerInfo.Instance.equipBall = _ballIndex;
        }
    }

    /// <summary>
    /// The index argument is ignored, and each button recomputes its state against its own
    /// _ballIndex.
    /// </summary>
    public void changedBallEquip(int ballIndex)
    {
        refreshButtonStatus();
    }

    public void changedGold(long gold)
    {
        refreshButtonStatus();
    }
}
