/*
 * In one call, sends this object's NavMeshAgent toward a target transform, starts a dialogue and
 * plays a walking animation.
 */
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.UI;

public class AlissonNavMesh : MonoBehaviour
{
    [SerializeField] private Transform movePositionTransform;
    public DialogueRealGame alissonDialogue;
    NavMeshAgent navMeshAgent;
    public Animator Alisson;
    private void Awake()
    {
        // The agent is cached here, so MovMesa only works after Awake.
        navMeshAgent = GetComponent<NavMeshAgent>();
    }
    public void MovMesa()
    {
        // The target position is read once at call time, and later moves of movePositionTransform
        // are not followed.
        navMeshAgent.destination = movePositionTransform.position;
        FindObjectOfType<AlissonDialogue>().StartDialogue(alissonDialogue);
        Alisson.Play("Walking@loop");
    }
    
    
}
