/*
 * Makes the attached Image pulse. Each enable plays an alert sound and zeroes the alpha, and every
 * frame then moves the alpha between 0 and 0.7 over one-second legs, flipping direction at each
 * end. _isReverse picks the direction (true fades in, false fades out), and _percent holds the
 * position along the leg.
 */
using UnityEngine;
using UnityEngine.UI;

public class AlertTween : MonoBehaviour
{
    [SerializeField]
    AudioClip _soundAlert;

    Color _color;
    Image _image;

    //tween
    float _time;
    const float DURATION = 1.0f;
    bool _isReverse;
    float _percent;

    void Start()
    {
    }

    void OnEnable()
    {
        SoundManager.PlaySound(_soundAlert, 1f);
        _image = GetComponent<Image>();
        _color = _image.color;
        // Only _time and the alpha are reset here. _percent and _isReverse keep whatever the last
        // cycle left, so a re-enabled image resumes from that direction.
        _time = 0;
        _color.a = 0;
        _image.color = _color;
    }

    void Update()
    {
        if(_isReverse)
        {
            if(_percent < 1)
            {
                tweenUpdate();
            }
            else
            {
                tweenComplete();
            }
        }
        else
        {
            if(_percent > 0)
            {
                tweenUpdate();
            }
            else
            {
                tweenComplete();
            }
        }
        
    }

    void tweenUpdate()
    {
        tweenApply();
        tweenPercentUpdate();
    }

    void tweenApply()
    {
        _color.a = Mathf.Lerp(0, 0.7f, _percent);
        _image.color = _color;
    }

    void tweenPercentUpdate()
    {
        _time += Time.deltaTime;
        if (_isReverse)
        {
            _percent = _time / DURATION;
        }
        else
        {
            _percent = 1.0f - (_time / DURATION);
        }
    }

    void tweenComplete()
    {
        // Snapping to the nearer end keeps the alpha exactly at 0 or 0.7 when a frame overshoots
        // the one-second mark. For example, 1.02 becomes 1 and -0.01 becomes 0.
        if (_percent >= 0.5f)
        {
            _percent = 1.0f;
        }
        else
        {
            _percent = 0.0f;
        }
        tweenApply();
        tweenLoop();
    }

    void tweenLoop()
    {
        _isReverse = !_isReverse;
        _time = 0;
    }
}
