using System.Collections.Generic;
using UnityEngine;

public class DetachChildrenAndDestroy : MonoBehaviour
{
    public DetachChildrenAndDestroy()
    {
    }

    private void Start()
    {
        if (transform.parent == null)
        {
            // Without a parent, the children become scene roots.
            transform.DetachChildren();
        }
        else
        {
            // Copy the children first, because reparenting while enumerating the transform changes
            // its child list.
            var list = new List<Transform>();
            foreach (Transform item in transform)
            {
                list.Add(item);
            }

            foreach (var item2 in list)
            {
                item2.parent = transform.parent;
            }
        }

        Destroy(gameObject);
    }
}
