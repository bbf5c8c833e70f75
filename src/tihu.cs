using UnityEngine;

/// <summary>
/// Keeps the stone and its starting position, so AR_tihu can put it back on each show.
/// </summary>
public class tihu : MonoBehaviour
{
    public static GameObject shitou;
    public static Vector3 position_old;
    void Start()
    {
        Transform stone = new BTFind(transform).FindByName("shitou", 0);
        if (stone != null)
        {
            shitou = stone.gameObject;
            position_old = shitou.transform.position;
        }
    }
}
