using UnityEngine;

public partial class DestroyAfter : MonoBehaviour
{
    public float destroyAfter;

    public DestroyAfter()
    {
        destroyAfter = 15f;
    }

    private void Start()
    {
        // The timer starts in Start, so a disabled object never expires.
        Destroy(gameObject, destroyAfter);
    }
}
