/*
 * A UIScreen popup whose message and back behaviour depend on an alert type passed in as an
 * integer. The network alert pauses game time and, when dismissed, restores time, counts a loss
 * and returns to MainScene. The other alert only closes.
 */
using UnityEngine;
using UnityEngine.UI;

public class AlertPopup : UIScreen
{
    public enum ALERT_TYPE
    {
        NETWORK_DISCONNECT,
        GAMECENTER_REQUIRED
    }

    [SerializeField]
    Text _text;

    ALERT_TYPE _type;

    public override void setExtraValue(int extraValue)
    {
        // The integer is cast straight to the enum. A value matching neither case leaves the text
        // unchanged, and backkey then only plays the sound and returns true.
        _type = (ALERT_TYPE)extraValue;
        switch (_type)
        {
            case ALERT_TYPE.NETWORK_DISCONNECT:
                _text.text = XmlLocalization.GetValue(35);
                Time.timeScale = 0;
                break;
            case ALERT_TYPE.GAMECENTER_REQUIRED:
                _text.text = XmlLocalization.GetValue(38);
                break;
        }
    }

    public void cancel()
    {
        backkey();
    }

    public override bool backkey()
    {
        SoundManager.PlaySound(_soundButton, 1f);
        switch (_type)
        {
            case ALERT_TYPE.NETWORK_DISCONNECT:
                {
                    Time.timeScale = 1f;
                    PlayerInfo.Instance.lose++;
                    UIManager.Instance.changeScene("MainScene");
                }
                break;
            case ALERT_TYPE.GAMECENTER_REQUIRED:
                {
                    close();
                }
                break;
        }
        return true;
    }
}
