// Stands in for the Unity engine, which is not rebuilt: only the types that the code uses.
namespace UnityEngine
{
    public struct Vector3
    {
    }

    public class MonoBehaviour
    {
    }
}
