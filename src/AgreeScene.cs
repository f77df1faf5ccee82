/*
 * Drives a consent screen with two toggles, and each toggle shows or hides its own check image.
 * Each tap restarts one polling coroutine that checks once a second whether both toggles are on.
 * When they are, the coroutine records consent on PlayerInfo and picks the next scene from
 * GdprManager, PlayerInfo and MoreManager flags. Until both are on, the Escape key quits the
 * application.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class AgreeScene : MonoBehaviour
{
    private bool _agreeUse;
    private bool _agreeInfo;
    [SerializeField]
    private Image _imgAgreeUse;
    [SerializeField]
    private Image _imgAgreeInfo;


    public void agreeUse()
    {
        _agreeUse = !_agreeUse;
        _imgAgreeUse.enabled = _agreeUse;
        // Stopping by name before starting keeps a single checkAgree loop running, so quick
        // repeated taps restart the one-second wait instead of stacking loops.
        StopCoroutine("checkAgree");
        StartCoroutine("checkAgree");
    }

    public void agreeInfo()
    {
        _agreeInfo = !_agreeInfo;
        _imgAgreeInfo.enabled = _agreeInfo;
        StopCoroutine("checkAgree");
        StartCoroutine("checkAgree");
    }

    private IEnumerator checkAgree()
    {
        while (true)
        {
            // The wait comes before each check, so the scene change happens at least a second
            // after the last toggle.
            yield return new WaitForSeconds(1f);

            if (_agreeUse && _agreeInfo)
            {
                PlayerInfo.Instance.isAgreeInfo = true;
                if (GdprManager.Instance.isGdprIpChecking)
                    UIManager.Instance.changeScene("GdprScene");
                else if (GdprManager.Instance.isGdprPopOn)
                    UIManager.Instance.changeScene("GdprScene");
                else 
                {
                    bool isFirst = PlayerInfo.Instance.isFirstTime;
                    bool isOk =  MoreManager.Instance.isMoreViewOk();
                    // First-time players, and any player for whom isMoreViewOk is false, go to
                    // MainScene. Only a returning player with isMoreViewOk true reaches MoreScene.
                    if (isFirst || !isOk)
                        UIManager.Instance.changeScene("MainScene");
                    else
                        UIManager.Instance.changeScene("MoreScene");
                }
            }
        }
    }

    // Update is called once per frame
    void Update()
    {
        if (_agreeUse == false || _agreeInfo == false)
        {
            if (Input.GetKeyDown(KeyCode.Escape))
            {
                Application.Quit();
            }
        }
    }
}
