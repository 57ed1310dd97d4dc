// Small working replacement of the NGUI calls this project makes: widgets, sprites, labels, panels,
// the grid, buttons and the event listener. There is no renderer: widgets keep what they are told.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class UIWidget : MonoBehaviour
{
    public Color color = Color.white;
    public int width = 100, height = 100;

    public void SetDimensions(int w, int h)
    {
        width = w;
        height = h;
    }

    // There is no atlas here to size the sprite from; the widget snaps to whole pixels at scale 1.
    public void MakePixelPerfect()
    {
        Vector3 p = transform.localPosition;
        transform.localPosition = new Vector3((float)Math.Round(p.x), (float)Math.Round(p.y), (float)Math.Round(p.z));
        transform.localScale = Vector3.one;
    }
}

public class UISprite : UIWidget
{
    public string spriteName;
    [SerializeField] float fillAmount_ = 1f;

    public float fillAmount
    {
        get { return fillAmount_; }
        set { fillAmount_ = Math.Clamp(value, 0f, 1f); }
    }
}

public class UILabel : UIWidget
{
    public string text = "";
}

public class UIPanel : MonoBehaviour
{
    public int depth;
}

public class UIButton : MonoBehaviour { }

public class SpringPanel : MonoBehaviour { }

public class SpinWithMouse : MonoBehaviour
{
    public Transform target;
    public float speed = 1f;

    void OnDrag(Vector2 delta)
    {
        Transform t = target != null ? target : transform;
        t.localRotation = Quaternion.Euler(0f, -0.5f * delta.x * speed, 0f) * t.localRotation;
    }
}

/// <summary>Sorts its children by name and lays the active ones out in rows.</summary>
public class UIGrid : MonoBehaviour
{
    public float cellWidth = 200f, cellHeight = 200f;
    public int maxPerLine = 0;

    public void Reposition()
    {
        List<Transform> children = new List<Transform>();
        for (int i = 0; i < transform.childCount; i++) children.Add(transform.GetChild(i));
        children = children.OrderBy(t => t.name, StringComparer.Ordinal).ToList();
        for (int i = 0; i < children.Count; i++) children[i].SetSiblingIndex(i);
        List<Transform> shown = GetChildList();
        for (int i = 0; i < shown.Count; i++)
        {
            int x = maxPerLine > 0 ? i % maxPerLine : i, y = maxPerLine > 0 ? i / maxPerLine : 0;
            shown[i].localPosition = new Vector3(x * cellWidth, -y * cellHeight, 0f);
        }
    }

    public Transform GetChild(int index)
    {
        List<Transform> shown = GetChildList();
        return index < shown.Count ? shown[index] : null;
    }

    List<Transform> GetChildList()
    {
        List<Transform> shown = new List<Transform>();
        for (int i = 0; i < transform.childCount; i++)
        {
            if (transform.GetChild(i).gameObject.activeSelf) shown.Add(transform.GetChild(i));
        }
        return shown.OrderBy(t => t.name, StringComparer.Ordinal).ToList();
    }
}

/// <summary>Receives the input messages (OnClick, OnPress, OnDrag) and hands them to its delegates.</summary>
public class UIEventListener : MonoBehaviour
{
    public delegate void VoidDelegate(GameObject go);
    public delegate void BoolDelegate(GameObject go, bool state);
    public delegate void VectorDelegate(GameObject go, Vector2 delta);

    public VoidDelegate onClick;
    public BoolDelegate onPress;
    public VectorDelegate onDrag;

    void OnClick() { if (onClick != null) onClick(gameObject); }
    void OnPress(bool isPressed) { if (onPress != null) onPress(gameObject, isPressed); }
    void OnDrag(Vector2 delta) { if (onDrag != null) onDrag(gameObject, delta); }

    public static UIEventListener Get(GameObject go)
    {
        UIEventListener listener = go.GetComponent<UIEventListener>();
        if (listener == null) listener = go.AddComponent<UIEventListener>();
        return listener;
    }
}
