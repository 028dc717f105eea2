// Stand-in for the Unity engine: only the members that src/Assets uses. Unity itself is not rebuilt.
using System.Text.Json;

namespace UnityEngine
{
    /// <summary>
    /// Unity calls Start itself; this empty stub never does.
    /// </summary>
    public class MonoBehaviour
    {
    }

    public class Sprite
    {
        public string name;
    }

    public static class JsonUtility
    {
        public static T FromJson<T>(string json)
        {
            return JsonSerializer.Deserialize<T>(json, new JsonSerializerOptions { IncludeFields = true });
        }
    }

    public static class Random
    {
        public static int Range(int minInclusive, int maxExclusive)
        {
            return System.Random.Shared.Next(minInclusive, maxExclusive);
        }
    }
}

namespace UnityEngine.UI
{
    public class Text
    {
        public string text;
    }

    public class Image
    {
        public Sprite sprite;
    }
}
