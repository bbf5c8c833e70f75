using UnityEngine;

/// <summary>
/// On the AR camera. VR_Manager stays false: nothing here switches VR on.
/// </summary>
public class AR_Show : MonoBehaviour
{
    public static bool VR_Manager;
    public static GameObject haoZhu_Image;
    void Start()
    {
        haoZhu_Image = GameObject.Find("haoZhu_Image");
        if (haoZhu_Image != null)
        {
            haoZhu_Image.SetActive(false);
        }
    }
}
