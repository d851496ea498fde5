// El papel del anfitrion (el motor Unity): crea los objetos de cada app, llama a Start
// y a Update, y entrega los toques, clics y teclas que lee de la entrada estandar.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;

public class Player
{
    /// <summary>
    /// Printed once for each line that Ejecutar cannot read; the tests count it by exact match.
    /// </summary>
    public const string Formas = "lineas: down X Y | move X Y | up | frames N | click X Y | key escape";

    // Los objetos de la escena, en el orden en que se crearon
    List<GameObject> objetos = new List<GameObject>();
    // Posicion del dedo mientras toca la pantalla
    Vector2? dedo;
    // Se llamo a Application.Quit
    public bool salir;

    // Crea la disposicion de la app en una escena limpia y llama a Start en cada objeto
    public Player(string app)
    {
        // The scene list, Camera.main and Input are static, so clearing first keeps a previous
        // Player's objects out of Find and Raycast and lets this layout's camera become
        // Camera.main.
        SceneManager.ClearScene();
        // Ends the read loop in Main and stops any frames still left in a "frames" line.
        Application.quitting += () => salir = true;
        if (app == "animales")
            Animales();
        else
            Zalridex();
        // Start runs only after the whole layout exists, so any Start can Find any object, in
        // creation order.
        foreach (GameObject objeto in objetos)
            objeto.SendMessage("Start", null, SendMessageOptions.DontRequireReceiver);
    }

    /// <summary>
    /// Every object is kept in objetos, so creation order is also the order of Start and Update.
    /// </summary>
    GameObject Crear(string nombre, float x, float y, float z)
    {
        GameObject objeto = new GameObject(nombre);
        objeto.transform.position = new Vector3(x, y, z);
        objetos.Add(objeto);
        return objeto;
    }

    // Un boton en z = 0 con su script y su sonido, y detras en z = 1 sus imagenes
    GameObject Boton<T>(string nombre, float x, float y, params string[] imagenes) where T : Component, new()
    {
        // The button at z = 0 is hit before its images at z = 1. From the camera at z = -10, the
        // button is 9.5 away and an image 10.5.
        GameObject boton = Crear(nombre, x, y, 0);
        boton.AddComponent<T>();
        boton.AddComponent<AudioSource>();
        foreach (string imagen in imagenes)
            Crear(imagen, x, y, 1);
        return boton;
    }

    GameObject Camara(string nombre)
    {
        GameObject camara = Crear(nombre, 0, 0, -10);
        camara.AddComponent<Camera>();
        return camara;
    }

    // src/Assets/Scripts: cinco animales en fila y el cuadrado que cambia de escena
    void Animales()
    {
        // -1 sets every layer bit, so no layer is masked out.
        Camara("Main Camera").AddComponent<Touchinput>().touchInputMask = -1;
        GameObject elefante = Boton<controlador_pulsado>("QuadElefante", -6, 0, "Elefante", "Elefante_Boca_Abierta");
        elefante.AddComponent<Script_detectar_toque>();
        elefante.AddComponent<Button>();
        elefante.AddComponent<prueba_pulsar>();
        Boton<Script_Gato>("QuadGato", -3, 0, "Gato_Animacion", "Gato_Boca_Abierta").AddComponent<Script_detectar_toque>();
        Boton<Script_Leon>("QuadLeon", 0, 0, "Leon_Animacion", "Leon_Boca_Abierta").AddComponent<Script_detectar_toque>();
        Boton<Script_Perro>("QuadPerro", 3, 0, "Perro_Animacion", "Perro_Boca_Abierta").AddComponent<Script_detectar_toque>();
        Boton<Script_Vaca>("QuadVaca", 6, 0, "Vaca_Animacion", "Vaca_Boca_Abierta").AddComponent<Script_detectar_toque>();
        Boton<CambioEscena>("Cuadrado", 0, -3);
    }

    // src/Zalridex-AR/Assets/Scripts: pantallas de juego (x = 18.69), menu (x = 0) y ajustes (x = 9.35)
    void Zalridex()
    {
        // Primero el juego: Pulsador encuentra las imagenes antes de que ControladorPrincipal las oculte
        Boton<Pulsador>("pulsador", 18.69f, 0, "imgPlaceFinger", "imgAnalizando", "imgInterrumpido", "imgTrue", "imgFalse", "AnimacionGeneral", "animDedo").AddComponent<Script_detectar_toque>();
        // 3 left of the game screen (18.69 - 3), so a click at "-3 -3" reaches it while the camera
        // is there.
        Boton<IrAMenu>("btnMenuPlay", 15.69f, -3);
        GameObject camara = Camara("CamaraPrincipal");
        camara.AddComponent<ControladorPrincipal>();
        camara.AddComponent<Touchinput>().touchInputMask = -1;
        Boton<IrAPlay>("btnPlay", 0, 1);
        Boton<IrASetting>("btnSetting", 0, -1);
        Boton<Cambio_Camara>("Cuadrado", 3, -3);
        // The five options sit at 9.35 - 4, -2, 0, +2, +4, so clicks at x = -4 to 4 reach them
        // from the settings screen.
        Boton<ScreenSetting1>("btnOpcion1", 5.35f, 1, "btnTrue1", "btnFalse1");
        Boton<ScreenSetting2>("btnOpcion2", 7.35f, 1, "btnTrue2", "btnFalse2");
        Boton<ScreenSetting3>("btnOpcion3", 9.35f, 1, "btnTrue3", "btnFalse3");
        Boton<ScreenSetting4>("btnOpcion4", 11.35f, 1, "btnTrue4", "btnFalse4");
        Boton<ScreenSetting5>("btnOpcion5", 13.35f, 1, "btnTrue5", "btnFalse5");
        // 3 left of the settings screen (9.35 - 3).
        Boton<IrAMenu>("btnMenuSetting", 6.35f, -3);
    }

