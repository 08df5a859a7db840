// The four scenes in build order. Unity would load them from its scene files, which are not written
// here: each method builds one in code, with plain objects, the fields that the Inspector would set,
// short plain dialogue lines, prompt images that start hidden, blank placeholder clips and sprites,
// and the buttons' bindings.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.UI;
using Object = UnityEngine.Object;

/// <summary>
/// Each builder below first empties Buttons and then makes every object of its scene with new
/// GameObject, so a scene's contents and button bindings come only from its builder. Fields that
/// may be private, or that are named only at run time, go in through Set.
/// </summary>
public static class Scenes
{
    /// <summary>
    /// The UI buttons of the loaded scene, each with its binding as the scene file would hold it.
    /// </summary>
    public static readonly Dictionary<string, Action> Buttons = new Dictionary<string, Action>();

    public static void Register()
    {
        // SceneManager.LoadScene(string) looks a scene up by an exact match on the first item of
        // each pair, so "load Cozinha" finds the second builder. A misspelt name gives an index of
        // -1.
        PlayMode.Scenes(("Quarto", Quarto), ("Cozinha", Cozinha), ("Resultado", Resultado), ("Misaki", Misaki));
    }

    static void Quarto()
    {
        // Buttons is static and outlives a load, so clearing it first keeps a "press" from
        // reaching a button of the scene just left. A name that is not bound throws
        // KeyNotFoundException, which Program's Run catches and prints.
        Buttons.Clear();
        // Program finds the player by the name "Player" and takes its Collider. Here the only
        // Collider-derived component is the CharacterController added next, which derives from
        // Collider in the stubs.
        GameObject player = Jogador();
        ThirdPersonMovement movement = player.AddComponent<ThirdPersonMovement>();
        movement.controller = player.AddComponent<CharacterController>();
        // The camera is an object of its own, and only its transform is handed to the movement
        // script.
        movement.cam = new GameObject("Main Camera").transform;
        player.AddComponent<Animator>();

        GameObject intro = new GameObject("Intro");
        intro.AddComponent<Intro>();
        intro.AddComponent<RealDialogueTrigger>().realDialogueGame = new DialogueRealGame
        {
            name = "Alisson",
            setences = new[] { "Good morning! This is your room.", "Today we will practise English.", "Walk up to a thing and press T.", "Take your backpack with you.", "Then go to the kitchen." }
        };
        // The dialogue manager, its two texts and its animator are four separate objects, joined
        // only by these references.
        RealDialogueManager dialogo = Add<RealDialogueManager>("DialogueManager");
        dialogo.nameText = Texto("NomeDialogo");
        dialogo.dialogueText = Texto("TextoDialogo");
        dialogo.animator = Add<Animator>("CaixaDialogo");
        // Som puts a RealAudioManager with the sounds "fala1" to "fala4" on the manager's own
        // object, not on a new one.
        Som(dialogo.gameObject, "fala1", "fala2", "fala3", "fala4");

        // Each call passes the trigger's prompt field and dialogue field by name, as strings. They
        // must match the field names in TriggerCama and the rest, or Set fails while the scene is
        // built.
        Objeto<TriggerCama, TextManagerCama>("Cama", "camaCustomImagem", "cama", "This is my bed.", "I sleep here every night.");
        Objeto<TriggerEstanteLivro, TextManagerEstanteLivro>("EstanteLivro", "estanteCustomImagem", "estante", "This is my bookshelf.", "I read books in English.");
        Objeto<TriggerGuardaRoupa, TextManagerGuardaRoupa>("GuardaRoupa", "guardaRoupaCustomImagem", "guardaRoupa", "This is my wardrobe.", "My clothes are in it.");
        Objeto<TriggerGuitarra, TextManagerGuitarra>("Guitarra", "guitarCustomImagem", "guitarra", "This is my guitar.", "I play it at the weekend.");
        Objeto<TriggerJogos, TextManagerJogos>("Jogos", "jogosCustomImagem", "jogos", "These are my games.", "I play them with my friends.");
        Objeto<TriggerPc, TextManagerPc>("Pc", "pcCustomImagem", "pc", "This is my computer.", "I study English on it.");
        // Objeto returns the trigger as its own type, which lets the backpack's objMochila field
        // be assigned right here.
        Objeto<TriggerMochila, TextManagerMochila>("Mochila", "mochilaCustomImagem", "mochila", "This is my backpack.", "I take it to school.")
            .objMochila = new GameObject("ObjMochila");

        // This scene does not keep the door's LevelLoader, because no button here calls it;
        // Cozinha keeps it for "Voltar".
        Porta();
        // Each of the two play scenes builds its own ScoreManager and "Pontos" text. This builder
        // passes no score between them.
        Add<ScoreManager>("ScoreManager").scoreText = Texto("Pontos");

        MissionName missao = Add<MissionName>("MissionName");
        missao.missionText = Texto("TextoMissao");
        // The mission list is a second component on the MissionName object. "Missao" hands it over
        // at press time through a lambda, while "ProximaMissao" is bound straight to this
        // instance's method.
        MissionNameClass lista = missao.gameObject.AddComponent<MissionNameClass>();
        lista.mission_Name = new[] { "Look around your room", "Take your backpack", "Go to the kitchen" };
        Buttons["Missao"] = () => missao.StartMission(lista);
        Buttons["ProximaMissao"] = missao.DisplayNextMission;

        CameraSwitch cameras = Add<CameraSwitch>("CameraSwitch");
        cameras.objects = new[] { new GameObject("Camera 1"), new GameObject("Camera 2") };
        // The second camera starts inactive, so only one of the pair is live when the scene
        // starts.
        cameras.objects[1].SetActive(false);
        cameras.text = Texto("NomeCamera");
        Buttons["NextCamera"] = cameras.NextCamera;

        GameObject menu = new GameObject("Menu");
        menu.AddComponent<SceneAndURLLoader>();
        menu.AddComponent<LevelReset>();
        Add<PauseMenu>("PauseMenu").transform.parent = menu.transform;
        Add<MenuSceneLoader>("MenuSceneLoader").menuUI = PlayMode.Asset(menu);
        // These three buttons look up their component with FindObjectOfType when pressed rather
        // than keeping a reference made here. A press therefore acts on whatever instance the
        // loaded scene holds at that moment.
        Buttons["Cozinha"] = () => Object.FindObjectOfType<SceneAndURLLoader>().SceneLoad("Cozinha");
        Buttons["Site"] = () => Object.FindObjectOfType<SceneAndURLLoader>().LoadURL("https://example.com");
        // Reset goes through PlayMode.Click on the LevelReset's object, as a pointer click would,
        // instead of calling a method on it.
        Buttons["Reset"] = () => PlayMode.Click(Object.FindObjectOfType<LevelReset>().gameObject);
    }

