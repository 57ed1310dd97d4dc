// The host: plays the part of Unity, which is not here, and no more. It builds the scene and every prefab
// the game loads (just the children that the components' public fields name), registers them with the
// engine stand-in, starts CGameStart, runs the player's commands and prints the active UI.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text;
using Rztz;
using UnityEngine;

/// <summary>
/// Drives the game from text commands. Start resets static game state, builds the prefabs and the
/// scene, and lets CGameStart run. Run turns one command into a UI message on an active object and
/// then ticks three frames. Screen prints the active tree under UIRoot, any sounds played since the
/// last call, and the diamond totals.
/// </summary>
public static class Scene
{
    /// <summary>
    /// Root that Find, Walk and Screen search from. CGameStart passes it on to CUIWindowManager as
    /// uiRoot_, and dialogs are parented under it.
    /// </summary>
    public static GameObject UIRoot;
    public static Camera LookCamera;
    /// <summary>
    /// Number of AudioSource.Played entries already printed. It lets each Screen call print only
    /// the sounds played since the previous call, and Start resets it to 0.
    /// </summary>
    static int soundsShown_;

    /// <summary>Starts the game on the save folder saveDir, with a fresh engine and fresh game singletons.</summary>
    public static void Start(string saveDir, NetworkReachability network = NetworkReachability.ReachableViaLocalAreaNetwork)
    {
        Host.Reset();
        // Sets the static instance_ field to null on every type in the game assembly whose direct
        // base is ISingleton<T>, so a second Start does not reuse singletons from the first. A
        // type that derives from ISingleton<T> only through another class is not reached.
        foreach (Type t in typeof(CGameStart).Assembly.GetTypes())
        {
            if (t.BaseType != null && t.BaseType.IsGenericType && t.BaseType.GetGenericTypeDefinition() == typeof(ISingleton<>))
                t.BaseType.GetField("instance_", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
        }
        // The flag is static, so without this it would carry over from an earlier Start.
        CGlobleConfig.isDownloadOnePackage = false;
        soundsShown_ = 0;
        // Climbs from the build output folder until an ancestor holds src/Resources, and makes
        // that src folder the dataPath. If no ancestor has one, dir becomes null and Path.Combine
        // throws.
        string dir = AppContext.BaseDirectory;
        while (!Directory.Exists(Path.Combine(dir, "src", "Resources"))) dir = Path.GetDirectoryName(dir);
        Application.dataPath = Path.Combine(dir, "src");
        // The save folder is made absolute against the current directory. Every save JSON file and
        // every downloaded bundle goes under it.
        Application.persistentDataPath = Path.GetFullPath(saveDir);
        // CGameStart.Start reads this value to set CGlobleConfig.NetWorkType.
        Application.internetReachability = network;
        // Prefabs are registered before the GameStart object exists, so they are in place by the
        // time its Start opens the hero preview window.
        BuildPrefabs();

        UIRoot = new GameObject("UIRoot");
        LookCamera = new GameObject("LookCamera").AddComponent<Camera>();
        LookCamera.depth = 1;
        CGameStart start = new GameObject("GameStart").AddComponent<CGameStart>();
        start.UIRoot = UIRoot;
        start.LookCamera = LookCamera;
        // Ticking a few frames lets the game's Start methods run before the first Screen is
        // printed.
        Host.Tick(3);
    }

    /// <summary>
    /// Builds each UI prefab the game loads. Prefab registers a root under "UI/"+id, and Build
    /// gives the component a child for each field it declares. Later lines re-parent the children
    /// the game expects under another one, such as a grid inside its page. Template items are left
    /// inactive so only their copies show.
    /// </summary>
    static void BuildPrefabs()
    {
        GameObject gallery = Prefab("EN_UIWID_HEROPREVIEW_PANEL");
        gallery.AddComponent<UIPanel>();
        CSystemHeroPreviewUIManager preview = Build<CSystemHeroPreviewUIManager>(gallery);
        // Build made the grid a sibling of the panel; this moves it under HeroListPanel, where the
        // list is laid out four to a row.
        preview.HeroListGrid.transform.parent = preview.HeroListPanel.transform;
        preview.HeroListGrid.maxPerLine = 4;
        // HeroItem is a plain GameObject field, so it receives its own CSystemHeroItem. Its
        // StarList gets five star children under StarGrid.
        CSystemHeroItem item = Build<CSystemHeroItem>(preview.HeroItem);
        Stars(item.StarList, item.StarGrid);
        preview.HeroItem.SetActive(false);

        // HeroInfoPanel and AdvancedPanel are component-typed fields, so Build already gave them
        // objects that carry that component, and the nested managers are built on those objects.
        CSystemHeroInfoUIManager info = Build<CSystemHeroInfoUIManager>(preview.HeroInfoPanel.gameObject);
        Stars(info.HeroStarList, info.HeroStarGrid);
        // Moving these four under DebrisInfo means Walk hides them whenever DebrisInfo is
        // inactive, because it skips inactive objects together with their subtrees.
        foreach (GameObject go in new[] { info.AdvancedButton, info.CompoundButton, info.DebrisAmount.gameObject, info.DebrisValue.gameObject })
            go.transform.parent = info.DebrisInfo.transform;
        Build<CSystemHeroAdvancedUIManager>(info.AdvancedPanel.gameObject);
        info.AdvancedPanel.gameObject.SetActive(false);
        preview.HeroInfoPanel.gameObject.SetActive(false);

        Build<CSimpleDialog>(Prefab("SimpleDialog"));
        Build<CSystemGoodsInfoUIManager>(Prefab("EN_UIWID_GOODS_PANEL"));
        Build<CSystemLaterDownloadUIManager>(Prefab("EN_UIWID_LATERDOWNLOAD_PANEL"));
        Build<CSystemOrderUIManager>(Prefab("EN_UIWID_ORDER_PANEL"));
        // The waiting panel has no manager of its own: it gets a plain CBaseWindow and a Tips
        // label with fixed text.
        GameObject waiting = Prefab("EN_UIWID_WAITING_PANEL");
        waiting.AddComponent<CBaseWindow>();
        Node(waiting, "Tips").AddComponent<UILabel>().text = "正在等待支付结果...";

        CSystemShopUIManager shop = Build<CSystemShopUIManager>(Prefab("EN_UIWID_SHOP_PANEL"));
        shop.LimitGrid.transform.parent = shop.LimitPage.transform;
        shop.PayGrid.transform.parent = shop.PayPage.transform;
        // The limit page's goods tip is built by hand with Title and Desc labels, and it starts
        // hidden.
        GameObject tips = Node(shop.LimitPage, "GoodsInfo");
        Node(tips, "Title").AddComponent<UILabel>();
        Node(tips, "Desc").AddComponent<UILabel>();
        tips.SetActive(false);
        Build<CSystemShopLimitItem>(shop.LimitItem);
        Build<CSystemShopPayItem>(shop.PayItem);
        shop.LimitItem.SetActive(false);
        shop.PayItem.SetActive(false);
    }

    static GameObject Prefab(string id)
    {
        // The key "UI/"+id is the Resources path the game loads; CDialogManager, for example,
        // loads "UI/SimpleDialog".
        return Host.RegisterPrefab("UI/" + id, new GameObject(id));
    }

    static GameObject Node(GameObject parent, string name)
    {
        GameObject go = new GameObject(name);
        go.transform.parent = parent.transform;
        return go;
    }

    // Adds T to go and a child for each object its public fields name, named after the field.
    static T Build<T>(GameObject go) where T : Component
    {
        T component = (T)go.AddComponent(typeof(T));
        // Only fields declared on T itself are filled, so fields inherited from CBaseWindow get
        // nothing. Fields of any other type, such as an Action, keep their default. For
        // CSimpleDialog this makes the children Title and Content with UILabels, plus CancelButton
        // and ConfirmButton, and leaves delegate_ null.
        foreach (FieldInfo f in typeof(T).GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
        {
            if (f.FieldType == typeof(GameObject)) f.SetValue(component, Node(go, f.Name));
            else if (typeof(Component).IsAssignableFrom(f.FieldType)) f.SetValue(component, Node(go, f.Name).AddComponent(f.FieldType));
            else if (f.FieldType == typeof(List<GameObject>)) f.SetValue(component, new List<GameObject>());
        }
        return component;
    }

    static void Stars(List<GameObject> stars, UIGrid grid)
    {
        // Appends Star1 to Star5 to the list that Build created empty.
        for (int i = 1; i <= 5; i++) stars.Add(Node(grid.gameObject, "Star" + i));
    }

    /// <summary>Runs one command, ticks a few frames and returns the screen.</summary>
    public static string Run(string command)
    {
        string[] words = command.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        // The second word is a path among active objects. Every command except frames stops here
        // if nothing matches.
        GameObject target = words.Length > 1 ? Find(words[1]) : null;
        if (target == null && words.Length > 1 && words[0] != "frames") return "no active object at " + words[1] + "\n";
        // With fewer than two words the switch sees "", which gives the help text.
        switch (words.Length > 1 ? words[0] : "")
        {
            case "frames": Host.Tick(int.Parse(words[1])); return Screen();
            case "click": target.SendMessage("OnClick"); break;
            case "press": target.SendMessage("OnPress", true); break;
            case "release": target.SendMessage("OnPress", false); break;
            // The drag is horizontal only. Without a third word, words[2] throws, and so does a DX
            // that is not a number.
            case "drag": target.SendMessage("OnDrag", new Vector2(float.Parse(words[2]), 0f)); break;
            default: return "commands: click PATH, press PATH, release PATH, drag PATH DX, frames N\n";
        }
        // Three frames after each input let the handlers' effects appear in the returned screen.
        Host.Tick(3);
        return Screen();
    }

    /// <summary>The last active object whose path from the UI root is path or ends with /path.</summary>
    public static GameObject Find(string path)
    {
        // The walk is pre-order and each match overwrites found, so the last match wins. With
        // active A/CloseButton and B/CloseButton, "CloseButton" returns the one under B. "Close"
        // matches neither, because a suffix has to start at a '/'.
        GameObject found = null;
        Walk(UIRoot.transform, "", (go, p, depth) => { if (p == path || p.EndsWith("/" + path)) found = go; });
        return found;
    }

    static void Walk(Transform t, string path, Action<GameObject, string, int> visit, int depth = 0)
    {
        // Visits the children of t, never t itself, depth-first. An object whose activeSelf is
        // false is skipped along with its whole subtree. Sibling objects with the same name give
        // identical paths.
        for (int i = 0; i < t.childCount; i++)
        {
            GameObject go = t.GetChild(i).gameObject;
            if (!go.activeSelf) continue;
            string p = path == "" ? go.name : path + "/" + go.name;
            visit(go, p, depth);
            Walk(go.transform, p, visit, depth + 1);
        }
    }

    /// <summary>The active UI, one object a line (label texts in quotes, sprite names in brackets), then what was heard.</summary>
    public static string Screen()
    {
        StringBuilder screen = new StringBuilder("----\n");
        // Each object is indented two spaces per level below UIRoot.
        Walk(UIRoot.transform, "", (go, p, depth) => screen.Append(new string(' ', 2 * depth)).Append(go.name).Append(Describe(go)).Append('\n'));
        for (; soundsShown_ < AudioSource.Played.Count; soundsShown_++) screen.Append("sound: " + AudioSource.Played[soundsShown_] + "\n");
        CGameData data = CGameData.Instance();
        screen.Append("diamonds: " + (data.PaidDiamond_ + data.FreeDiamond_) + " (paid " + data.PaidDiamond_ + ", free " + data.FreeDiamond_ + ")\n");
        return screen.ToString();
    }

    /// <summary>
    /// Lists extras after the name. Fill is shown when below 1 or when the sprite has no name, and
    /// "black" when r+g+b is 0. The turn is 2·atan2(y, w) of the local rotation in degrees, which
    /// reads correctly for a turn about y only. Identity (y 0, w 1) gives 0°, and a 90° turn (y = w
    /// ≈ 0.707) gives 2·45 = 90°.
    /// </summary>
    static string Describe(GameObject go)
    {
        string text = "";
        UILabel label = go.GetComponent<UILabel>();
        UISprite sprite = go.GetComponent<UISprite>();
        Animation animation = go.GetComponent<Animation>();
        if (label != null) text += " \"" + label.text + "\"";
        if (sprite != null && !string.IsNullOrEmpty(sprite.spriteName)) text += " [" + sprite.spriteName + "]";
        if (sprite != null && (sprite.fillAmount < 1f || string.IsNullOrEmpty(sprite.spriteName))) text += " fill " + sprite.fillAmount.ToString("0.00");
        if (sprite != null && sprite.color.r + sprite.color.g + sprite.color.b == 0f) text += " black";
        if (animation != null) text += animation.IsPlaying("skill1") ? " playing skill1" : animation.IsPlaying("idle") ? " playing idle" : "";
        if (go.GetComponent<SpinWithMouse>() != null)
            text += " turned " + Math.Round(2 * Math.Atan2(go.transform.localRotation.y, go.transform.localRotation.w) * 180 / Math.PI) + "°";
        return text;
    }
}
