// Stand-in for the rewarded-video ad SDK. No ad network is reached here: no video plays, and the
// callback is called at once, as when the video is watched to its end.
public static class CytarenSdk
{
    public static void PlayVideo(System.Action onVideoEnd)
    {
        onVideoEnd();
    }
}
