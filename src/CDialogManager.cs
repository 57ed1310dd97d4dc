/*
 * Clones the prefab loaded from Resources path UI/SimpleDialog, renames the copy, parents it, and
 * returns its CSimpleDialog.
 */
using UnityEngine;

public class CDialogManager : ISingleton<CDialogManager>
{
    /// <summary>
    /// 由 UI/SimpleDialog 预制体创建对话框，放在 parent 下
    /// </summary>
    public CSimpleDialog CreateNormalDialog(Transform parent, EDialogType type)
    {
        GameObject obj = Object.Instantiate(Resources.Load("UI/SimpleDialog")) as GameObject;
        obj.name = "SimpleDialog";
        obj.transform.parent = parent;
        return obj.GetComponent<CSimpleDialog>();
    }
}
