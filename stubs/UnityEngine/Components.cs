// Stand-in for the Unity engine: animation, audio, rendering, particles, lights, cameras and
// canvases. They keep their state (parameters, isPlaying, enabled) and draw nothing.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public struct AnimatorStateInfo
    {
        public int tagHash { get; internal set; }
        public int shortNameHash { get; internal set; }
        public int fullPathHash { get; internal set; }
        public float length { get; internal set; }
        public float normalizedTime { get; internal set; }
        public bool IsName(string name) { return Animator.StringToHash(name) == shortNameHash; }
        public bool IsTag(string tag) { return Animator.StringToHash(tag) == tagHash; }
    }

    public class Animator : Behaviour
    {
        [NonSerialized] private readonly Dictionary<string, object> parameters = new Dictionary<string, object>();
        [NonSerialized] private readonly List<string> triggers = new List<string>();
        [NonSerialized] private int state;
        private List<ClipEvent> clipEvents = new List<ClipEvent>();

        /// <summary>A call that the animation makes at a moment of a clip (Unity's animation events).</summary>
        [Serializable]
        internal class ClipEvent
        {
            public string trigger;
            public float time;
            public string method;
        }

        internal void AddClipEvent(string trigger, float time, string method)
        {
            clipEvents.Add(new ClipEvent { trigger = trigger, time = time, method = method });
        }

        /// <summary>Schedules the events of the clip that a trigger (null: entering the default state) plays.</summary>
        internal void Fire(string trigger)
        {
            foreach (ClipEvent e in clipEvents)
            {
                if (e.trigger == trigger) Engine.ScheduleAnimationEvent(this, e.time, e.method);
            }
        }

        public RuntimeAnimatorController runtimeAnimatorController { get; set; }
        public float speed { get; set; } = 1f;

        /// <summary>Triggers set so far, oldest first: what the animation would have played.</summary>
        public IList<string> Triggers { get { return triggers.AsReadOnly(); } }

        /// <summary>
        /// Hashes with string.GetHashCode, so the values are not Unity's and may change between
        /// runs where string hashes are randomized.
        /// </summary>
        public static int StringToHash(string name) { return name == null ? 0 : name.GetHashCode(); }

        public void SetTrigger(string name) { triggers.Add(name); parameters[name] = true; if (isActiveAndEnabled) Fire(name); }
        public void ResetTrigger(string name) { parameters.Remove(name); }
        public void SetBool(string name, bool value) { parameters[name] = value; }
        public void SetFloat(string name, float value) { parameters[name] = value; }
        public void SetInteger(string name, int value) { parameters[name] = value; }

        /// <summary>
        /// A trigger stays true here until ResetTrigger, while Unity clears it once a transition
        /// consumes it.
        /// </summary>
        public bool GetBool(string name)
        {
            object v;
            return parameters.TryGetValue(name, out v) && v is bool && (bool)v;
        }

        public float GetFloat(string name)
        {
            object v;
            return parameters.TryGetValue(name, out v) && v is float ? (float)v : 0f;
        }

        public void Play(int stateNameHash) { state = stateNameHash; }
        public void Play(string stateName) { state = StringToHash(stateName); }
        /// <summary>
        /// Layer and normalizedTime are ignored, whereas Unity starts the state at that normalized
        /// time on that layer.
        /// </summary>
        public void Play(int stateNameHash, int layer, float normalizedTime) { state = stateNameHash; }
        public void StopPlayback() { }
        public void Rebind() { }

        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex)
        {
            // Ignores the layer and reports the last played hash as the tag, short name and full
            // path, with length 1 and normalizedTime 0. After Play("Run"), both IsName("Run") and
            // IsTag("Run") are true, unlike Unity, which reports the real state.
            return new AnimatorStateInfo { tagHash = state, shortNameHash = state, fullPathHash = state, length = 1f };
        }
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip { get; set; }
        public bool loop { get; set; }
        public bool playOnAwake { get; set; } = true;
        public float volume { get; set; } = 1f;
        public float pitch { get; set; } = 1f;
        public float time { get; set; }
        public bool mute { get; set; }
        [NonSerialized] private bool playing;
        [NonSerialized] private double startedAt;

        /// <summary>A clip plays for its length in real time, or until stopped when it loops.</summary>
        public bool isPlaying
        {
            // Pitch is ignored, unlike Unity. A 2 s clip played with time 0.5 counts as playing
            // for 1.5 s of real time.
            get { return playing && clip != null && (loop || Engine.RealTime - startedAt < clip.length - time); }
        }

        public void Play() { playing = true; startedAt = Engine.RealTime; }
        public void Stop() { playing = false; time = 0f; }
        public void Pause() { playing = false; }
        public void PlayOneShot(AudioClip clip) { }
        public void PlayOneShot(AudioClip clip, float volumeScale) { }
    }

    public class AudioListener : Behaviour
    {
        public static float volume { get; set; } = 1f;
    }

    public class Renderer : Component
    {
        public bool enabled { get; set; } = true;
        public Material material { get; set; }
        public Material sharedMaterial { get { return material; } set { material = value; } }
        public Material[] materials { get; set; } = new Material[0];
        public bool receiveShadows { get; set; } = true;
    }

    public class MeshRenderer : Renderer { }

    public class TrailRenderer : Renderer
    {
        public float time { get; set; } = 5f;
        public void Clear() { }
    }

    public class LineRenderer : Renderer
    {
        private Vector3[] positions = new Vector3[2];

        public int positionCount
        {
            get { return positions.Length; }
            set { Array.Resize(ref positions, value); }
        }

        public void SetPosition(int index, Vector3 position)
        {
            if (index >= positions.Length) positionCount = index + 1;
            positions[index] = position;
        }

        public Vector3 GetPosition(int index) { return positions[index]; }
    }

    public class ParticleSystem : Component
    {
        public bool isPlaying { get; private set; }
        public Color startColor { get; set; } = Color.white;
        public void Play() { isPlaying = true; }
        public void Stop() { isPlaying = false; }
        public void Clear() { }
    }

    public class ParticleEmitter : Component
    {
        public bool emit { get; set; } = true;
        public float minEnergy { get; set; } = 1f;
        public float maxEnergy { get; set; } = 1f;
    }

    public class EllipsoidParticleEmitter : ParticleEmitter { }

    public enum LightShadows { None, Hard, Soft }

    public class Light : Behaviour
    {
        public LightShadows shadows { get; set; }
        public float intensity { get; set; } = 1f;
    }

    public class Camera : Behaviour
    {
        public static Camera main
        {
            get
            {
                foreach (GameObject go in GameObject.FindGameObjectsWithTag("MainCamera"))
                {
                    Camera c = go.GetComponent<Camera>();
                    if (c != null && c.enabled) return c;
                }
                return null;
            }
        }

        public bool orthographic { get; set; }
        public float orthographicSize { get; set; } = 5f;

        /// <summary>An orthographic mapping of the screen onto the camera's plane.</summary>
        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            // Maps orthographically even when orthographic is false, unlike Unity, which uses a
            // perspective projection in that case.
            float scale = orthographicSize * 2f / Screen.height;
            Vector3 local = new Vector3((position.x - Screen.width / 2f) * scale, (position.y - Screen.height / 2f) * scale, position.z);
            return transform.TransformPoint(local);
        }
    }

    public enum RenderMode { ScreenSpaceOverlay, ScreenSpaceCamera, WorldSpace }

    public class Canvas : Behaviour
    {
        public RenderMode renderMode { get; set; }
        public Camera worldCamera { get; set; }
        public float planeDistance { get; set; } = 100f;
        public int sortingOrder { get; set; }
        public string sortingLayerName { get; set; } = "Default";
    }

    public class TextMesh : Component
    {
        public string text { get; set; } = "";
        public Color color { get; set; } = Color.white;
        public int fontSize { get; set; }
    }

    public static class RectTransformUtility
    {
        /// <summary>The rectangle is taken as centred on its position in screen units.</summary>
        public static bool ScreenPointToLocalPointInRectangle(RectTransform rect, Vector2 screenPoint, Camera cam, out Vector2 localPoint)
        {
            Vector3 p = rect.position;
            localPoint = new Vector2(screenPoint.x - p.x, screenPoint.y - p.y);
            return true;
        }
    }
}
