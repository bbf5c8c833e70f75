using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// A tap on the shown page, once the clip has played through, makes the effect at the model.
/// </summary>
public class zhangyu : MonoBehaviour
{
    public static GameObject Texiao;
    void Update()
    {
        if (music_manager_dajishi_new.curren_or_last_gameobject != null)
        {
            if (GetComponentInChildren<Animator>().GetCurrentAnimatorStateInfo(0).normalizedTime > 1 && Input.GetMouseButtonDown(0))
            {
                if (EventSystem.current.currentSelectedGameObject != null)
                {
                    return;
                }
                Texiao = (GameObject)Instantiate(Resources.Load("XQ_Resources/XQ_DaJiShi/new_zhangyu_texiao"));
                Texiao.transform.position = transform.position;
                Texiao.transform.parent = transform;
                music_manager_dajishi_new.CL_EL("_CL");
            }
        }
    }
}
