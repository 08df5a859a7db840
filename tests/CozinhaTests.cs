/*
 * Plays the kitchen and result scenes through scripted input. Each test drives Jogar with commands
 * such as load, enter, exit, key, click, press and say, and checks the output lines it returns,
 * such as play and scene lines. It also checks dialogue texts, which face sits in front at
 * sortingOrder 10, animator states and the shared Variaveis.score. That score carries over a
 * reload within a test, so later amounts build on earlier ones.
 */
using UnityEngine;
using UnityEngine.AI;
using Xunit;

public class CozinhaTests : Partida
{
    /// <summary>
    /// Through the table dialogue and both cutlery pairs right, up to Alisson's first line.
    /// </summary>
    string[] PorAMesa()
    {
        return Jogar("enter Mesa", "key T", "click", "click", "press Colher", "press Faca", "press Garfo", "press Faca");
    }

    [Fact]
    public void KitchenIntroShowsThreeLinesOnce()
    {
        Jogar("load Cozinha", "enter IntroCozinha");
        Assert.Equal("Good morning!", Texto("TextoDialogo"));
        Assert.Contains("play fazendo ovos", Jogar("click"));
        Assert.Equal("I'm making eggs for breakfast.", Texto("TextoDialogo"));
        Assert.Equal(10, Rosto("AlissonNormal").sortingOrder);
        Jogar("click");
        Assert.False(Aberto("CaixaDialogo"));

        Jogar("click", "exit IntroCozinha", "enter IntroCozinha");
        Assert.False(Aberto("CaixaDialogo"));
        Assert.Empty(Erros());
    }

    [Fact]
    public void TableDialogueLeadsToTheCutleryQuizAndThenToAlisson()
    {
        Jogar("load Cozinha", "click", "enter Mesa", "key T");
        Assert.Equal("Let's set the table.", Texto("TextoDialogo"));
        Assert.Contains("play fala1", Jogar("click"));
        Assert.Equal(10, Rosto("AlissonSorrindo").sortingOrder);
        Assert.Contains("play vamos começar", Jogar("click"));
        Assert.True(Aberto("Talheres"));

        // Colher with Copo is a wrong first pair: the score stays 0 and the pained face comes to
        // the front.
        Assert.Contains("play esperava mais de vc", Jogar("press Colher", "press Copo"));
        Assert.Equal(10, Rosto("AlissonDor").sortingOrder);
        Assert.Equal(0, Variaveis.score);
        Assert.Contains("play acertou o primeiro", Jogar("press Colher", "press Faca"));
        Assert.Equal(100, Variaveis.score);

        // The exact order matters: the success sound, then the frying sound paused, then Alisson's
        // next line.
        Assert.Equal(new[] { "play vc esta certo", "pause fritura", "play fala1" }, Jogar("press Garfo", "press Faca"));
        Assert.Equal(200, Variaveis.score);
        Assert.False(Aberto("Talheres"));
        Assert.Equal("Alisson Camera", Estado("SwitchCam"));
        Assert.Equal("Walking@loop", Estado("Alisson"));
        Assert.Equal(GameObject.Find("PosicaoMesa").transform.position, GameObject.Find("Alisson").GetComponent<NavMeshAgent>().destination);
        Assert.Equal("Now let's talk a little.", Texto("TextoDialogo"));
        Assert.Empty(Erros());
    }

    [Fact]
    public void CutleryPairsCountOnlyWithExactlyOneOfEachAndAWrongSecondPairIsAskedAgain()
    {
        // Two spoons are not one of each, so nothing counts. Faca with Colher then gives 100, and
        // the Garfo with Garfo miss leaves the answer box open for a retry.
        Jogar("load Cozinha", "press Colher", "press Colher");
        Assert.Equal(0, Variaveis.score);
        Jogar("press Faca", "press Colher", "press Garfo", "press Garfo");
        Assert.Equal(100, Variaveis.score);
        Assert.True(Aberto("CaixaResposta"));

        // Only the second pair is asked again after a miss.
        Assert.Contains("play vc esta certo", Jogar("press Faca", "press Garfo"));
        Assert.Equal(200, Variaveis.score);

        // A missed first pair with a fork in it leaves no fork behind for the second pair.
        Jogar("load Cozinha", "press Garfo", "press Colher", "press Colher", "press Faca");
        Assert.Equal(300, Variaveis.score);
        Assert.Contains("play vc esta certo", Jogar("press Garfo", "press Faca"));
        Assert.Equal(400, Variaveis.score);
    }

