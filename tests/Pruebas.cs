// Una prueba por trabajo de las dos apps, con las disposiciones del Player
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// El estado del motor es estatico: las pruebas corren una tras otra
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class Pruebas
{
    // Lo que el sustituto del motor escribe (sonido, vibracion, salir, cargar escena)
    StringWriter salida = new StringWriter();

    /// <summary>
    /// xUnit makes a new instance for each test, so every test starts with an empty writer.
    /// </summary>
    public Pruebas()
    {
        Console.SetOut(salida);
    }

    int Veces(string linea)
    {
        // Splitting on '\n' leaves a '\r' on Windows line ends, and TrimEnd removes it; for
        // example, "A\r\nA\r\n" gives 2 for "A".
        return salida.ToString().Split('\n').Count(l => l.TrimEnd() == linea);
    }

    static bool Activo(string nombre)
    {
        // Find skips inactive objects, so this is false both for a hidden object and for one that
        // does not exist.
        return GameObject.Find(nombre) != null;
    }

    [Fact]
    public void ElToqueMarcaElObjetoHastaLevantarOSalir()
    {
        Player player = new Player("animales");
        Script_detectar_toque gato = GameObject.Find("QuadGato").GetComponent<Script_detectar_toque>();
        player.Ejecutar("down -3 0");
        Assert.True(gato.EstoyPulsando);
        player.Ejecutar("up");
        Assert.False(gato.EstoyPulsando);
        player.Ejecutar("down -3 0");
        // At 0 0 the finger sits over QuadLeon, and the cat's flag must clear while the touch is
        // still down.
        player.Ejecutar("move 0 0");
        Assert.False(gato.EstoyPulsando);
    }

    [Fact]
    public void CadaAnimalAbreLaBocaYSuenaUnaVezMientrasSeToca()
    {
        Player player = new Player("animales");
        string[] animales = { "Elefante", "Gato", "Leon", "Perro", "Vaca" };
        for (int i = 0; i < 5; i++)
        {
            // The elephant's picture is named just "Elefante", not "Elefante_Animacion".
            string animacion = i == 0 ? "Elefante" : animales[i] + "_Animacion";
            // 3 * i - 6 gives -6, -3, 0, 3, 6, the x of each quad in the Animales layout.
            player.Ejecutar("down " + (3 * i - 6) + " 0");
            player.Ejecutar("frames 50");
            Assert.True(Activo(animales[i] + "_Boca_Abierta"));
            Assert.False(Activo(animacion));
            // This must stay 1 after 50 held frames, so the sound plays only once per touch.
            Assert.Equal(1, Veces("AudioSource.Play: Quad" + animales[i]));
            player.Ejecutar("up");
            Assert.True(Activo(animacion));
            Assert.False(Activo(animales[i] + "_Boca_Abierta"));
        }
    }

    [Fact]
    public void EscapeSaleYLosCuadradosCarganLaEscena1()
    {
        Player player = new Player("animales");
        player.Ejecutar("click 0 -3");
        Assert.Equal(1, Veces("SceneManager.LoadScene: 1"));
        player.Ejecutar("key escape");
        Assert.True(player.salir);
        player = new Player("zalridex");
        // From the camera's start on the game screen at 18.69, -3 lands on btnMenuPlay at 15.69.
        // The click at 3 -3 then hits Cuadrado from the menu at 0.
        player.Ejecutar("click -3 -3");
        player.Ejecutar("click 3 -3");
        Assert.Equal(2, Veces("SceneManager.LoadScene: 1"));
    }

    [Fact]
    public void LosBotonesLlevanLaCamaraACadaPantallaConSuSonido()
    {
        Player player = new Player("zalridex");
        // Screen points are offsets from the camera. For example, -3 -3 from the settings screen
        // at 9.35 reaches btnMenuSetting at 6.35.
        string[] clics = { "-3 -3", "0 1", "-3 -3", "0 -1", "-3 -3" };
        string[] botones = { "btnMenuPlay", "btnPlay", "btnMenuPlay", "btnSetting", "btnMenuSetting" };
        float[] pantallas = { 0, 18.69f, 0, 9.35f, 0 };
        for (int i = 0; i < 5; i++)
        {
            player.Ejecutar("click " + clics[i]);
            Assert.Equal(new Vector3(pantallas[i], 0, -10), Camera.main.transform.position);
            Assert.EndsWith("AudioSource.Play: " + botones[i] + Environment.NewLine, salida.ToString());
        }
    }

    [Fact]
    public void CadaOpcionCambiaConSuBotonYLaRondaVuelveA1()
    {
        Player player = new Player("zalridex");
        ControladorPrincipal controlador = GameObject.Find("CamaraPrincipal").GetComponent<ControladorPrincipal>();
        Func<int, bool> opcion = n => new[] { controlador.Opcion_1, controlador.Opcion_2, controlador.Opcion_3, controlador.Opcion_4, controlador.Opcion_5 }[n - 1];
        player.Ejecutar("click -3 -3");
        player.Ejecutar("click 0 -1");
        for (int n = 1; n <= 5; n++)
        {
            bool antes = opcion(n);
            Assert.Equal(antes, Activo("btnTrue" + n));
            // Setting 3 first shows that the click itself puts the round back to 1.
            controlador.contadorOpcion = 3;
            // 2n - 6 from the settings camera at 9.35 reaches 5.35 for n = 1, up to 13.35 for n =
            // 5.
            player.Ejecutar("click " + (2 * n - 6) + " 1");
            Assert.Equal(!antes, opcion(n));
            Assert.Equal(!antes, Activo("btnTrue" + n));
            Assert.Equal(antes, Activo("btnFalse" + n));
            Assert.Equal(1, controlador.contadorOpcion);
            Assert.Equal(1, Veces("AudioSource.Play: btnOpcion" + n));
        }
    }

    [Fact]
    public void LaPruebaDaElResultadoDeCadaRondaOSeInterrumpe()
    {
        Player player = new Player("zalridex");
        ControladorPrincipal controlador = GameObject.Find("CamaraPrincipal").GetComponent<ControladorPrincipal>();
        bool[] opciones = { true, false, false, true, false };
        for (int ronda = 1; ronda <= 5; ronda++)
        {
            Assert.Equal(ronda, controlador.contadorOpcion);
            player.Ejecutar("down 0 0");
            player.Ejecutar("frames 360");
            // The count is cumulative, five vibrations per round.
            Assert.Equal(5 * ronda, Veces("Handheld.Vibrate"));
            Assert.Equal(opciones[ronda - 1], Activo("imgTrue"));
            Assert.Equal(!opciones[ronda - 1], Activo("imgFalse"));
            player.Ejecutar("up");
            // "up" clears the finger after its Ended frame, so this frame runs with no touches.
            player.Ejecutar("frames 1");
            Assert.False(Activo("imgInterrumpido"));
        }
        Assert.Equal(1, controlador.contadorOpcion);
        // Una pulsacion levantada antes de tiempo, y la siguiente empieza de nuevo
        player.Ejecutar("down 0 0");
        player.Ejecutar("frames 300");
        player.Ejecutar("up");
        player.Ejecutar("frames 1");
        Assert.True(Activo("imgInterrumpido"));
        Assert.False(Activo("imgAnalizando"));
        player.Ejecutar("down 0 0");
        player.Ejecutar("frames 300");
        Assert.True(Activo("imgAnalizando"));
        Assert.False(Activo("imgInterrumpido"));
        // Together with the 300 frames above, this reaches the 360 frames of a full round, and
        // round 1 expects imgTrue.
        player.Ejecutar("frames 60");
        Assert.True(Activo("imgTrue"));
    }

    [Fact]
    public void ElPlayerAvisaDeUnaLineaQueNoLeeYSigue()
    {
        // The first three lines fail to parse, so Formas is printed three times. "key escape"
        // quits, so "up" is never read, and Estado is printed only at start and after the escape.
        Console.SetIn(new StringReader("salta\ndown 1\nframes x\nkey escape\nup\n"));
        Assert.Equal(0, Player.Main(new[] { "animales" }));
        Assert.Equal(3, Veces(Player.Formas));
        Assert.Equal(2, salida.ToString().Split('\n').Count(l => l.StartsWith("camara")));
    }
}
