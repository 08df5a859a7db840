/*
 * Plays the bedroom scene through Partida's commands and checks its intro dialogue, object texts,
 * backpack pickup, walking, door, missions, menu buttons, trigger filtering and once-only events.
 * Triggers are entered and left by name, T acts on the trigger the player stands in, and click
 * advances the open text. The Variaveis counters are reset by Partida's constructor but persist
 * across loads within one test, which the last fact relies on. Erros collects every error line
 * since the session began, so an empty result covers the whole test up to that point.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class QuartoTests : Partida
{
    [Fact]
    public void IntroShowsFiveLinesWithTheirVoices()
    {
        // The first voice line appears among the output of the three commands together, and the
        // first intro line is in the text box.
        Assert.Contains("play fala1", Jogar("load Quarto", "click", "enter Intro"));
        Assert.Equal("Good morning! This is your room.", Texto("TextoDialogo"));
        Assert.Contains("play fala2", Jogar("click"));
        Assert.Contains("play fala3", Jogar("click"));
        Assert.Contains("play fala4", Jogar("click"));
        Assert.True(Aberto("CaixaDialogo"));

        // The fifth click shows the last line and closes the box in the same step, so the text
        // stays set while the Animator bool turns off.
        Jogar("click");
        Assert.Equal("Then go to the kitchen.", Texto("TextoDialogo"));
        Assert.False(Aberto("CaixaDialogo"));

        // Clicks before the intro and after its last line advance nothing and fail nowhere.
        Jogar("click");
        Assert.Equal("Then go to the kitchen.", Texto("TextoDialogo"));
        Assert.Empty(Erros());
    }

    [Fact]
    public void EachObjectOpensItsTextOnTAndClosesOnItsLastLine()
    {
        // Each name gives the Animator object name plus Caixa and the text object name plus Texto.
        string[] objetos = { "Cama", "EstanteLivro", "GuardaRoupa", "Guitarra", "Jogos", "Pc" };
        Jogar("load Quarto", "key T");
        // T pressed outside any trigger opens none of the six boxes.
        Assert.DoesNotContain(objetos, nome => Aberto(nome + "Caixa"));

        foreach (string nome in objetos)
        {
            Jogar("enter " + nome, "key T");
            Assert.True(Aberto(nome + "Caixa"));
            string primeira = Texto(nome + "Texto");
            Assert.StartsWith("Th", primeira);
            // After one click and leaving the trigger, the text has moved past its first line and
            // the box is closed.
            Jogar("click", "exit " + nome);
            Assert.NotEqual(primeira, Texto(nome + "Texto"));
            Assert.False(Aberto(nome + "Caixa"));
        }
        // A click advances only the open text; the closed ones have nothing left and fail nowhere.
        Assert.Empty(Erros());
    }

    [Fact]
    public void TakingTheBackpackRemovesTheModelAndAddsFifty()
    {
        Jogar("load Quarto", "enter Mochila", "key T");
        Assert.True(Aberto("MochilaCaixa"));
        // The model is gone as soon as the box opens, but the fifty points wait for the click that
        // closes it.
        Assert.Null(GameObject.Find("ObjMochila"));
        Assert.Equal("0", Texto("Pontos"));

        Jogar("click");
        Assert.False(Aberto("MochilaCaixa"));
        Assert.Equal("50", Texto("Pontos"));

        // A second click finds no open box and adds nothing more.
        Jogar("click");
        Assert.Equal("50", Texto("Pontos"));
        Assert.Empty(Erros());
    }

    [Fact]
    public void WalkingTurnsByTheCameraAndMovesAtTheSetSpeed()
    {
        Jogar("load Quarto");
        Transform player = GameObject.Find("Player").transform;
        GameObject.Find("Main Camera").transform.rotation = Quaternion.Euler(0f, 90f, 0f);
        Jogar("wait 1");
        Assert.Equal(Vector3.zero, player.position);
        Assert.Null(Estado("Player"));

        // One frame for the axis, then fifty: 51 × 0.02 s at 0.1 units a second, along the camera's x.
        Jogar("axis Vertical 1", "wait 1");
        Assert.Equal("WALK00_F", Estado("Player"));
        Assert.Equal(90f, player.eulerAngles.y, 0);
        // 51 × 0.02 × 0.1 = 0.102, all on x because the camera is turned 90 degrees about y.
        Assert.Equal(0.102f, player.position.x, 3);
        Assert.Equal(0f, player.position.z, 3);

        // In the kitchen the axes set the Rigidbody's velocity, negated, with no strafing unless
        // moving forward.
        Jogar("load Cozinha", "axis Horizontal 1");
        Rigidbody body = GameObject.Find("Player").GetComponent<Rigidbody>();
        // The string form rounds to two decimals, so both components read −1.60 in text.
        Assert.Equal("(-1.60, 0.00, -1.60)", body.velocity.ToString());
        // Shorter frames keep the speed: the Rigidbody applies the frame time itself.
        Time.timeScale = 0.5f;
        Jogar("wait 0.02");
        Assert.Equal("(-1.60, 0.00, -1.60)", body.velocity.ToString());
        Jogar("axis Vertical 0");
        // Vertical at 0 sets the whole velocity to zero although Horizontal is still 1.
        Assert.Equal(Vector3.zero, body.velocity);
    }

    [Fact]
    public void TheDoorLeadsToTheKitchenOnTAndTheButtonBack()
    {
        Assert.DoesNotContain("scene Cozinha", Jogar("load Quarto", "key T"));
        Assert.Contains("scene Cozinha", Jogar("enter Porta", "key T"));
        // The door's T press leaves the kitchen active at build index 1.
        Assert.Equal(1, SceneManager.GetActiveScene().buildIndex);
        Assert.Contains("scene Quarto", Jogar("press Voltar"));
    }

    [Fact]
    public void MissionsAreTypedOneByOne()
    {
        // The first ProximaMissao press after Missao already shows the first mission's full text.
        Jogar("load Quarto", "press Missao", "press ProximaMissao");
        Assert.Equal("Look around your room", Texto("TextoMissao"));
        Jogar("press ProximaMissao");
        Assert.Equal("Take your backpack", Texto("TextoMissao"));
    }

    [Fact]
    public void MenuLoadsScenesAndUrlsAndCamerasSwitch()
    {
        Jogar("load Quarto");
        // Exactly one object in the loaded scene carries the scene-and-URL loader.
        Assert.Single(PlayMode.Objects, o => o.GetComponent<SceneAndURLLoader>() != null);

        GameObject[] cameras = Object.FindObjectOfType<CameraSwitch>().objects;
        Jogar("press NextCamera");
        // Each NextCamera press moves the active camera along the array and wraps after the last,
        // with the label following.
        Assert.Equal(new[] { false, true }, cameras.Select(c => c.activeSelf));
        Assert.Equal("Camera 2", Texto("NomeCamera"));
        Jogar("press NextCamera");
        Assert.Equal(new[] { true, false }, cameras.Select(c => c.activeSelf));
        Assert.Equal("Camera 1", Texto("NomeCamera"));

        Assert.Contains("open https://example.com", Jogar("press Site"));
        Assert.Contains("scene Quarto", Jogar("press Reset"));
        // A time scale of zero set before the button is back at 1 once the kitchen loads.
        Time.timeScale = 0f;
        Assert.Contains("scene Cozinha", Jogar("press Cozinha"));
        Assert.Equal(1f, Time.timeScale);
    }

    [Fact]
    public void TriggersReactOnlyToThePlayer()
    {
        Jogar("load Quarto");
        // A collider on an object that is not the player is passed through each trigger's enter.
        Collider gato = new GameObject("Gato").AddComponent<Collider>();
        foreach (string nome in new[] { "Intro", "Cama", "Mochila", "Porta" })
        {
            PlayMode.Enter(GameObject.Find(nome), gato);
        }
        Jogar("key T");
        Assert.False(Aberto("CaixaDialogo"));
        Assert.DoesNotContain(new[] { "CamaAviso", "MochilaAviso", "PortaAviso" }, Mostrado);
        // mCheck stays at the 0 that Partida set, so the backpack trigger counted nothing.
        Assert.Equal(0, Variaveis.mCheck);
    }

    [Fact]
    public void TheIntroAndTheBackpackHappenOnlyOnce()
    {
        Jogar("load Quarto", "enter Intro", "exit Intro");
        // Leaving and entering the intro again does not replay its first line.
        Assert.DoesNotContain("play fala1", Jogar("enter Intro"));
        Jogar("enter Mochila", "key T", "click", "exit Mochila", "enter Mochila");
        Assert.False(Mostrado("MochilaAviso"));

        // The counters are static, so a new load of the bedroom keeps both done.
        Assert.DoesNotContain("play fala1", Jogar("load Quarto", "enter Intro", "enter Mochila"));
        Assert.False(Mostrado("MochilaAviso"));
        Assert.Null(GameObject.Find("ObjMochila"));
    }
}
