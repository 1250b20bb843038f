/*
 * Passes this trigger's ID to the assigned goalkeeper whenever a layer-8 collider enters it.
 */
using UnityEngine;

public class GoalkeeperTrigger : MonoBehaviour
{
    public int triggerID;
    public SoccerPlayerBehaviour GoalKeeper;

    void OnTriggerEnter(Collider collider)
    {
        if (collider.gameObject.layer == 8)
            GoalKeeper.GoalKeeperTrigger(triggerID);
    }
}
