using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// The scene's popups and scene changes. The back key goes to the popup opened last.
/// </summary>
public class UIManager : MonoBehaviour
{
    /// <summary>
    /// Set in Awake, so the last manager to wake is the one reached.
    /// </summary>
    public static UIManager Instance;

    [SerializeField]
    List<UIScreen> _popups = new List<UIScreen>();

    List<UIScreen> _openPopups = new List<UIScreen>();

    void Awake()
    {
        Instance = this;
    }

    void Update()
    {
        // Popups hidden some other way leave the list here, so the back key only reaches a visible
        // one.
        _openPopups.RemoveAll(popup => !popup.gameObject.activeSelf);
        if (_openPopups.Count > 0 && Input.GetKeyDown(KeyCode.Escape))
        {
            _openPopups[_openPopups.Count - 1].backkey();
        }
    }

    public void changeScene(string sceneName)
    {
        SceneManager.LoadScene(sceneName);
    }

    public void showPopup(string popupName, int extraValue, bool closeOthers)
    {
        if (closeOthers)
        {
            foreach (UIScreen open in _openPopups)
            {
                open.close();
            }
        }
        UIScreen popup = _popups.Find(screen => screen.GetType().Name == popupName);
        popup.gameObject.SetActive(true);
        popup.setExtraValue(extraValue);
        // Removing first moves a popup that is already open to the top.
        _openPopups.Remove(popup);
        _openPopups.Add(popup);
    }
}
