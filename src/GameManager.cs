/// <summary>
/// The state of the game being set up or played: its mode, betting and the enemy's ball.
/// </summary>
public class GameManager
{
    public enum GameModeType
    {
        STAGE,
        OFFLINE,
        PIN_100,
        MULTI
    }

    private static GameManager _instance;

    public static GameManager Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new GameManager();
            }
            return _instance;
        }
    }

    public System.Action<int> enemyBallChange;

    public GameModeType gameMode;
    public bool isBonusStage;
    public int bettingPrice;
    public bool isSignin;

    private int _enemyBallType;
    public int enemyBallType
    {
        get { return _enemyBallType; }
        set
        {
            _enemyBallType = value;
            if (enemyBallChange != null)
            {
                enemyBallChange(_enemyBallType);
            }
        }
    }
}