    static void Cozinha()
    {
        Buttons.Clear();
        GameObject player = Jogador();
        player.AddComponent<Player>();
        player.AddComponent<Rigidbody>();
        player.AddComponent<Animator>();
        // The Player here gets a plain Collider, next to its Rigidbody, for Program's enter and
        // exit.
        player.AddComponent<Collider>();

        // One name text, one dialogue text and one box animator are made once and shared by
        // PrimeiroDialogo, Mesa and AlissonDialogue, so all three write into the same box. The
        // replies of RespostasInteraçãoMesa get a box of their own.
        Text nome = Texto("NomeDialogo");
        Text fala = Texto("TextoDialogo");
        Animator caixa = Add<Animator>("CaixaDialogo");
        // The face names are passed in the order that Rostos assigns: sprite, sprite2 and so on up
        // to sprite6.
        Rostos(Add<AlissonEmo>("AlissonEmo"), "AlissonSorrindo", "AlissonNormal", "AlissonBraba", "AlissonConfusa", "AlissonFeliz", "AlissonDor");

        Add<IntroCozinha>("IntroCozinha").firstDialogue = new DialogueRealGame
        {
            name = "Alisson",
            setences = new[] { "Good morning!", "I'm making eggs for breakfast.", "Come to the table when you are ready." }
        };
        PrimeiroDialogo primeiro = Add<PrimeiroDialogo>("PrimeiroDialogo");
        // PrimeiroDialogo's som field receives its own object, which now carries a
        // RealAudioManager with the "fazendo ovos" sound.
        primeiro.som = Som(primeiro.gameObject, "fazendo ovos");
        primeiro.nameText = nome;
        primeiro.dialogueText = fala;
        primeiro.animator = caixa;

        TriggerMesa gatilhoMesa = Add<TriggerMesa>("Mesa");
        // The prompt goes in by name through Set, which also reaches private fields. The table's
        // lines go into the public mesa field as a Dialogue, a different type from the
        // DialogueRealGame used elsewhere in this scene.
        Set(gatilhoMesa, "mesaCustomImagem", Aviso("MesaAviso"));
        gatilhoMesa.mesa = new Dialogue { name = "Alisson", setences = new[] { "Let's set the table.", "Give me the right cutlery.", "Pick two things each time." } };
        Mesa mesa = gatilhoMesa.gameObject.AddComponent<Mesa>();
        mesa.som = Som(mesa.gameObject, "fala1");
        mesa.nameText = nome;
        mesa.dialogueText = fala;
        mesa.animator = caixa;

        MIssaoMesa missao = Add<MIssaoMesa>("MIssaoMesa");
        // Only the name is set on this reply; its sentences keep the class's default.
        missao.resposta = new DialogueRealGame { name = "Alisson" };
        missao.talheres = Add<Animator>("Talheres");

        RespostasInteraçãoMesa respostas = Add<RespostasInteraçãoMesa>("RespostasInteraçãoMesa");
        respostas.som = Som(respostas.gameObject, "acertou o primeiro", "esperava mais de vc", "vamos começar", "vc esta certo");
        AudioSource fritura = Add<AudioSource>("Fritura");
        fritura.clip = new AudioClip { name = "fritura" };
        // Playing while the scene is built makes the AudioSource print "play fritura" at once,
        // before any command runs. respostas gets the whole object, not the source.
        fritura.Play();
        respostas.fritura = fritura.gameObject;
        respostas.nameText = Texto("NomeResposta");
        respostas.dialogueText = Texto("TextoResposta");
        respostas.animator = Add<Animator>("CaixaResposta");
        // Each answer text becomes one TextAsset with its lines joined by "\n", e.g. "Well
        // done!\nThat was the first pair.".
        respostas.acertouPrimeiro = Linhas("Well done!", "That was the first pair.");
        respostas.esperavaMais = Linhas("Hmm, not quite.", "I expected more from you.");
        respostas.vamosComecar = Linhas("Let's begin!", "First a spoon and a knife.");
        respostas.estaCerto = Linhas("You are right!", "The table is ready.");

        Add<Animator>("SwitchCam").gameObject.AddComponent<SwitchCam>();
        AlissonNavMesh alisson = Add<AlissonNavMesh>("Alisson");
        alisson.gameObject.AddComponent<NavMeshAgent>();
        // This Animator is the same one later handed to opcoes.interacaoAlisson, so both scripts
        // drive one animator.
        alisson.Alisson = alisson.gameObject.AddComponent<Animator>();
        Transform posicaoMesa = new GameObject("PosicaoMesa").transform;
        posicaoMesa.position = new Vector3(2f, 0f, 3f);
        // movePositionTransform goes in through Set and points at the fixed spot (2, 0, 3).
        Set(alisson, "movePositionTransform", posicaoMesa);
        alisson.alissonDialogue = new DialogueRealGame
        {
            name = "Alisson",
            setences = new[]
            {
                "Now let's talk a little.", "Tell me, what is your name?", "Good. Let's go on.",
                "Where did you go last friday?", "And what does your sister study?", "You are learning fast.",
                "Speaking is the best way to learn.", "Now one more question.", "Is English as complicated as I think?",
                "Keep practising every day.", "You can do it.", "Let's see your result.", "See you soon!"
            }
        };
        AlissonDialogue dialogoAlisson = Add<AlissonDialogue>("AlissonDialogue");
        // Enumerable.Range(1, 12) yields 1 to 12, so the sounds are "fala1" to "fala12".
        dialogoAlisson.som = Som(dialogoAlisson.gameObject, Enumerable.Range(1, 12).Select(i => "fala" + i).ToArray());
        dialogoAlisson.nameText = nome;
        dialogoAlisson.dialogueText = fala;
        dialogoAlisson.animator = caixa;

        OptionsAndReconhecedor opcoes = Add<OptionsAndReconhecedor>("OptionsAndReconhecedor");
        opcoes.resposta1 = Texto("Opcao1");
        opcoes.resposta2 = Texto("Opcao2");
        opcoes.resposta3 = Texto("Opcao3");
        opcoes.resposta4 = Texto("Opcao4");
        opcoes.respostas = Add<Animator>("PainelRespostas");
        opcoes.interacaoAlisson = alisson.Alisson;
        // Interacoes(1, 2) gives eight names, four replies for each of the first two questions.
        // Interacoes(3, 4) gives the eight for the last two. Each set sits on a new object of its
        // own.
        opcoes.somManager = Som(new GameObject("SomRespostas"), Interacoes(1, 2));
        opcoes.somManager2 = Som(new GameObject("SomRespostas2"), Interacoes(3, 4));
        // Each options file holds four lines joined by "\n".
        opcoes.options1 = Linhas("Why?", "Hi, my name is Lucas", "Nice to meet you", "Don't care");
        opcoes.options2 = Linhas("I went to the mall last friday", "I went to the club last friday", "I go to the mall last sarturday", "I go to the club last sartuday");
        opcoes.options3 = Linhas("He studies Math at college", "He studies Law at college", "She studies Math at college", "She studies Law at college");
        opcoes.options4 = Linhas("English is as complicated as you think", "English is not as complicated as you think", "English is very complicated as you think", "English is not easy as you think");

        Add<ScoreManager>("ScoreManager").scoreText = Texto("Pontos");
        // Kept because "Voltar" binds to this door's LoadPreviewLevel.
        LevelLoader porta = Porta();
        // These bindings are method groups, each tied to the MIssaoMesa instance built in this
        // call.
        Buttons["Colher"] = missao.TakeSpoon;
        Buttons["Garfo"] = missao.TakeFork;
        Buttons["Faca"] = missao.TakeKnife;
        Buttons["Copo"] = missao.TakeCup;
        Buttons["Voltar"] = porta.LoadPreviewLevel;
    }

