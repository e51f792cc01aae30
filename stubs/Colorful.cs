// Replaces the Colorful image-effects package (Colorful): the effects the camera carries, as plain behaviours; nothing is rendered, `enabled` is what the game uses.
using UnityEngine;

namespace Colorful
{
    public class Pixelate : MonoBehaviour
    {
    }

    public class RadialBlur : MonoBehaviour
    {
    }

    public class Vibrance : MonoBehaviour
    {
    }

    public class FastMobileBloom : MonoBehaviour
    {
    }
}
