/*
 * On enable, scrolls the ball list toward the equipped ball, clamped between 0 and the content
 * height minus the viewport height.
 */
using UnityEngine;

public class BallSlideController : MonoBehaviour
{
    [SerializeField]
    RectTransform _viewPort;

    [SerializeField]
    float _height;

    // Use this for initialization
    void OnEnable()
    {
        // For example, equipBall 5 with _height 100 gives y 300, while indices 0 to 2 give 0 or
        // less and clamp to 0.
        float y  = (PlayerInfo.Instance.equipBall - 2) * _height;
        if(y < 0)
        {
            y = 0;
        }

        float max = GetComponent<RectTransform>().sizeDelta.y - _viewPort.sizeDelta.y;

        if(y > max)
        {
            y = max;
        }

        GetComponent<RectTransform>().anchoredPosition = new Vector2(0, y);
    }
}
