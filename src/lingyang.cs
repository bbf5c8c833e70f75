/*
 * Animates a model on click and later enlarges an object named qian. qian is shrunk to a tiny
 * scale at start; once the current animation has played past its end, a click not on the UI pulses
 * the "next" parameter and, four seconds later, gives qian its larger scale.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using Vuforia;
public class lingyang : MonoBehaviour {
    public static GameObject lingyang_qian;

    IEnumerator Start () {
        // Waits one frame end before the scene-wide lookup of qian.
        yield return new WaitForEndOfFrame();
        lingyang_qian = GameObject.Find("qian");
        lingyang_qian.transform.localScale = new Vector3(0.0001f, 0.00001f, 0.00001f);
    }
	void Update () {
        if (GetComponentInChildren<Animator>().GetCurrentAnimatorStateInfo(0).normalizedTime > 1 && Input.GetMouseButtonDown(0))
        {
            //判断是否点击在ui上面
            if (EventSystem.current.currentSelectedGameObject != null)
            {
                Debug.Log("当前触摸在UI上");
            }
            else
            {
                if (!AudioMgr.Inst.IsPlaying(AudioMgr.MusicLayer.Other1))
                {
                    // "next" is held true for only 0.1 seconds by wait_new, so one click advances
                    // the animation once.
                    GetComponentInChildren<Animator>().SetBool("next", true);
                    StartCoroutine(wait_new());
                    StartCoroutine(wait());

                }
            }
        }
            }
    public static IEnumerator wait()
    {
        yield return new WaitForSeconds(4);
        lingyang_qian.transform.localScale = new Vector3(0.05f, 0.01f, 0.6f);
    }

    IEnumerator wait_new()
    {
        yield return new WaitForSeconds(0.1f);
        GetComponentInChildren<Animator>().SetBool("next", false);
        GetComponentInChildren<Animator>().SetBool("last", false);
    }

    void Lingyang_Button()
    {
        lingyang_qian.transform.localScale = new Vector3(0.0001f, 0.00001f, 0.00001f);

    }




}
