// Plain stand-in for Unity's standard camera script: while enabled it turns its object toward the target.
// MainMenue only switches it off.
using UnityEngine;

public class SmoothLookAt : MonoBehaviour
{
    public Transform target;

    void Update()
    {
        if (target)
            transform.rotation = Quaternion.LookRotation(target.position - transform.position);
    }
}
