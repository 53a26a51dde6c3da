/*
 * Stand-in for the Unity engine (not Unity itself): assets and the components around the models.
 * Nothing is drawn, simulated or played: textures set on a material, animator parameters and
 * forces are kept so they can be read back. GetBoneTransform gives one child Transform per bone,
 * the hands about 1.5 above the model's origin.
 */
namespace UnityEngine
{
    public class Texture : Object { }

    public class Sprite : Object { }

    public class AudioClip : Object { }

    public class Material : Object
    {
        private readonly Dictionary<string, Texture> textures = new Dictionary<string, Texture>();
        public void SetTexture(string name, Texture value) => textures[name] = value;
        public Texture GetTexture(string name) => textures.TryGetValue(name, out var t) ? t : null;
    }

    public enum HumanBodyBones { Hips, Head, LeftHand, RightHand }

    public class Animator : Behaviour
    {
        private readonly Dictionary<string, int> parameters = new Dictionary<string, int>();
        private readonly Dictionary<HumanBodyBones, Transform> bones = new Dictionary<HumanBodyBones, Transform>();

        public void SetInteger(string name, int value) => parameters[name] = value;
        public int GetInteger(string name) => parameters.TryGetValue(name, out var v) ? v : 0;

        public Transform GetBoneTransform(HumanBodyBones bone)
        {
            if (bones.TryGetValue(bone, out var t) && t) return t;
            t = new GameObject(bone.ToString()).transform;
            t.parent = transform;
            t.localPosition = bone switch
            {
                HumanBodyBones.RightHand => new Vector3(0.3f, 1.5f, 0),
                HumanBodyBones.LeftHand => new Vector3(-0.3f, 1.5f, 0),
                HumanBodyBones.Head => new Vector3(0, 1.7f, 0),
                _ => new Vector3(0, 1, 0),
            };
            return bones[bone] = t;
        }
    }

    public class Rigidbody : Component
    {
        public bool isKinematic;
        public Vector3 velocity;

        /// <summary>A force applied over one physics step of 0.02 s to a mass of 1.</summary>
        public void AddForce(Vector3 force) => velocity += force * 0.02f;
    }

    public static class AudioListener
    {
        public static bool pause;
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public bool isPlaying { get; private set; }
        public void Play() => isPlaying = true;
    }
}
