using UnityEngine;

/// <summary>
/// The game scene's script. Instance is null outside a game.
/// </summary>
public class Game : MonoBehaviour
{
    public static Game Instance;

    public int currentPlayer = 1;

    public BallController _ball;

    void Awake()
    {
        Instance = this;
    }

    void OnDestroy()
    {
        Instance = null;
    }
}