    [Fact]
    public void AlissonsQuestionsAreAnsweredByVoice()
    {
        // The first answers as a file saved on Windows, with a newline at the end.
        Jogar("load Cozinha");
        // Instantiate copies the fields and wakes the copy at once, so the clone starts with the
        // new options1 already set. Destroying the original leaves the clone as the only listener.
        OptionsAndReconhecedor opcoes = Object.FindObjectOfType<OptionsAndReconhecedor>();
        opcoes.options1 = new TextAsset("Why?\r\nHi, my name is Lucas\r\nNice to meet you\r\nDon't care\r\n");
        Object.Instantiate(opcoes.gameObject);
        Object.DestroyImmediate(opcoes.gameObject);
        PorAMesa();
        Assert.Contains("play fala2", Jogar("click"));
        Assert.True(Aberto("PainelRespostas", "AwsOpen"));
        // The trailing CRLF must yield exactly four options, none of them ending in a carriage
        // return.
        Assert.Equal(new[] { "Why?", "Hi, my name is Lucas", "Nice to meet you", "Don't care" },
            new[] { Texto("Opcao1"), Texto("Opcao2"), Texto("Opcao3"), Texto("Opcao4") });

        // A phrase of another set does nothing while this set is open; a wrong answer adds nothing.
        Assert.Empty(Jogar("say I went to the mall last friday"));
        Assert.Contains("play 1-interação dialogo resp4", Jogar("say Don't care"));
        Assert.Equal("Why this attitude? I know, you're not confident right?", Texto("TextoDialogo"));
        Assert.Equal(10, Rosto("AlissonDor").sortingOrder);
        Assert.Equal("KneelDown", Estado("Alisson"));
        Assert.False(Aberto("PainelRespostas", "AwsOpen"));
        // The wrong answer leaves the score at the 200 earned at the table.
        Assert.Equal(200, Variaveis.score);

        Assert.Contains("play fala4", Jogar("click", "click"));
        Assert.Equal("I went to the mall last friday", Texto("Opcao1"));
        Assert.Contains("play 2-interação dialogo resp1", Jogar("say I went to the mall last friday"));
        Assert.Equal("Salute", Estado("Alisson"));
        Assert.Equal(300, Variaveis.score);

        Jogar("click");
        Assert.Equal("She studies Law at college", Texto("Opcao4"));
        Assert.Contains("play 3-interação dialogo resp4", Jogar("say She studies Law at college"));
        Assert.Equal(10, Rosto("AlissonFeliz").sortingOrder);
        Assert.Equal(400, Variaveis.score);

        // Each right spoken answer adds 100, so the three after the miss take 200 to 300, 400 and
        // then 500.
        Assert.Contains("play fala9", Jogar("click", "click", "click", "click"));
        Assert.Contains("play 4-interação dialogo resp2", Jogar("say English is not as complicated as you think"));
        Assert.Equal("Congratulations! you really prepared for today, I'm proud of you", Texto("TextoDialogo"));
        Assert.Equal(500, Variaveis.score);

        // The closing clicks shut the dialogue and hand the view back to the third-person camera.
        Jogar("click", "click", "click", "click");
        Assert.False(Aberto("CaixaDialogo"));
        Assert.Equal("Third Person Camera", Estado("SwitchCam"));
    }

    [Fact]
    public void APerfectGameEndsWithGradeA()
    {
        // The bedroom steps come first. The kitchen gives 600 here, 200 for the pairs and 100 for
        // each of four answers, so the other 50 of the 650 comes from the bedroom.
        Jogar("load Quarto", "enter Mochila", "key T", "click", "exit Mochila", "enter Porta", "key T", "exit Porta");
        PorAMesa();
        Jogar("exit Mesa", "click");
        Jogar("say Hi, my name is Lucas", "click", "click");
        Jogar("say I went to the mall last friday", "click");
        Jogar("say She studies Law at college", "click", "click", "click", "click");
        Jogar("say English is not as complicated as you think", "click", "click", "click", "click");

        string[] saida = Jogar("enter Porta", "key T");
        Assert.Contains("scene Resultado", saida);
        Assert.Contains("play Nota A", saida);
        Assert.Equal("650", Texto("PontuacaoTotal"));
        Assert.True(Aberto("Notas", "IsOpen_A"));
        Assert.True(Aberto("CaixaTexto"));
        Assert.Equal(10, Rosto("AlissonSorrindo").sortingOrder);
        Assert.StartsWith("Congratulations!!! you were absolutely perfect", Texto("TextoAlisson"));
    }

    [Fact]
    public void EachScoreBandGivesItsGrade()
    {
        // 351 and 350 fall on either side of the B to C boundary. Each band leaves exactly one
        // grade flag true on the Notas animator.
        foreach ((int pontos, string nota) in new[] { (650, "A"), (351, "B"), (350, "C"), (150, "D"), (50, "F") })
        {
            Variaveis.score = pontos;
            Assert.Contains("play Nota " + nota, Jogar("load Resultado"));
            Assert.Equal(new[] { "IsOpen_" + nota }, PlayMode.TrueBools(GameObject.Find("Notas").GetComponent<Animator>()));
        }

        // A score above every band plays no grade and leaves the text box closed.
        Variaveis.score = 700;
        Assert.DoesNotContain(Jogar("load Resultado"), linha => linha.StartsWith("play"));
        Assert.False(Aberto("CaixaTexto"));
    }

    [Fact]
    public void KitchenTriggersReactOnlyToThePlayerAndTheTablePromptOnlyOnce()
    {
        Jogar("load Cozinha");
        // A collider on an object that is not the player must leave both triggers silent.
        Collider gato = new GameObject("Gato").AddComponent<Collider>();
        PlayMode.Enter(GameObject.Find("IntroCozinha"), gato);
        PlayMode.Enter(GameObject.Find("Mesa"), gato);
        Assert.False(Mostrado("MesaAviso"));
        Assert.False(Aberto("CaixaDialogo"));

        // Once the table has been used, leaving and coming back does not show the prompt again.
        Jogar("enter Mesa", "key T", "exit Mesa", "enter Mesa");
        Assert.False(Mostrado("MesaAviso"));
    }
}
