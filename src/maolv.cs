/*
 * Spawns an effect on a child named lv_Circle001 each time the model is clicked after its current
 * animation has finished. Start stores that child in AR_maolv.lv_guo, and texiao_music
 * instantiates the effect there and plays sounds.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class maolv : MonoBehaviour {

	// Use this for initialization
	void Start () {
        BTFind btf3 = new BTFind(this.transform);
        Transform lv_GUO = btf3.FindByName("lv_Circle001", 0);
        // lv_guo is set only when the child is found, and texiao_music places the effect on it.
        if (lv_GUO != null) {
            ALDEDOR.AR_maolv.lv_guo = lv_GUO.gameObject;
        }

    }

    // Update is called once per frame
    void Update () {
        if (music_manager_dajishi_new.curren_or_last_gameobject != null)
        {
            if (GetComponentInChildren<Animator>().GetCurrentAnimatorStateInfo(0).normalizedTime > 1 && Input.GetMouseButtonDown(0))
            {
                //判断是否点击在ui上面
                if (EventSystem.current.currentSelectedGameObject != null)
                {
                    return;
                }
                else
                {
                    texiao_music();
                }
            }
        }
    }
    void texiao_music() {
        // A new instance is created on every accepted click; AR_maolv.Texiao keeps only the latest
        // one.
        ALDEDOR.AR_maolv.Texiao = (GameObject)Instantiate(Resources.Load("XQ_Resources/XQ_DaJiShi/new_maolv_texiao"));
        ALDEDOR.AR_maolv.Texiao.transform.position = ALDEDOR.AR_maolv.lv_guo.transform.position;
        ALDEDOR.AR_maolv.Texiao.transform.parent = ALDEDOR.AR_maolv.lv_guo.transform;
        // The rotation is set after parenting, so the 90 degrees about x are relative to lv_guo.
        ALDEDOR.AR_maolv.Texiao.transform.localEulerAngles = new Vector3(90, 0, 0);
        music_manager_dajishi_new.peiyue();
        music_manager_dajishi_new.CL_EL("_CL");

    }
}
