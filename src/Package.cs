/*
 * A free-package offer. Each time it is enabled it picks a random ball sprite and item sprite,
 * then hides itself again about half the time. Clicking hands SendPackge to CytarenSdk.PlayVideo
 * as a callback, and SendPackge grants the chosen ball and three of the chosen item, then hides
 * the panel. The indices picked in OnEnable stay in fields until that callback reads them.
 */
using UnityEngine;
using UnityEngine.UI;
public class Package : MonoBehaviour
{
    public Sprite[] ballImages;
    public Image ball;
    public Sprite[] itemImages;
    public Image item;
    private float random;
    private int ballIndex;
    private int itemIndex;

    private void OnEnable()
    {
       // The integer Random.Range excludes its upper bound, so indices run from 0 to Length minus
       // 1. An empty array still yields 0 and makes the indexing below throw. The same index picks
       // both the picture and the reward.
       ballIndex = Random.Range(0,ballImages.Length);
       itemIndex = Random.Range(0,itemImages.Length);
       ball.sprite = ballImages[ballIndex];
       item.sprite = itemImages[itemIndex];

        // The float Random.Range includes both ends. Values below 0.5 hide the offer, so 0.3 hides
        // it and 0.7 leaves it shown.
        random = Random.Range(0f,1.0f);

        if(random < 0.5f)
        {
            // Deactivating inside OnEnable does not end this method, so the log below still runs.
            this.gameObject.SetActive(false);
        }
        Debug.Log(random);
    }

    public void OnFreePackageClick()
    {
        CytarenSdk.PlayVideo(SendPackge);
    }

    /// <summary>
    /// Called back after the video ends. It grants the picked ball and 3 of the picked item. Only
    /// ball indices 0 to 9 and item indices 0 to 4 grant anything, and any other index grants nothing.
    /// </summary>
    public void SendPackge()
    {
        // Each case passes its own index, so for 0 to 9 this matches a single
        // setOwnedBall(ballIndex) call.
        switch(ballIndex)
        {
            case 0:
            PlayerInfo.Instance.setOwnedBall(0);
             break;
            case 1:
            PlayerInfo.Instance.setOwnedBall(1);
             break;
            case 2:
            PlayerInfo.Instance.setOwnedBall(2);
             break;
            case 3:
            PlayerInfo.Instance.setOwnedBall(3);
             break;
            case 4:
            PlayerInfo.Instance.setOwnedBall(4);
             break;
            case 5:
            PlayerInfo.Instance.setOwnedBall(5);
             break;
            case 6:
            PlayerInfo.Instance.setOwnedBall(6);
             break;
            case 7:
            PlayerInfo.Instance.setOwnedBall(7);
             break;
            case 8:
            PlayerInfo.Instance.setOwnedBall(8);
             break;
            case 9:
            PlayerInfo.Instance.setOwnedBall(9);
            break;
        default:
        break;
        }
        // Indices 0 to 4 map in order to Item_SizeUp, Item_NoGutter, Item_BonusPin, Item_TwinBall
        // and Item_GhostBall. itemImages must list sprites in that order for the picture to match
        // the grant.
        switch(itemIndex)
        {
            case 0:
            PlayerInfo.Instance.Item_SizeUp += 3;
             break;
            case 1:
            PlayerInfo.Instance.Item_NoGutter += 3; 
             break;
            case 2:
            PlayerInfo.Instance.Item_BonusPin += 3;
             break;
            case 3:
            PlayerInfo.Instance.Item_TwinBall += 3;
             break;
            case 4:
            PlayerInfo.Instance.Item_GhostBall += 3;
             break;
        }
        // Hiding the panel after the grant means the next enable rolls a new ball and item.
        this.gameObject.SetActive(false);
    }
    
    
    // Update is called once per frame
    void Update()
    {
        
    }
}
