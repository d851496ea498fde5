// Sustituto sencillo del motor Unity: no es Unity, solo deja correr los scripts.
// Los objetos de la escena, sus componentes y los mensajes entre ellos.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
    }

    public enum SendMessageOptions
    {
        RequireReceiver,
        DontRequireReceiver
    }

    public class GameObject : Object
    {
        // Los objetos de la escena, en el orden en que se crearon
        internal static List<GameObject> escena = new List<GameObject>();

        List<Component> componentes = new List<Component>();

        public string name;

        public int layer;

        public Transform transform;

        public bool activeSelf { get; private set; } = true;

        // Propiedad antigua de Unity: el mismo estado que activeSelf
        public bool active
        {
            get { return activeSelf; }
            set { SetActive(value); }
        }

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            escena.Add(this);
        }

        public void SetActive(bool value)
        {
            activeSelf = value;
        }

        public T GetComponent<T>()
        {
            return componentes.OfType<T>().FirstOrDefault();
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T componente = new T();
            componente.gameObject = this;
            componentes.Add(componente);
            // Camera.main is simply the first camera added, whatever its tag. In Unity it is an
            // enabled camera tagged MainCamera.
            if (componente is Camera camara && Camera.main == null)
                Camera.main = camara;
            return componente;
        }

        // Llama al metodo de ese nombre en cada MonoBehaviour del objeto activo
        public void SendMessage(string methodName, object value, SendMessageOptions options)
        {
            if (!activeSelf)
                return;
            foreach (MonoBehaviour script in componentes.OfType<MonoBehaviour>())
            {
                MethodInfo metodo = script.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                if (metodo != null)
                    metodo.Invoke(script, metodo.GetParameters().Length == 1 ? new[] { value } : null);
            }
        }

        // Como en Unity, solo encuentra objetos activos
        public static GameObject Find(string name)
        {
            return escena.FirstOrDefault(objeto => objeto.activeSelf && objeto.name == name);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform
        {
            get { return gameObject.transform; }
        }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class MonoBehaviour : Component
    {
    }

    public class Transform : Component
    {
        public Vector3 position;

        public void Translate(float x, float y, float z)
        {
            position = new Vector3(position.x + x, position.y + y, position.z + z);
        }
    }

    public class Camera : Component
    {
        // La primera camara que se anade a la escena
        public static Camera main { get; internal set; }

        // Un punto de pantalla es un desplazamiento en unidades desde el centro de la camara
        public Ray ScreenPointToRay(Vector3 position)
        {
            Vector3 centro = transform.position;
            return new Ray(new Vector3(centro.x + position.x, centro.y + position.y, centro.z));
        }
    }

    public class AudioSource : Component
    {
        public void Play()
        {
            Console.WriteLine("AudioSource.Play: " + gameObject.name);
        }
    }
}
