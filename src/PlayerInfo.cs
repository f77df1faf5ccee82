using System.Collections.Generic;

/// <summary>
/// The player's state, kept in memory for the run. A new player owns and equips ball 0.
/// </summary>
public class PlayerInfo
{
    private static PlayerInfo _instance;

    /// <summary>
    /// Created on first read and kept for the run.
    /// </summary>
    public static PlayerInfo Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new PlayerInfo();
            }
            return _instance;
        }
    }

    public System.Action<int> ballDelegate;
    public System.Action<long> goldDelegate;

    public bool isAgreeInfo;
    public bool isFirstTime = true;
    public int lose;
    public int attendanceDay;
    public int Diamond;

    public int Item_SizeUp;
    public int Item_NoGutter;
    public int Item_BonusPin;
    public int Item_TwinBall;
    public int Item_GhostBall;

    /// <summary>
    /// Ball 0 is owned from the start, and equipBall starts at 0, so it is equipped too.
    /// </summary>
    private List<int> _ownedBalls = new List<int> { 0 };

    private long _gold;
    public long Gold
    {
        get { return _gold; }
        // Listeners run on every set, even when the value is unchanged.
        set
        {
            _gold = value;
            if (goldDelegate != null)
            {
                goldDelegate(_gold);
            }
        }
    }

    private int _equipBall;
    public int equipBall
    {
        get { return _equipBall; }
        set
        {
            _equipBall = value;
            if (ballDelegate != null)
            {
                ballDelegate(_equipBall);
            }
        }
    }

    public bool isOwnedBall(int ballIndex)
    {
        return _ownedBalls.Contains(ballIndex);
    }

    public void setOwnedBall(int ballIndex)
    {
        // Owning a ball twice leaves the list as it was.
        if (!_ownedBalls.Contains(ballIndex))
        {
            _ownedBalls.Add(ballIndex);
        }
    }
}
