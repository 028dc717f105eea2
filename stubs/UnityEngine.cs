// Stand-in for the Unity engine: only the members that src/Assets uses, so that the game builds and runs
// outside Unity. Unity itself is not rebuilt and no scene is written.
using System.Text.Json;

namespace UnityEngine
{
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
        // Like Unity's int overload: min inclusive, max exclusive
        public static int Range(int min, int max)
        {
            return System.Random.Shared.Next(min, max);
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
