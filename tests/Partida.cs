using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The tests share static state (Variaveis, the stand-in's scene), so none runs beside another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// A play session through examples/Play, as the player gives it commands: the counters start at 0,
/// the game's lines and errors are captured, and the session quits when the test ends.
/// </summary>
public abstract class Partida : IDisposable
{
    readonly StringWriter saida = new StringWriter();
    readonly StringWriter falhas = new StringWriter();
    readonly TextWriter console = Console.Out;
    readonly TextWriter erros = Console.Error;

    protected Partida()
    {
        Variaveis.score = 0;
        Variaveis.check = 0;
        Variaveis.mCheck = 0;
        Variaveis.checkCozinha = 0;
        Variaveis.CheckMesa = 0;
        Console.SetOut(saida);
        Console.SetError(falhas);
        Scenes.Register();
    }

    /// <summary>
    /// Runs the commands and returns the lines that the game wrote meanwhile.
    /// </summary>
    protected string[] Jogar(params string[] comandos)
    {
        saida.GetStringBuilder().Clear();
        foreach (string comando in comandos) Program.Run(comando);
        return saida.ToString().Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries);
    }

    /// <summary>
    /// The error lines that the game wrote since the session began, as Unity's console would show.
    /// </summary>
    protected string[] Erros() { return falhas.ToString().Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries); }

    protected static string Texto(string nome) { return GameObject.Find(nome).GetComponent<Text>().text; }

    protected static bool Mostrado(string nome) { return GameObject.Find(nome).GetComponent<Image>().enabled; }

    protected static bool Aberto(string nome, string parametro = "IsOpen")
    {
        return PlayMode.TrueBools(GameObject.Find(nome).GetComponent<Animator>()).Contains(parametro);
    }

    protected static string Estado(string nome) { return PlayMode.State(GameObject.Find(nome).GetComponent<Animator>()); }

    protected static SpriteRenderer Rosto(string nome) { return GameObject.Find(nome).GetComponent<SpriteRenderer>(); }

    public void Dispose()
    {
        Program.Run("quit");
        Console.SetOut(console);
        Console.SetError(erros);
    }
}
