using UnityEngine;

/// <summary>
/// The rolling ball. While enabled, its BallPower follows the equipped ball.
/// </summary>
public class BallController : MonoBehaviour
{
    [SerializeField]
    BallPower _ballPower;

    void OnEnable()
    {
        PlayerInfo.Instance.ballDelegate += _ballPower.onChangeBall;
        _ballPower.onChangeBall(PlayerInfo.Instance.equipBall);
    }

    void OnDisable()
    {
        PlayerInfo.Instance.ballDelegate -= _ballPower.onChangeBall;
    }

    public void stopBall()
    {
        Rigidbody body = GetComponent<Rigidbody>();
        body.velocity = Vector3.zero;
        body.angularVelocity = Vector3.zero;
    }
}
