// Stand-in for the Unity engine's animation, sound, particles and rendering components. Nothing is
// drawn or played: each keeps the state that the scripts set (the played Animator state and its
// parameters, an AudioSource's clip, volume clamped to 0..1 and playing flag, a ParticleSystem's
// playing flag, a renderer's material), so the host and the tests can read it back.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Sprite : Object { }
    public class AudioClip : Object { }
    public class Material : Object { }

    public class Animator : Behaviour, IStateCopy
    {
        readonly Dictionary<string, object> parameters = new Dictionary<string, object>();
        /// <summary>Name of the state last played.</summary>
        public string State { get; private set; }
        public void Play(string stateName) => State = stateName;
        public void SetBool(string name, bool value) => parameters[name] = value;
        public void SetFloat(string name, float value) => parameters[name] = value;
        void IStateCopy.CopyTo(Component target) => ((Animator)target).State = State;
    }

    public class AudioSource : Behaviour, IStateCopy
    {
        float vol = 1;
        public AudioClip clip { get; set; }
        public float volume { get => vol; set => vol = Mathf.Clamp(value, 0, 1); }
        public bool loop { get; set; }
        public bool mute { get; set; }
        public bool isPlaying { get; private set; }
        public void Play() => isPlaying = true;
        public void Stop() => isPlaying = false;
        public void Pause() => isPlaying = false;
        void IStateCopy.CopyTo(Component target)
        {
            var t = (AudioSource)target;
            t.clip = clip; t.vol = vol; t.loop = loop; t.mute = mute;
        }
    }

    public class ParticleSystem : Component, IStateCopy
    {
        public bool isPlaying { get; private set; }
        public void Play() => isPlaying = true;
        public void Stop() => isPlaying = false;
        public void Pause() => isPlaying = false;
        void IStateCopy.CopyTo(Component target) => ((ParticleSystem)target).isPlaying = isPlaying;
    }

    public class Renderer : Behaviour
    {
        public Material material { get; set; }
    }
    public class MeshRenderer : Renderer { }
    public class SkinnedMeshRenderer : Renderer { }

    public class Light : Behaviour
    {
        public float intensity { get; set; } = 1;
    }
}

namespace Cinemachine
{
    /// <summary>Stand-in for Cinemachine's virtual camera: the target it follows and its priority.</summary>
    public class CinemachineVirtualCamera : UnityEngine.Behaviour
    {
        public UnityEngine.Transform Follow { get; set; }
        public int Priority { get; set; } = 10;
    }
}

namespace UnityEngine.Timeline
{
    /// <summary>Stand-in for the Timeline package's namespace, which scripts import and do not use.</summary>
    public class TimelineAsset : Object { }
}
