// A plain stand-in of Unity's scene loading, which cannot be had here: scenes are not part of this
// repository, so loading one destroys the objects of the scene before it and records its name.
namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; internal set; }
    }

    public static class SceneManager
    {
        internal static Scene active;

        public static void LoadScene(string sceneName)
        {
            foreach (GameObject obj in Engine.objects.ToArray())
            {
                if (!obj.persistent)
                {
                    Object.Destroy(obj);
                }
            }
            active.name = sceneName;
        }

        public static Scene GetActiveScene() => active;
    }
}