    /// <summary>
    /// The result scene builds no Player and binds no buttons, so any "press" here throws and Run
    /// reports it.
    /// </summary>
    static void Resultado()
    {
        Buttons.Clear();
        ScoreShow placar = Add<ScoreShow>("ScoreShow");
        placar.scoreTotalText = Texto("PontuacaoTotal");
        placar.notas = Add<Animator>("Notas");
        placar.texto = Add<Animator>("CaixaTexto");
        placar.dialogueText = Texto("TextoAlisson");
        Rostos(Add<AlissonEmo>("AlissonEmo"), "AlissonSorrindo", "AlissonNormal", "AlissonBraba", "AlissonConfusa", "AlissonFeliz", "AlissonDor");
        // The five note sounds sit on a "Som" object that no field here refers to.
        Som(new GameObject("Som"), "Nota A", "Nota B", "Nota C", "Nota D", "Nota F");
    }

    static void Misaki()
    {
        Buttons.Clear();
        // Misaki's Player gets only a Collider, which is what Program's enter and exit take from
        // it.
        Jogador().AddComponent<Collider>();
        // ShowUI's prompt field is named customImage, not customImagem as on the triggers, and is
        // set by name.
        Set(Add<ShowUI>("Misaki"), "customImage", Aviso("MisakiAviso"));
        Add<DialogueTrigger>("DialogueTrigger").dialogue = new Dialogue
        {
            name = "Misaki",
            setences = new[] { "Hello! I'm Misaki.", "I'm new at this school.", "What is your name?", "Nice to meet you, Lucas!", "Let's be friends.", "See you later!" }
        };
        DialogueManager dialogo = Add<DialogueManager>("DialogueManager");
        dialogo.nameText = Texto("NomeDialogo");
        dialogo.dialogueText = Texto("TextoDialogo");
        dialogo.animator = Add<Animator>("CaixaDialogo");
        // This scene's AudioManager takes Sound entries, while the other scenes use
        // RealAudioManager with RealSound; Sons fills both the same way.
        Add<AudioManager>("AudioManager").sounds = Sons<Sound>("fala1", "fala2", "fala3", "fala4", "fala5");

        Options opcoes = Add<Options>("Options");
        opcoes.op = new[] { "My name is Lucas", "Good morning", "Hello", "Nice to meet you" };
        opcoes.resposta1 = Texto("Resposta1");
        opcoes.resposta2 = Texto("Resposta2");
        opcoes.resposta3 = Texto("Resposta3");
        opcoes.resposta4 = Texto("Resposta4");
        // anim1 to anim4 are the answer Texts' own objects, so each answer's text and its object
        // stay paired.
        opcoes.anim1 = opcoes.resposta1.gameObject;
        opcoes.anim2 = opcoes.resposta2.gameObject;
        opcoes.anim3 = opcoes.resposta3.gameObject;
        opcoes.anim4 = opcoes.resposta4.gameObject;
        opcoes.respostas = Add<Animator>("PainelRespostas");
        Rostos(Add<MisakiEmo>("MisakiEmo"), "MisakiSorrindo", "MisakiNormal", "MisakiBraba", "MisakiConfusa", "MisakiTriste", "MisakiDor");
        Add<Animator>("MisakiNpc").gameObject.AddComponent<MisakiNpc>();
        Add<Animator>("SwitchCamera").gameObject.AddComponent<SwitchCamera>();

        GameObject voz = new GameObject("Voz");
        // The four recognition components share one "Voz" object.
        voz.AddComponent<ReconhecedorDeVoz>();
        voz.AddComponent<reconhecimento2>();
        voz.AddComponent<reconhecimentoVoz>();
        voz.AddComponent<DictationEngine>();
        // The only button in this scene advances the DialogueManager's sentences.
        Buttons["Continuar"] = dialogo.DisplayNextSetence;
    }

