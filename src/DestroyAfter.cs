/*
 * Schedules this object's destruction destroyAfter seconds after Start runs.
 */
using UnityEngine;

public class DestroyAfter : MonoBehaviour
{
    public float destroyAfter = 15f;

    private void Start()
    {
        Destroy(gameObject, destroyAfter);
    }
}
