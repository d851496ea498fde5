// Sustituto sencillo del motor Unity: no es Unity, solo deja correr los scripts.
// La entrada y lo que solo el motor muestra, que aqui se escribe en una linea.
using System;

namespace UnityEngine
{
    public enum TouchPhase
    {
        Began,
        Moved,
        Stationary,
        Ended,
        Canceled
    }

    public enum KeyCode
    {
        Escape
    }

    public struct Touch
    {
        public Vector2 position;
        public TouchPhase phase;
    }

    public static class Input
    {
        // Solo para el anfitrion: los toques y la tecla pulsada en este fotograma
        public static Touch[] touches = new Touch[0];

        public static KeyCode? keyDown;

        public static int touchCount
        {
            get { return touches.Length; }
        }

        public static bool GetKeyDown(KeyCode key)
        {
            return keyDown == key;
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    public static class Application
    {
        public static event Action quitting;

        /// <summary>
        /// It only writes the call and raises quitting; the process keeps running, while a Unity
        /// player closes.
        /// </summary>
        public static void Quit()
        {
            Console.WriteLine("Application.Quit");
            quitting?.Invoke();
        }
    }

    public static class Handheld
    {
        public static void Vibrate()
        {
            Console.WriteLine("Handheld.Vibrate");
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        // No hay escenas que cargar: solo se escribe la llamada
        public static void LoadScene(int sceneBuildIndex)
        {
            Console.WriteLine("SceneManager.LoadScene: " + sceneBuildIndex);
        }

        // Solo para el anfitrion: vacia la escena para empezar otra disposicion
        public static void ClearScene()
        {
            GameObject.escena.Clear();
            Camera.main = null;
            Input.touches = new Touch[0];
            Input.keyDown = null;
        }
    }
}
