// Stand-ins for the image effects BloomAndLensFlares and ContrastEnhance of Unity's Standard Assets.
// They only render, which is the engine's part: here each is a plain MonoBehaviour that `enabled` switches.
using UnityEngine;

public class BloomAndLensFlares : MonoBehaviour { }

public class ContrastEnhance : MonoBehaviour { }
