/*
 * Drives the Misaki scene through text commands sent by Jogar, then checks what the scene shows
 * afterwards: face sprites by sorting order or layer, Animator bools and states, dialogue texts
 * and the voice lines printed. Each fact starts with a load, because the helpers find objects by
 * name in the loaded scene. The first fact follows one conversation from the trigger through a
 * wrong spoken answer, the right answer and the close, then talks again and leaves. The second
 * checks which listeners print a line for each phrase, and that loading another scene silences
 * them.
 */
using UnityEngine;
using Xunit;

public class MisakiTests : Partida
{
    [Fact]
    public void MisakiIsAnsweredByVoice()
    {
        Jogar("load Misaki", "say My name is Lucas");
        // Before any talk the smiling face sits at order 0; the matching answer later raises it to
        // 10.
        Assert.Equal(0, Rosto("MisakiSorrindo").sortingOrder);
        // One option more than the four labels.
        Object.FindObjectOfType<Options>().op = new[] { "My name is Lucas", "Good morning", "Hello", "Nice to meet you", "See you" };

        // The options are replaced before entering, and after the third line the test expects
        // their first entry in Resposta1.
        Jogar("enter Misaki");
        Assert.True(Mostrado("MisakiAviso"));
        Assert.Contains("play fala1", Jogar("key T"));
        Assert.Equal("Talk Camera", Estado("SwitchCamera"));
        Assert.Equal("Hello! I'm Misaki.", Texto("TextoDialogo"));
        Assert.Contains("play fala2", Jogar("press Continuar"));
        Assert.Contains("play fala3", Jogar("press Continuar"));
        Assert.Equal("My name is Lucas", Texto("Resposta1"));
        Assert.True(Aberto("PainelRespostas", "AwsOpen"));

        Jogar("say Good morning");
        // A phrase other than Resposta1 brings the confused face to order 10 and the pain face
        // onto the over layer, while the answer panel stays open for another try.
        Assert.Equal(10, Rosto("MisakiConfusa").sortingOrder);
        Assert.Equal("over", Rosto("MisakiDor").sortingLayerName);
        Assert.True(Aberto("PainelRespostas", "AwsOpen"));
        Assert.Contains("play fala4", Jogar("say My name is Lucas"));
        Assert.Equal(10, Rosto("MisakiSorrindo").sortingOrder);
        Assert.False(Aberto("PainelRespostas", "AwsOpen"));

        Assert.Contains("play fala5", Jogar("press Continuar"));
        Jogar("press Continuar");
        Assert.False(Aberto("CaixaDialogo"));
        Assert.Equal("Third Person Camera", Estado("SwitchCamera"));

        // Talking again opens the options as the first time, with no option left over from it.
        Jogar("key T");
        Assert.True(Aberto("CaixaDialogo"));
        Jogar("press Continuar", "press Continuar");
        Assert.Equal("My name is Lucas", Texto("Resposta1"));

        // Leaving her also closes the dialogue and turns the camera back.
        Jogar("exit Misaki");
        Assert.False(Aberto("CaixaDialogo"));
        Assert.False(Mostrado("MisakiAviso"));
        Assert.Equal("Third Person Camera", Estado("SwitchCamera"));
    }

    [Fact]
    public void VoiceLoggersHearTheirKeywordsAndDictationListensOnAfterATimeout()
    {
        Jogar("load Misaki");
        // The phrase comes out twice in keyword form and once as a dictation result, while forward
        // comes out once in each form.
        Assert.Equal(new[] { "hello world", "hello world", "dictation result Hello World" }, Jogar("say Hello World"));
        Assert.Equal(new[] { "forward", "dictation result forward" }, Jogar("say forward"));

        // After 25 seconds dictation still returns a result, and a phrase that is no keyword
        // prints only the dictation line.
        Jogar("wait 25");
        Assert.Equal(new[] { "dictation result still listening" }, Jogar("say still listening"));

        // Another scene ends them all, and the microphone with them.
        Jogar("load Quarto");
        Assert.Empty(Jogar("say hello world"));
    }
}
