using UnityEngine;

/// <summary>
/// Base of every popup. UIManager shows it with an extra value and sends it the back key.
/// </summary>
public class UIScreen : MonoBehaviour
{
    [SerializeField]
    protected AudioClip _soundButton;

    // The value the popup was shown with, for the content the scene gives it.
    protected int _extraValue;

    public virtual void setExtraValue(int extraValue)
    {
        _extraValue = extraValue;
    }

    public virtual bool backkey()
    {
        close();
        return true;
    }

    public void close()
    {
        gameObject.SetActive(false);
    }
}
