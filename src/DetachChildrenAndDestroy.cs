/*
 * Moves this object's children up to its own parent, or to the scene root if it has none, then
 * destroys the object itself.
 */
using System.Collections.Generic;
using UnityEngine;

public class DetachChildrenAndDestroy : MonoBehaviour
{
    private void Start()
    {
        if (transform.parent == null)
        {
            transform.DetachChildren();
        }
        else
        {
            // Children are collected first because reparenting them while enumerating the
            // transform would change the set being enumerated.
            var children = new List<Transform>();
            foreach (Transform child in transform)
            {
                children.Add(child);
            }

            foreach (var child in children)
            {
                child.parent = transform.parent;
            }
        }

        Destroy(gameObject);
    }
}
