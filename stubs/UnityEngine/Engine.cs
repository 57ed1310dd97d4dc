// Stand-in for the Unity engine's services (UnityEngine): application paths, frame time, resources,
// asset bundles, WWW, audio, camera, animation and collider, only as far as this project's code calls them.
// A placeholder bundle file is text: each line names a child of the prefab and the animation clips on it.
// Members marked "host" are for the program that plays Unity's part (example/), not for the game.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Text;

namespace UnityEngine
{
    public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }

    public static class Application
    {
        public static string dataPath { get; set; }                 // set by the host
        public static string persistentDataPath { get; set; }       // set by the host
        public static NetworkReachability internetReachability { get; set; } // set by the host
        public static string streamingAssetsPath { get { return Path.Combine(dataPath, "StreamingAssets"); } }
    }

    public static class Time
    {
        /// <summary>
        /// This is fixed at one thirtieth of a second here; Unity gives the real duration of the
        /// last frame.
        /// </summary>
        public static float deltaTime { get { return 1f / 30f; } }
    }

    /// <summary>Host: frames, prefabs and a clean scene.</summary>
    public static class Host
    {
        public static void Tick(int frames)
        {
            for (int i = 0; i < frames; i++)
            {
                foreach (Behaviour b in Behaviour.all_.ToArray()) b.Tick();
                Behaviour.all_.RemoveAll(b => b.destroyed_);
            }
        }

        /// <summary>Registers a prefab under a Resources path. A prefab is an asset: it gets no messages.</summary>
        public static GameObject RegisterPrefab(string path, GameObject prefab)
        {
            prefab.asset_ = true;
            Resources.prefabs_[path] = prefab;
            return prefab;
        }

        /// <summary>Destroys every object and forgets the prefabs.</summary>
        public static void Reset()
        {
            foreach (GameObject go in GameObject.all_.ToArray())
            {
                if (go.transform.parent_ == null && !go.destroyed_) Object.DestroyObject(go);
            }
            Resources.prefabs_.Clear();
            AudioSource.Played.Clear();
        }
    }

    public class TextAsset : Object
    {
        public string text;
    }

    public static class Resources
    {
        internal static readonly Dictionary<string, Object> prefabs_ = new Dictionary<string, Object>();

        public static Object Load(string path) { return Load(path, typeof(Object)); }

        public static Object Load(string path, Type type)
        {
            Object prefab;
            if (prefabs_.TryGetValue(path, out prefab)) return prefab;
            // Any AudioClip path yields a clip here even with no file, where Unity returns null.
            if (type == typeof(AudioClip)) return new AudioClip { name = path };
            string dir = Path.GetDirectoryName(Path.Combine(dataPath, path));
            if (!Directory.Exists(dir)) return null;
            foreach (string file in Directory.GetFiles(dir, Path.GetFileName(path) + ".*"))
            {
                // This returns the file as a TextAsset whatever type was asked for; Unity filters
                // by type.
                return new TextAsset { name = Path.GetFileName(path), text = File.ReadAllText(file) };
            }
            return null;
        }

        static string dataPath { get { return Path.Combine(Application.dataPath, "Resources"); } }

        public static void UnloadUnusedAssets()
        {
            Behaviour.all_.RemoveAll(b => b.destroyed_);
        }
    }

    public class AssetBundle : Object
    {
        string[] lines_;

        public static AssetBundle CreateFromFile(string path)
        {
            if (!File.Exists(path)) return null;
            return new AssetBundle { name = Path.GetFileName(path), lines_ = File.ReadAllLines(path) };
        }

        public Object Load(string name, Type type)
        {
            if (lines_ == null) return null;
            // This builds a new object from the text lines for any name, where Unity returns null
            // for a name not in the bundle.
            GameObject root = new GameObject(name) { asset_ = true };
            foreach (string line in lines_)
            {
                string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
                if (words.Length == 0) continue;
                GameObject child = new GameObject(words[0]);
                child.transform.parent = root.transform;
                if (words.Length == 1) continue;
                Animation animation = child.AddComponent<Animation>();
                for (int i = 1; i < words.Length; i++) animation.clips_.Add(new AnimationState { name = words[i] });
            }
            return root;
        }

        /// <summary>
        /// The argument is ignored, unlike Unity, where true also destroys objects loaded from the
        /// bundle.
        /// </summary>
        public void Unload(bool unloadAllLoadedObjects)
        {
            lines_ = null;
        }
    }

    public class WWW
    {
        static readonly HttpClient client_ = new HttpClient { Timeout = TimeSpan.FromSeconds(5) };
        public byte[] bytes = new byte[0];
        public string error;

        public WWW(string url) : this(url, null) { }

        /// <summary>
        /// The request runs to completion in the constructor, blocking up to five seconds, whereas
        /// Unity's WWW works in the background.
        /// </summary>
        public WWW(string url, byte[] postData)
        {
            try
            {
                if (url.StartsWith("file://"))
                {
                    bytes = File.ReadAllBytes(url.Substring(7));
                    return;
                }
                HttpResponseMessage reply = postData == null ? client_.GetAsync(url).Result
                    : client_.PostAsync(url, new ByteArrayContent(postData)).Result;
                bytes = reply.Content.ReadAsByteArrayAsync().Result;
                if (!reply.IsSuccessStatusCode) error = (int)reply.StatusCode + " " + reply.ReasonPhrase;
            }
            catch (Exception e)
            {
                error = (e.InnerException ?? e).Message;
            }
        }

        public string text { get { return Encoding.UTF8.GetString(bytes); } }
    }

    public class AudioClip : Object { }

    /// <summary>The sound device: every clip played is recorded in Played, in order.</summary>
    public class AudioSource : Behaviour
    {
        public static readonly List<string> Played = new List<string>();
        public AudioClip clip;
        public bool isPlaying { get; private set; }

        public void PlayOneShot(AudioClip one) { Played.Add(one.name); }

        public void Play()
        {
            // isPlaying stays true until Stop, unlike Unity, where it turns false when the clip
            // ends.
            isPlaying = true;
            Played.Add(clip.name);
        }

        public void Stop() { isPlaying = false; }
    }

    public class Camera : Behaviour
    {
        public float depth;
    }

    public class CapsuleCollider : Component
    {
        public float radius, height;
        public int direction;
    }

    public enum WrapMode { Default = 0, Once = 1, Loop = 2 }

    public class AnimationState
    {
        public string name;
        public WrapMode wrapMode;
        public float length = 1f;
    }

    public class Animation : Behaviour
    {
        [SerializeField] internal List<AnimationState> clips_ = new List<AnimationState>();
        AnimationState playing_;
        float time_;

        public AnimationState this[string name] { get { return clips_.Find(s => s.name == name); } }

        public void CrossFade(string name)
        {
            if (playing_ != null && playing_.name == name) return;
            playing_ = this[name];
            time_ = 0f;
        }

        public bool IsPlaying(string name) { return playing_ != null && playing_.name == name; }

        // A Once clip ends after its length; a Loop clip plays on.
        void Update()
        {
            if (playing_ == null) return;
            time_ += Time.deltaTime;
            if (playing_.wrapMode == WrapMode.Once && time_ >= playing_.length - 0.0001f) playing_ = null;
        }
    }
}
