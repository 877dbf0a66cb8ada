/*
 * Rewrites its Text with the saved gold from JALRITIA_DataSave every frame.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 金币文本上的组件，用于动态更新金币
/// </summary>
public class JALRITIA_UpdateGold : MonoBehaviour
{
    private void Update()
    {
        GetComponent<Text>().text = JALRITIA_DataSave.GetGold().ToString();
    }

}