    // Un fotograma: Update a cada objeto activo, en el orden en que se crearon
    void Fotograma(TouchPhase fase)
    {
        // No finger gives zero touches; otherwise there is exactly one touch, with this frame's
        // phase.
        Input.touches = dedo == null ? new Touch[0] : new[] { new Touch { position = dedo.Value, phase = fase } };
        foreach (GameObject objeto in objetos)
            objeto.SendMessage("Update", null, SendMessageOptions.DontRequireReceiver);
        // Cleared after the frame, so a key counts as pressed for one frame only.
        Input.keyDown = null;
    }

    // El objeto bajo el raton recibe OnMouseDown, un fotograma, OnMouseUp y otro fotograma
    void Clic(Vector2 punto)
    {
        RaycastHit golpe;
        // Nothing hit gives null, and the two frames still run.
        GameObject objeto = Physics.Raycast(Camera.main.ScreenPointToRay(punto), out golpe, Mathf.Infinity, -1) ? golpe.transform.gameObject : null;
        objeto?.SendMessage("OnMouseDown", null, SendMessageOptions.DontRequireReceiver);
        Fotograma(TouchPhase.Stationary);
        objeto?.SendMessage("OnMouseUp", null, SendMessageOptions.DontRequireReceiver);
        Fotograma(TouchPhase.Stationary);
    }

    // Lleva a cabo una linea; si no la puede leer escribe las formas y devuelve false
    public bool Ejecutar(string linea)
    {
        // Empty entries are dropped, so repeated spaces are accepted. A blank line has no parts
        // and falls to default.
        string[] partes = linea.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        float x = 0, y = 0;
        int n;
        // Points need exactly three parts. Invariant culture makes "1.5" parse whatever the system
        // locale.
        bool punto = partes.Length == 3 && float.TryParse(partes[1], NumberStyles.Float, CultureInfo.InvariantCulture, out x)
            && float.TryParse(partes[2], NumberStyles.Float, CultureInfo.InvariantCulture, out y);
        switch (partes.FirstOrDefault())
        {
            case "down" when punto:
                dedo = new Vector2(x, y);
                Fotograma(TouchPhase.Began);
                break;
            case "move" when punto:
                dedo = new Vector2(x, y);
                Fotograma(TouchPhase.Moved);
                break;
            case "up" when partes.Length == 1:
                // The Ended frame still carries the last finger position. Only after that frame
                // are touches empty.
                Fotograma(TouchPhase.Ended);
                dedo = null;
                break;
            // A count of zero or less runs no frame but still counts as read.
            case "frames" when partes.Length == 2 && int.TryParse(partes[1], out n):
                for (int i = 0; i < n && !salir; i++)
                    Fotograma(TouchPhase.Stationary);
                break;
            case "click" when punto:
                Clic(new Vector2(x, y));
                break;
            case "key" when partes.Length == 2 && partes[1] == "escape":
                Input.keyDown = KeyCode.Escape;
                Fotograma(TouchPhase.Stationary);
                break;
            default:
                Console.WriteLine(Formas);
                return false;
        }
        return true;
    }

    // La posicion de la camara y los nombres de los objetos activos
    public string Estado()
    {
        Vector3 c = Camera.main.transform.position;
        return string.Format(CultureInfo.InvariantCulture, "camara ({0}, {1}, {2}) activos: {3}", c.x, c.y, c.z,
            string.Join(" ", objetos.Where(objeto => objeto.activeSelf).Select(objeto => objeto.name)));
    }

    public static int Main(string[] args)
    {
        // && binds tighter than ||. Exactly one argument is allowed, and it must be one of the two
        // apps.
        if (args.Length != 1 || args[0] != "animales" && args[0] != "zalridex")
        {
            Console.WriteLine("uso: dotnet run --project example/Player -- animales|zalridex");
            return 1;
        }
        Player player = new Player(args[0]);
        Console.WriteLine(player.Estado());
        string linea;
        // Stops at end of input or once Application.Quit has run. A line that cannot be read
        // prints no state.
        while (!player.salir && (linea = Console.ReadLine()) != null)
        {
            if (player.Ejecutar(linea))
                Console.WriteLine(player.Estado());
        }
        return 0;
    }
}
