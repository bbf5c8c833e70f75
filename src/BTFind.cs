using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Finds a transform by name under a root, inactive ones included, breadth first.
/// </summary>
public class BTFind
{
    Transform root;
    public BTFind(Transform root)
    {
        this.root = root;
    }
    /// <summary>
    /// Returns the index-th match (0: the first) among root and its descendants, or null.
    /// </summary>
    public Transform FindByName(string name, int index)
    {
        Queue<Transform> queue = new Queue<Transform>();
        queue.Enqueue(root);
        while (queue.Count > 0)
        {
            Transform t = queue.Dequeue();
            if (t.name == name && index-- == 0)
            {
                return t;
            }
            for (int i = 0; i < t.childCount; i++)
            {
                queue.Enqueue(t.GetChild(i));
            }
        }
        return null;
    }
}
