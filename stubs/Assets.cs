// Stand-ins for the outside assets the game's scripts use (not rebuilt): Standard Assets' image
// effects, auto mover and first-person controller, the camera rain effect and the horde spawner.
// Plain components with only the members the scripts call; a renderer's work is not done.
namespace UnityStandardAssets.ImageEffects
{
    public class BloomAndFlares : UnityEngine.MonoBehaviour { }
    public class VignetteAndChromaticAberration : UnityEngine.MonoBehaviour { }
    public class Grayscale : UnityEngine.MonoBehaviour { }
    public class BlurOptimized : UnityEngine.MonoBehaviour { }
}

namespace UnityStandardAssets.Utility
{
    public class AutoMoveAndRotate : UnityEngine.MonoBehaviour { }
}

namespace UnityStandardAssets.Characters.FirstPerson
{
    public class FirstPersonController : UnityEngine.MonoBehaviour
    {
        public MouseLook m_MouseLook = new MouseLook();
    }

    public class MouseLook
    {
        public float XSensitivity = 2f;
        public float YSensitivity = 2f;
    }
}

namespace CompleteProject
{
    public class EnemyManager : UnityEngine.MonoBehaviour { }
}

// The camera rain effect: the blood overlay's strength and the rain that plays at low health.
public class BloodRainCameraController : UnityEngine.MonoBehaviour
{
    public float HP = 100f;
}

public class RainCameraController : UnityEngine.MonoBehaviour
{
    public bool IsPlaying { get; private set; }
    public void Play() => IsPlaying = true;
    public void Stop() => IsPlaying = false;
}