    static GameObject Jogador()
    {
        // Each call makes a new Player object. The name feeds Program's GameObject.Find, and the
        // tag feeds its CompareTag check in show.
        return new GameObject("Player") { tag = "Player" };
    }

    static T Add<T>(string name) where T : Component, new()
    {
        // Every call makes a fresh object named name, carrying one added component of type T.
        return new GameObject(name).AddComponent<T>();
    }

    static Text Texto(string name)
    {
        return Add<Text>(name);
    }

    /// <summary>
    /// A prompt image, hidden until the player comes near.
    /// </summary>
    static Image Aviso(string name)
    {
        Image aviso = Add<Image>(name);
        // Starting disabled matters to Program's show, which lists "image shown" only for an
        // enabled Image. A prompt therefore appears only after something enables it.
        aviso.enabled = false;
        return aviso;
    }

    /// <summary>
    /// A text file of these lines, with no newline at the end.
    /// </summary>
    static TextAsset Linhas(params string[] linhas)
    {
        // Join puts "\n" only between lines. Linhas("Why?", "Hi") gives "Why?\nHi", and splitting
        // that on '\n' gives the two lines back with no empty last entry.
        return new TextAsset(string.Join("\n", linhas));
    }

    /// <summary>
    /// Sets a field as Unity's serializer would, private [SerializeField] ones too.
    /// </summary>
    static void Set(object target, string field, object value)
    {
        // With these flags, GetField finds public and private instance fields of the runtime type
        // and public fields it inherits, but not private fields of a base class. A name it does
        // not find gives null, so SetValue then throws NullReferenceException. A value of the
        // wrong type makes SetValue throw ArgumentException.
        target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).SetValue(target, value);
    }

    /// <summary>
    /// Sound entries (Sound or RealSound) with blank placeholder clips of these names.
    /// </summary>
    static T[] Sons<T>(params string[] nomes) where T : new()
    {
        // T must be a class with fields named name, clip, volume and pitch. A struct would be
        // boxed anew for each Set call, so the writes would land on copies and be lost.
        return nomes.Select(nome =>
        {
            T som = new T();
            Set(som, "name", nome);
            Set(som, "clip", new AudioClip { name = nome });
            // volume and pitch go in as the float 1f, so these fields must be float for SetValue
            // to accept them.
            Set(som, "volume", 1f);
            Set(som, "pitch", 1f);
            return som;
        }).ToArray();
    }

    static GameObject Som(GameObject on, params string[] nomes)
    {
        // The object given is returned as it is, so one call can add the sounds and also fill a
        // field that takes that object.
        on.AddComponent<RealAudioManager>().sounds = Sons<RealSound>(nomes);
        return on;
    }

    /// <summary>
    /// The reply sounds of Alisson's questions, from first to last: "1-interação dialogo resp1" on.
    /// </summary>
    static string[] Interacoes(int first, int last)
    {
        // The names run question by question, four replies each. Interacoes(1, 2) gives
        // "1-interação dialogo resp1" to "resp4" for question 1, then the same four for question
        // 2, eight in all. When last is first minus one the list is empty, and when last is lower
        // still Enumerable.Range throws ArgumentOutOfRangeException.
        return Enumerable.Range(first, last - first + 1).SelectMany(q => Enumerable.Range(1, 4).Select(r => q + "-interação dialogo resp" + r)).ToArray();
    }

    /// <summary>
    /// The six faces, each a blank placeholder sprite, given in the order of the fields sprite to
    /// sprite6; the Inspector sets both the objects and their renderers.
    /// </summary>
    static void Rostos(MonoBehaviour emo, params string[] rostos)
    {
        // Each face name is used twice: as the name of a new SpriteRenderer object, and as the
        // name of emo's field that receives that object.
        for (int i = 0; i < rostos.Length; i++)
        {
            SpriteRenderer sprite = Add<SpriteRenderer>(rostos[i]);
            Set(emo, rostos[i], sprite.gameObject);
            // The first renderer goes to "sprite" and the rest to "sprite" plus i + 1, so six
            // faces fill sprite through sprite6. A seventh face would look for "sprite7" and make
            // Set throw.
            Set(emo, i == 0 ? "sprite" : "sprite" + (i + 1), sprite);
        }
    }

    /// <summary>
    /// An object to inspect: the trigger with its hidden prompt and lines, and its text manager.
    /// </summary>
    static TTrigger Objeto<TTrigger, TManager>(string name, string imagem, string campo, params string[] linhas)
        where TTrigger : MonoBehaviour, new() where TManager : MonoBehaviour, new()
    {
        // For "Cama" this makes the objects Cama, CamaAviso, TextManagerCama, CamaTexto and
        // CamaCaixa. The trigger and its text manager get no reference to each other here.
        TTrigger trigger = Add<TTrigger>(name);
        Set(trigger, imagem, Aviso(name + "Aviso"));
        // The dialogue field gets a new ObjetoRealGame that holds only the given lines.
        Set(trigger, campo, new ObjetoRealGame { setences = linhas });
        TManager manager = Add<TManager>("TextManager" + name);
        Set(manager, "dialogueText", Texto(name + "Texto"));
        Set(manager, "animatorObj", Add<Animator>(name + "Caixa"));
        return trigger;
    }

    static LevelLoader Porta()
    {
        LevelLoader porta = Add<LevelLoader>("Porta");
        // The door's prompt is set by name through Set, while transition is assigned directly.
        Set(porta, "customImagem", Aviso("PortaAviso"));
        porta.transition = Add<Animator>("Transicao");
        return porta;
    }
}
