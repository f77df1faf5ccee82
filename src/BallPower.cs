/*
 * A trigger sphere on the ball. On the first contact with each object on the Pin layer, it stops
 * the ball and pushes that pin with an explosion force taken from the entry for
 * PlayerInfo.equipBall. _contactList remembers hit pins until reset clears it, and onChangeBall
 * sizes the sphere.
 */
using System.Collections.Generic;
using UnityEngine;

public class BallPower : MonoBehaviour
{
    List<GameObject> _contactList = new List<GameObject>();

    void OnTriggerEnter(Collider other)
    {
        if(other.gameObject.layer != LayerMask.NameToLayer("Pin"))
        {
            return;
        }
        if(_contactList.Contains(other.gameObject))
        {
            return;
        }
        Game.Instance._ball.stopBall();
        float force = Ball.BallDataById[PlayerInfo.Instance.equipBall].force;
        // The blast centre sits 2 units above this object with a radius of 10, so pins are pushed
        // upward as well as outward.
        other.gameObject.GetComponent<Rigidbody>().AddExplosionForce(force, transform.position + new Vector3(0, 2, 0), 10);

        _contactList.Add(other.gameObject);
        
    }

    public void reset()
    {
        _contactList.Clear();
    }

    public void onChangeBall(int ballType)
    {
        // Bonus stages and PIN_100 mode use bonusTriggerSize. Every other case uses triggerSize.
        if(GameManager.Instance.isBonusStage || GameManager.Instance.gameMode == GameManager.GameModeType.PIN_100)
        {
            GetComponent<SphereCollider>().radius = Ball.BallDataById[ballType].bonusTriggerSize;
        }
        else
        {
            GetComponent<SphereCollider>().radius = Ball.BallDataById[ballType].triggerSize;
        }
    }
}
