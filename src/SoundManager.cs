using UnityEngine;

/// <summary>
/// Plays the game's sounds on the scene's audio source. A null clip plays nothing.
/// </summary>
public class SoundManager : MonoBehaviour
{
    static SoundManager _instance;

    [SerializeField]
    AudioSource _audioSource;

    void Awake()
    {
        _instance = this;
    }

    public static void PlaySound(AudioClip clip, float volume)
    {
        if (clip == null || _instance == null)
        {
            return;
        }
        _instance._audioSource.clip = clip;
        _instance._audioSource.volume = volume;
        _instance._audioSource.Play();
    }
}
