/*
 * Runs the whole falling-word game from one scene-wide controller. Start measures the camera view
 * to derive every scale, speed and score band, then fills the word manager's lists. StartGame
 * resets a run and spawns the first platform. Update then slides every platform down each frame,
 * adds new ones above, keeps the cat on the current platform or plays its jump, and after game
 * over drops the cat and animates the missed word. Letter input goes through
 * ApplyLetterToPlatform, which either completes the platform (scored by height band, then
 * switching to the next) or costs a life. Progress, tutorial marks and ad counts persist in
 * PlayerPrefs; scores go to a web service and Facebook.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using System.Collections;
using System.Collections.Generic;

public class GameController : MonoBehaviour {

    /// <summary>
    /// Set by the first Awake; any later copy destroys its own GameObject, so other scripts reach
    /// the controller through this static field.
    /// </summary>
    public static GameController instance;

    /// <summary>
    /// Fetched from this GameObject in Start, so the controller's GameObject needs an AudioSource;
    /// every Play method sends its one-shot clip through it.
    /// </summary>
    private AudioSource soundSource;
    /// <summary>
    /// Each clip is played by the Play method of the matching name, and only while
    /// playerState.sound equals 1.
    /// </summary>
    public AudioClip buttonClick;
    public AudioClip chanceAdd;
    public AudioClip letterDiscover;
    public AudioClip letterMissed;
    public AudioClip platformTurbo;
    public AudioClip platformComplete;
    public AudioClip gameOver;
    public AudioClip tutorialShow;
    public AudioClip catDying;
    public AudioClip catWater;
    /// <summary>
    /// Three jump variants chosen at random by PlayCatJump; some jumps play none of them.
    /// </summary>
    public AudioClip catJump1;
    public AudioClip catJump2;
    public AudioClip catJump3;

    /// <summary>
    /// Mirrors Time.timeScale through SetPause: true exactly while the scale is 0.
    /// </summary>
    public bool isPaused = false;

    // GameObject Data (Main Objects of Project)
    public PlayerState playerState;          // Contains the player state data
    public GameState gameState;             // Contains the game state data

    public GameObject physicalPlatform;     // Reference to the prefab used for new platforms 
    public GameObject clickableLetterZone;  // Reference to the Clickable Letter manager
    /// <summary>
    /// Found by the name bPlay in Start; only its position is read, into the three fields below,
    /// which keep their values when no such object exists.
    /// </summary>
    private GameObject playPlatform;
    public GameObject pMagicLoop;

    public float playPlatformX;
    public float playPlatformY;
    public float playPlatformZ;

    public ClickableLetterZone clickableLetterZoneScript;  // Clickable Letter Zone Script
    /// <summary>
    /// Created in Start and filled by InitScoreMultiplier with the Y edges of the score bands;
    /// GetMultiplierFromPosition reads it on every play frame.
    /// </summary>
    public ScoreMultiplier scoreMultiplier;

    public PlayerInput playerInputUI;     // Reference to the player input UI
    
    public float respawnY;          // World Y where new platform must spawn 
    /// <summary>
    /// AddScore compares chanceCounter with this value; reaching it adds a life and restarts the
    /// count from 0.
    /// </summary>
    public int chanceBonusCounter = 30;     // Nb of words to complete to get a bonus chance

    public bool isFirstPlatform = true;		// determines if it's the first platform of a running game - used for tutorial 
    /// <summary>
    /// GetScore sends this level when it is 0 or more; any negative value makes it fall back to
    /// GetLastPlayerLevel.
    /// </summary>
    public int temporaryScoreLevel = -1;		// used if a score window is needed for previous levels

    public MainMenu mainMenu;       // Reference to Main Menu UI
    public GameOverUI gameOverUI;   // Reference to Game Over UI
    public SubTutorial tutorialUI;	// Reference to Tutorial UI
    public GameUI gameUI;			// Reference to Game UI
		
    // Game speed parameters
    public float unitarySpeed;
    /// <summary>
    /// Set in Start from the view height: unitarySpeed is a seven-hundredth of worldHeight and
    /// gravity a tenth of that. Both are per-frame amounts that Update multiplies by deltaTime and
    /// timeMultiplier.
    /// </summary>
    public float unitaryGravity;
    public float speedIncrement;

    // Used to animate Missed Word
    public bool mustAnimateMissed = false;
    /// <summary>
    /// ShowMissedWord raises mustAnimateMissed; the next game-over frame starts the bounce tween
    /// and sets isTweeningMissed, and tweenCounter then counts frames after that tween ends before
    /// the drop-away tween.
    /// </summary>
    public bool isTweeningMissed = false;
    public int tweenCounter = 0;

    // Used to display multiplier and send value to the Score
    public int oldMultiplier = 0; 

    // Keep track of previous Tutorial displayed
    public int oldTutorial = 0; 

    // Keep track of bonus lives
    public int chanceCounter = 0; 

	// keep track if water sound is already playing
	public bool alreadyPlayWaterSound = false;
	
	// Indicate if a tutorial is displayed (for the pause functionality)
	public bool isInTutorial = false;

    // Cat attributes
    public GameObject cat1;
    /// <summary>
    /// Cat1 to Cat6 hold one pose each, numbered to match the cs constants below; setCatSprite
    /// finds them again by name and moves them, so the names must stay as they are.
    /// </summary>
    public GameObject cat2;
    public GameObject cat3;
    public GameObject cat4;
    public GameObject cat5;
    public GameObject cat6;
    /// <summary>
    /// catIsDying stops the cat from following platforms once GameOver runs; catIsJumping switches
    /// Update to the jump animation until the cat rises above the new current platform.
    /// </summary>
    public bool catIsDying = false;
    public bool catIsJumping = false;
    public int catJumpFrame = 0;        // Mini Counter to see where we are in the jump (usable for animation) 
    /// <summary>
    /// 999 marks the divider as not yet computed; Update replaces it with a sixteenth of the
    /// horizontal gap on the first jump frame that needs a sideways step.
    /// </summary>
    public float catDivider = 0.0f;     // Divider used for side correction for it's trajectory - till it's written on platform
    /// <summary>
    /// Pose numbers for setActiveCat; each is appended to "Cat" to find its sprite object, so they
    /// must stay 1 to 6 to match the scene names.
    /// </summary>
    private int csIdle = 1;
    private int csPrejump = 2;
    private int csJump = 3;
    private int csFalling = 4;
    private int csLanding = 5;
    private int csDying = 6;
    /// <summary>
    /// Pose shown last; -1 means none has been set yet, in which case setActiveCat has no position
    /// to carry over to the new sprite.
    /// </summary>
    private int oldCatSprite = -1;
    /// <summary>
    /// Upward distance per 60th of a second during a jump, ten times unitarySpeed, set in Start.
    /// </summary>
    private float catJumpSpeed;
    /// <summary>
    /// Fall step of the dying cat: starts at the platform speed in GameOver, grows by
    /// unitaryGravity each frame, and is fixed at unitarySpeed once the cat is below waterLowY.
    /// </summary>
    private float catDY;
    /// <summary>
    /// Start sets these to worldWidth divided by 64 and by 85.8, so letters keep the same share of
    /// the view width on every screen.
    /// </summary>
    public float platformLetterScale;
    public float clickableLetterScale;
    public float platformOffset;             // space between 2 platforms

    // Dying Reason
    public int drUndefined = 0;
    /// <summary>
    /// Codes stored in dyingReason; in this class StartGame sets drUndefined and a wrong letter
    /// sets drMissed, while the other codes are not assigned here.
    /// </summary>
    public int drMissed = 1;
    public int drSwipeLeft = 2;
    public int drSwipeRight = 3;
    public int drClick = 4;
    public int dyingReason = 0;

    // World mapping
    public float worldMinX;
    /// <summary>
    /// Filled in Start from the main camera: min and max are the view's edges in world units, width
    /// and height double the max edges, and the ratios convert screen pixels to world units.
    /// </summary>
    public float worldMinY;
    public float worldMaxX;
    public float worldMaxY;
    public float worldWidth;
    public float worldHeight;
    public float worldRatioX;
    public float worldRatioY;
    /// <summary>
    /// Scales that turn fixed sprite sizes into fractions of the view; Start shows how each one
    /// reduces.
    /// </summary>
    public float worldScalePlatform;
    public float worldScaleClickable;
    public float worldScaleCat;
    public float worldScaleTuto;
    public float worldScaleMultiplier;

    // water parameters (for cat)
    public float waterY = -3.25f;
    /// <summary>
    /// Defaults replaced in Start by the Y of BackWave1 and FrontWave1 when those objects exist;
    /// waterY is the bottom of the score bands and waterLowY is where the cat counts as drowned.
    /// </summary>
    public float waterLowY = -3.58f;

    // debug 
    private string _debugText = string.Empty;
    /// <summary>
    /// Every movement is a per-frame value times deltaTime times 60, so at 60 frames per second
    /// each value moves exactly once per frame and at lower rates the distance per second stays the
    /// same.
    /// </summary>
    public float timeMultiplier = 60.0f;

    // Multiplier Images
    public GameObject multiplier100;
    /// <summary>
    /// Band indicators found by name in Start, placed by InitScoreMultiplier and shown one at a
    /// time by UpdateMultiplierToUI.
    /// </summary>
    public GameObject multiplier90;
    public GameObject multiplier80;
    public GameObject multiplier70;
    public GameObject multiplier60;
    public GameObject multiplier50;
    /// <summary>
    /// Height of one score band: a fifth of the distance from the top of the view down to waterY.
    /// </summary>
    public float multiplierChunk;

    void Awake () {
        // Only the first controller keeps itself and loads player data. Unity runs every Awake
        // before any Start, so the loaded playerState is ready when Start reads myPlayerId.
        if (instance == null) {
            instance = this;

            // Load Player Data
            playerState.Load();
        } else {
            // A later copy removes its own GameObject and leaves instance pointing at the first
            // controller.
            Destroy(gameObject);
        }
    }

    // Use this for initialization
    void Start () {
        // Sound initialization: 
        soundSource = GetComponent<AudioSource> ();

        // POSITION EVALUATION
        // Water position
        GameObject bw = GameObject.Find("BackWave1");
        // Water heights are read here, before multiplierChunk is computed below, because the score
        // bands end at waterY.
        if (bw != null)
            waterY = bw.transform.position.y;

        GameObject fw = GameObject.Find("FrontWave1");
        if (fw != null)
            waterLowY = fw.transform.position.y;

        // Stored magic loop
        pMagicLoop = GameObject.Find("MagicLoop");

        // Stored Play Button position
        playPlatform = GameObject.Find("bPlay");
        if (playPlatform != null) {
            playPlatformX = playPlatform.transform.position.x;
            playPlatformY = playPlatform.transform.position.y;
            playPlatformZ = playPlatform.transform.position.z;
        }
		
        // World evaluation: we need to know min&max of forward
        worldMinX = Camera.main.ScreenToWorldPoint(new Vector3(0, 0, 0)).x;
        worldMinY = Camera.main.ScreenToWorldPoint(new Vector3(0, 0, 0)).y;
        worldMaxX = Camera.main.ScreenToWorldPoint(new Vector3(Screen.width, 0, 0)).x;
        worldMaxY = Camera.main.ScreenToWorldPoint(new Vector3(0, Screen.height, 0)).y;
        worldWidth = 2 * worldMaxX;
        worldHeight = 2 * worldMaxY;
        worldRatioX = worldWidth / Screen.width;
        worldRatioY = worldHeight / Screen.height;

        // Each formula reduces to a fraction of the view: 64 times (width/64) times ratioX over 64
        // is worldWidth/64, about 0.0879 in the example. Clickable and cat scales are
        // worldWidth/85.8 and /84.5, and the multiplier scale starts as worldHeight/2.56.
        worldScalePlatform = 64f * (Screen.width / 64f) * worldRatioX / 64f;
        worldScaleClickable = 85.8f * (Screen.width / 85.8f) * worldRatioX / 85.8f;
        worldScaleCat = 84.5f * (Screen.width / 84.5f) * worldRatioX / 84.5f;
        worldScaleMultiplier = 2.56f * (Screen.height / 2.56f) * worldRatioY / 2.56f;
		timeMultiplier = 60f;

        // Various parameters
        platformLetterScale = worldScalePlatform;
        clickableLetterScale = worldScaleClickable;
        // Platforms are stacked a quarter of the view apart, 2.5 units in the example; new ones
        // appear one platform scale above the top edge, about 5.088.
        platformOffset = worldHeight / 4f;

        // Game Parameters
        respawnY = worldMaxY + worldScalePlatform; 
        // Speeds follow the view height, so the time a platform takes to cross the view does not
        // depend on screen size. With worldHeight 10, unitarySpeed is about 0.0143, gravity and
        // increment about 0.00143, and the jump speed about 0.143 per frame at 60 frames per
        // second.
        unitarySpeed = worldHeight / 700f;
        unitaryGravity = unitarySpeed / 10f;
        speedIncrement = unitarySpeed / 10f;
        catJumpSpeed = unitarySpeed * 10f;

        // Init multiplier UI
        multiplierChunk = (worldMaxY - waterY) / 5f;
        worldScaleMultiplier = worldScaleMultiplier * (multiplierChunk / worldHeight);

        // Gameobject init
        mainMenu = GameObject.Find("MainMenuUI").GetComponent<MainMenu>();

        // The cats are found before setActiveCat, which moves them; each gets the view-relative
        // scale on X and Y and keeps Z at 1.
        cat1 = GameObject.Find("Cat1");
        cat2 = GameObject.Find("Cat2");
        cat3 = GameObject.Find("Cat3");
        cat4 = GameObject.Find("Cat4");
        cat5 = GameObject.Find("Cat5");
        cat6 = GameObject.Find("Cat6");

        cat1.transform.localScale = new Vector3(worldScaleCat, worldScaleCat, 1f);
        cat2.transform.localScale = new Vector3(worldScaleCat, worldScaleCat, 1f);
        cat3.transform.localScale = new Vector3(worldScaleCat, worldScaleCat, 1f);
        cat4.transform.localScale = new Vector3(worldScaleCat, worldScaleCat, 1f);
        cat5.transform.localScale = new Vector3(worldScaleCat, worldScaleCat, 1f);
        cat6.transform.localScale = new Vector3(worldScaleCat, worldScaleCat, 1f);
        // This first call runs with oldCatSprite at -1, so the idle sprite stays parked at X 1000
        // rather than placed anywhere visible.
        setActiveCat(csIdle);

        // With oldTutorial at 0 nothing is closed, but SetPause(false) still sets Time.timeScale
        // to 1.
        SetActiveTutorial(0); 

        // Found while still active, since GameObject.Find skips inactive objects;
        // InitScoreMultiplier positions them and then hides them.
        multiplier100 = GameObject.Find("Multiplier100");
        multiplier90 = GameObject.Find("Multiplier90");
        multiplier80 = GameObject.Find("Multiplier80");
        multiplier70 = GameObject.Find("Multiplier70");
        multiplier60 = GameObject.Find("Multiplier60");
        multiplier50 = GameObject.Find("Multiplier50");

        // clickableLetterZone is not looked up in code, so it has to be assigned in the inspector;
        // only its ClickableLetterZone component is kept.
        clickableLetterZoneScript = clickableLetterZone.GetComponent<ClickableLetterZone>();

        isPaused = false;
        gameState.inMenu = true;
        scoreMultiplier = new ScoreMultiplier();
        // Needs multiplierChunk and the six multiplier objects, both set above.
        InitScoreMultiplier();

        // Scores
        if (playerState.myPlayerId != string.Empty) { 
            GetScore();
        }

        // Ads initialization per platform
        if (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.WindowsEditor) {
            Advertisement.Initialize("YOUR_ANDROID_ADS_GAME_ID", false);
        } else if (Application.platform == RuntimePlatform.IPhonePlayer) {
            Advertisement.Initialize("YOUR_IOS_ADS_GAME_ID", false);
        } 

        // No previous Id, we ask for name to register
        if (playerState.myPlayerId == string.Empty) { 
            // The word lists that follow are assigned straight to WordManager.instance, one list
            // per word length from 3 to 7 for the FR and AN sets, replacing whatever lists were
            // there before.
            playerInputUI.Open();
        }

        // Filling the word manager
        //
        // Level 3 words
        WordManager.instance.word3FR = new List<string>{"les", "est", "sur", "que", "par", "des", "son", "une", "pas", "vos", "aux", "qui", "ces", "ont", "ils", "roi", "sol", "lui", "cet", "peu", "eau", "tir", "air", "non", "eux", "sud", "sec", "gel", "due", "bas", "etc", "ses", "sel", "vie", "nos", "nom", "car", "cas", "vue", "eut", "fur", "six", "uns", "rue", "fin", "dix", "ans", "tel", "fut", "mot", "uni", "mer", "lac", "cap", "ait", "dit", "but", "loi", "bon", "met", "mai", "foi", "fil", "duc", "fit", "fer", "rit", "lit", "riz", "ris", "moi", "mur", "lot", "ail", "pot", "sac", "lue", "soi", "vis", "lis", "tes", "vit", "ton", "dot", "dos", "jeu", "mon", "tas", "mes", "vin", "las", "don", "rut", "dis", "bar", "pue"}; 

        // Level 4 words
        WordManager.instance.word4FR = new List<string>{"taxi", "pour", "amis", "wiki", "peut", "sous", "fins", "plus", "bons", "sont", "dans", "aide", "base", "avec", "mais", "dont", "deux", "tard", "tels", "hors", "leur", "port", "faut", "lieu", "puis", "noms", "fait", "voir", "dire", "sels", "rend", "type", "sein", "donc", "fois", "cinq", "zone", "part", "nord", "elle", "mois", "grec", "sols", "dure", "cela", "bois", "code", "haut", "tige", "afin", "lors", "ceux", "face", "trop", "vite", "semi", "vent", "tout", "soit", "long", "agit", "ions", "vers", "lame", "bien", "dite", "unes", "date", "cris", "kiwi", "rats", "sens", "vain", "rire", "doit", "tous", "aigu", "menu", "sexe", "quel", "fixe", "homo", "fais", "mots", "chez", "rang", "pays", "unis", "lacs", "pont", "tant", "asie", "chef", "rive", "jour", "font", "sera", "site", "saga", "demi", "fils", "sans", "eaux", "bord", "tort", "gros", "nova", "baie", "fort", "fond", "paru", "beau", "dame", "mort", "mode", "cent", "voit", "nous", "rien", "pied", "mont", "huit", "seul", "juin", "aval", "plan", "pris", "ohio", "paix", "isle", "suit", "joie", "legs", "vote", "vous", "vive", "saut", "haie", "tors", "doux", "test", "sait", "lien", "vide", "pois", "toit", "race", "boit", "dois", "lime", "peau", "pend", "rare", "dons", "four", "cote", "reve", "mure", "vase", "sons", "veut", "sort", "sors", "tour", "jeux", "lait", "ruer", "vont", "main", "rage", "rois", "bris", "lois", "dime", "rate"}; 

        // Level 5 Words
        WordManager.instance.word5FR = new List<string>{"abord", "admet", "aider", "ainsi", "alors", "anges", "anglo", "arbre", "aucun", "aussi", "autre", "avait", "avant", "avoir", "ayant", "bancs", "bande", "bases", "basse", "belle", "biais", "blanc", "bulbe", "cadre", "carte", "cause", "celle", "celui", "cette", "champ", "chaud", "codes", "comme", "connu", "cours", "court", "croix", "cycle", "dites", "doter", "douce", "doute", "droit", "duvet", "effet", "elles", "enfin", "entre", "faire", "faits", "faute", "femme", "fjord", "fleur", "flore", "fonde", "fonte", "force", "forma", "forme", "forte", "forts", "frais", "froid", "fruit", "futur", "gagna", "genre", "globe", "golfe", "grand", "hibou", "hiver", "homme", "huron", "image", "inuit", "iront", "issue", "jette", "jeune", "jours", "lagon", "large", "latin", "laval", "leurs", "libre", "liens", "lieux", "ligne", "ligue", "liste", "longe", "longs", "maris", "meurt", "mieux", "mille", "mixte", "moins", "monde", "morue", "motif", "moyen", "mythe", "neige", "neuve", "nomme", "notre", "noyau", "objet", "odeur", "offre", "ordre", "ouest", "outre", "pages", "paris", "parle", "parmi", "paroi", "passe", "peaux", "perte", "place", "pluie", "poils", "point", "porte", "poser", "poste", "prend", "prise", "quand", "quant", "range", "rangs", "refus", "reste", "rouge", "route", "royal", "sable", "sains", "saint", "salle", "saule", "sault", "saxon", "selon", "seule", "sieur", "signe", "sinon", "situe", "somme", "suite", "suivi", "sujet", "super", "talon", "tapis", "taxon", "telle", "temps", "terme", "terre", "tiges", "tissu", "titre", "toute", "trait", "trois", "tuque", "types", "unies", "usage", "utile", "varie", "vaste", "venir", "vents", "venus", "verra", "verte", "vertu", "vient", "vieux", "ville", "vivre", "votre", "yukon", "zones", "digne", "pieux", "selle", "ouvre", "biens", "tenir", "fonce", "amant", "digue", "ferme", "rente", "tours", "dette", "tiens", "bruit", "germe", "fibre", "terte", "vente", "paire", "livre", "plage", "salon", "foire", "morte", "vases", "lutin", "fours", "sirop", "piste"}; 

        // Level 6 Words
        WordManager.instance.word6FR = new List<string>{"abords", "absent", "acadie", "accord", "actuel", "admise", "agacer", "ajouta", "alaska", "algues", "allait", "allant", "ancien", "animal", "arbres", "arides", "arrive", "assaut", "assume", "attire", "aucune", "auront", "autant", "auteur", "autour", "autres", "avocat", "basses", "bassin", "beauce", "berges", "besoin", "binôme", "braves", "breton", "cactus", "cadeau", "canada", "cancer", "cartes", "celles", "certes", "chacun", "change", "chaque", "charge", "chasse", "chauds", "chauve", "chemin", "choisi", "choses", "clades", "claire", "classa", "classe", "client", "climat", "colomb", "colons", "combat", "commun", "compte", "connue", "connus", "contre", "courte", "couvre", "croire", "depuis", "dessus", "devant", "devenu", "devint", "divers", "divisa", "dollar", "domine", "droits", "effets", "empire", "encore", "enfant", "entier", "entrer", "envoie", "espace", "espoir", "esprit", "europe", "exacte", "exclus", "existe", "faible", "femmes", "filles", "fjords", "fleurs", "fleuve", "fonder", "former", "fortes", "fouler", "france", "franco", "froide", "furent", "genres", "glaces", "grande", "grands", "groupe", "guerre", "guider", "habits", "hautes", "hector", "herbes", "hiboux", "hivers", "hommes", "humain", "hurons", "indice", "inuits", "invite", "ironie", "jeunes", "jouera", "langue", "larges", "latine", "lequel", "lettre", "limite", "livres", "locale", "longue", "maison", "marine", "membre", "menace", "mesure", "mettra", "milieu", "mitose", "moeurs", "moines", "moment", "mourra", "naitre", "nation", "nature", "niveau", "nombre", "nommer", "notion", "oeuvre", "office", "offrir", "oppose", "ottawa", "ouvrir", "parois", "partie", "partir", "perdit", "perdre", "permet", "permis", "pertes", "petite", "peuple", "plante", "pleine", "prince", "prises", "prisme", "proche", "profit", "proies", "projet", "propre", "quatre", "racine", "radial", "raison", "rapide", "rappel", "rayons", "refuge", "relier", "rempli", "rendre", "repose", "retire", "retour", "revenu", "revoit", "revues", "rigide", "rouges", "routes", "royale", "russie", "sainte", "saints", "saison", "savane", "savoir", "savons", "second", "semble", "serait", "seront", "seules", "sexuel", "sienne", "soient", "soldat", "soleil", "source", "souris", "suivie", "survie", "survit", "taille", "tandis", "taxons", "telles", "tenant", "termes", "terres", "thalle", "tissus", "toutes", "traces", "traite", "tribus", "unique", "vacant", "valide", "veille", "vertes", "viking", "villes", "vision", "visite", "vivant", "voient", "voyage", "vrille", "largue", "forger", "doutes", "broche", "fautes", "sourie", "suivit", "lutins", "foires", "salons", "plages", "paires", "ventes", "tertes", "fibres", "tuteur", "parent", "pistes", "potion", "paille"}; 

        // Level 7 Words
        WordManager.instance.word7FR = new List<string>{"absence", "accorde", "actuels", "adapter", "adultes", "agiront", "alberta", "alliant", "analyse", "anciens", "anglais", "animale", "animaux", "antille", "appeler", "appelle", "apporte", "appuyer", "arbuste", "article", "assista", "assurer", "atteint", "auteurs", "avaient", "basques", "bateaux", "berceau", "blottie", "bouleau", "calotte", "carbone", "celsius", "central", "centres", "certain", "cession", "chacune", "chaleur", "chenaux", "chinois", "cireuse", "civiles", "classer", "classes", "climats", "codifie", "colonie", "combine", "commune", "complet", "compris", "compter", "concert", "concret", "conduit", "conflit", "confond", "conseil", "contact", "contenu", "contour", "contrer", "corbeau", "couleur", "courant", "coureur", "coutume", "couvent", "couvert", "crapaud", "cryptes", "culture", "demeure", "dernier", "dessein", "dessous", "devenir", "devenus", "devient", "devrait", "diamant", "dioxyde", "diplôme", "diriger", "disparu", "dissout", "diviser", "doivent", "donnons", "dorsale", "emploie", "endroit", "ensuite", "environ", "erreurs", "eskimos", "espaces", "espagne", "estival", "eurasie", "exactes", "exemple", "explore", "facteur", "faisant", "famille", "feuille", "floride", "fondent", "fondera", "forment", "froides", "gestion", "glandes", "globale", "graines", "grandes", "grandir", "groupes", "guerres", "honneur", "humaine", "humides", "immense", "importe", "inconnu", "indiens", "indique", "intimes", "inverse", "italien", "juillet", "justice", "laineux", "langues", "largeur", "laurent", "leaders", "licence", "lierres", "limiter", "limites", "lipides", "londres", "longues", "lorsque", "maintes", "malades", "manuels", "marines", "marquis", "martyrs", "massive", "mauvais", "menaces", "mesures", "mettent", "mexique", "milieux", "million", "mission", "moderne", "modifie", "monnaie", "mousses", "moyenne", "nations", "navales", "navigua", "navigue", "navires", "nommera", "notions", "nouveau", "obtenir", "obtenus", "octobre", "oiseaux", "ontario", "organes", "origine", "ouvrage", "ouvrant", "parfois", "partage", "parties", "partout", "passage", "passant", "passent", "pendant", "perdent", "perdure", "petites", "peupler", "peuples", "peuvent", "plantes", "plateau", "plupart", "polaire", "portant", "pousser", "pouvoir", "premier", "prendra", "prendre", "presque", "proches", "profond", "propose", "propres", "publier", "puisque", "racines", "rapides", "ravages", "recevra", "reconnu", "rejette", "reliant", "remises", "remonte", "remplis", "rendait", "rendant", "reprend", "retenir", "rhizome", "rigides", "rosette", "royaume", "sapiens", "sauvage", "science", "scorbut", "seconde", "secours", "section", "servant", "simples", "situait", "soigner", "solaire", "soldats", "sourire", "soutien", "souvent", "stocker", "stomate", "suffixe", "suivant", "suivent", "surface", "surtout", "syntaxe", "tableau", "tailles", "tentent", "terrain", "tombent", "touffes", "toundra", "travaux", "troupes", "trouver", "typique", "univers", "utilisa", "utilise", "vacants", "varient", "vicaire", "vikings", "village", "visiter", "vitesse", "vivants", "voyages", "chevaux", "dorment", "tuteurs", "chambre", "charges", "parents", "nasales"}; 

        // Level 3 English Words 
        WordManager.instance.word3AN = new List<string>{"ace", "act", "add", "age", "ago", "aid", "aim", "air", "ale", "all", "alt", "amp", "and", "ane", "ant", "any", "ape", "apt", "arc", "are", "arm", "art", "ask", "ate", "axe", "aye", "bad", "bag", "ban", "bar", "bay", "bed", "bee", "beg", "ben", "bet", "bid", "big", "bin", "bio", "bit", "boa", "bob", "bot", "bow", "box", "boy", "bra", "bro", "bug", "bum", "bun", "bus", "but", "buy", "bye", "cab", "cam", "can", "cap", "car", "cat", "cog", "cop", "cot", "cow", "cox", "coy", "cry", "cub", "cue", "cup", "cut", "dad", "dan", "day", "del", "dev", "dew", "did", "die", "dif", "dig", "dim", "din", "doc", "doe", "dog", "dot", "dow", "dry", "dub", "due", "dug", "duo", "dye", "ear", "eat", "egg", "ego", "elf", "elm", "emu", "end", "eon", "era", "eve", "eye", "fab", "fad", "fag", "fan", "far", "fat", "fax", "fay", "fed", "fee", "few", "fig", "fin", "fit", "fix", "flu", "fly", "fog", "foh", "for", "fox", "foy", "fry", "fun", "fur", "gag", "gal", "gap", "gas", "gee", "gel", "get", "gem", "gig", "gin", "god", "got", "gum", "gun", "guy", "gym", "had", "ham", "has", "hat", "hay", "her", "hex", "hey", "hic", "hid", "him", "hip", "his", "hit", "hop", "hot", "how", "hub", "hue", "hug", "ice", "icy", "ill", "ink", "inn", "ion", "its", "jab", "jag", "jam", "jar", "jaw", "jig", "job", "joe", "joy", "jug", "key", "kid", "kin", "kir", "kit", "lab", "lad", "lag", "lap", "law", "lay", "led", "leg", "let", "lib", "lid", "lie", "lip", "log", "lot", "low", "lux", "mac", "mad", "mag", "man", "map", "mat", "max", "may", "med", "men", "mic", "mid", "mig", "mix", "mom", "mud", "mug", "nag", "nap", "net", "new", "nil", "nor", "not", "now", "nun", "nut", "oak", "oar", "oat", "obe", "odd", "ode", "off", "oil", "oka", "old", "ole", "one", "ope", "orb", "orc", "ore", "ose", "our", "out", "owe", "owl", "own", "pad", "pal", "pan", "par", "paw", "pay", "pea", "pee", "peg", "pen", "per", "pet", "pew", "pic", "pie", "pig", "pin", "pit", "ply", "pod", "poh", "pop", "pot", "pow", "pro", "pry", "pub", "pug", "pur", "put", "rad", "rag", "ram", "rap", "rat", "raw", "ray", "red", "ref", "reg", "rev", "rid", "rig", "rim", "rip", "rob", "rod", "rom", "row", "rub", "rug", "sad", "sat", "saw", "sax", "say", "sea", "sec", "see", "set", "sew", "she", "shy", "sin", "sir", "sit", "six", "ski", "sky", "sly", "son", "sos", "sow", "sox", "soy", "spa", "spy", "sub", "sue", "sum", "sun", "syn", "tab", "tag", "tan", "tao", "tap", "tar", "taw", "tax", "tea", "ted", "tee", "tel", "tew", "the", "tho", "tic", "tie", "tip", "toe", "ton", "too", "top", "tow", "toy", "try", "tub", "tug", "tux", "two", "tye", "ugh", "uke", "ump", "ups", "urn", "use", "vac", "van", "var", "vat", "vet", "vex", "via", "vis", "vow", "vox", "wad", "wag", "wan", "wap", "war", "was", "wax", "way", "web", "wed", "wet", "who", "why", "wig", "win", "wiz", "wok", "won", "wow", "yag", "yam", "yaw", "yay", "yen", "yep", "yes", "yet", "yin", "yip", "you", "yum", "zag", "zap", "zed", "zig", "zip", "zoo", "awe"}; 

        // Level 4 English Words 
        WordManager.instance.word4AN = new List<string>{"able", "abys", "aces", "acid", "acne", "acre", "acts", "adds", "aeon", "aero", "agee", "ager", "aids", "aims", "airs", "alfa", "ally", "aloe", "also", "alto", "alts", "ante", "anti", "ants", "aped", "apes", "apex", "apps", "aqua", "arch", "arcs", "area", "ares", "arid", "arms", "army", "arts", "atom", "aunt", "aura", "auto", "avid", "away", "axel", "axes", "axis", "axle", "babe", "baby", "bach", "back", "bags", "bail", "bait", "bake", "bald", "bale", "balk", "ball", "balm", "band", "bang", "bank", "bans", "barb", "bard", "bare", "barf", "bark", "bars", "base", "bash", "bass", "bath", "bats", "baud", "bays", "bead", "beam", "bean", "bear", "beat", "beds", "beef", "been", "beep", "beer", "bees", "begs", "bell", "belt", "bend", "bent", "best", "beta", "bets", "bias", "bids", "bike", "bill", "bind", "bins", "bios", "bird", "bite", "bits", "blew", "blob", "blog", "blow", "blue", "blur", "boar", "boat", "bock", "body", "boil", "bold", "bolt", "bomb", "bond", "bone", "book", "boom", "boot", "bore", "born", "boss", "both", "bots", "bowl", "bows", "boys", "bozo", "brag", "brew", "brio", "bros", "brow", "buck", "buds", "bugs", "bulb", "bulk", "bull", "bump", "bums", "buns", "bunt", "burn", "burp", "bush", "bust", "busy", "buys", "buzz", "byte", "cabs", "cafe", "cage", "cake", "call", "calm", "came", "camp", "cams", "cans", "cant", "cape", "caps", "card", "care", "cars", "cart", "case", "cash", "cast", "cats", "cave", "ceil", "cell", "cent", "char", "chat", "chef", "chew", "chic", "chin", "chip", "chop", "chow", "chum", "ciao", "cine", "city", "clam", "clan", "clap", "claw", "clip", "club", "clue", "coat", "coax", "code", "coed", "coil", "coin", "cold", "cols", "colt", "comb", "come", "cone", "cook", "cool", "coop", "cops", "copy", "cord", "core", "cork", "corn", "cost", "cove", "cowl", "cows", "cozy", "crab", "crap", "crew", "crop", "crow", "cube", "cubs", "cues", "cult", "cups", "cure", "curl", "cute", "cuts", "cyan", "dads", "damn", "damp", "dare", "dark", "darn", "dart", "dash", "data", "date", "dawn", "days", "daze", "dead", "deaf", "deal", "debt", "deck", "deep", "deer", "defy", "deli", "deny", "desk", "dial", "dice", "died", "dies", "diet", "diff", "digs", "dill", "dime", "dine", "ding", "dino", "dirt", "disc", "dish", "disk", "diva", "dive", "dock", "docs", "doer", "does", "dogs", "doll", "dome", "done", "doom", "door", "dope", "dose", "dots", "down", "doze", "drab", "drag", "draw", "drew", "drop", "drum", "dual", "duck", "dude", "duel", "dues", "duet", "dull", "dumb", "dump", "dune", "dunk", "duos", "dust", "duty", "each", "earn", "ears", "ease", "east", "easy", "eats", "echo", "edge", "edgy", "edit", "eggs", "else", "emit", "ends", "envy", "epic", "etch", "euro", "even", "ever", "evil", "exam", "exec", "exit", "expo", "eyed", "face", "fact", "fade", "fail", "fair", "fake", "fall", "fame", "fans", "fare", "farm", "fart", "fast", "fate", "fear", "feat", "feed", "feel", "fees", "feet", "fell", "felt", "file", "fill", "film", "find", "fine", "fire", "firm", "fish", "fist", "fits", "five", "flap", "flat", "flaw", "fled", "flew", "flex", "flip", "flow", "foam", "fogs", "foil", "fold", "folk", "font", "food", "fool", "foot", "fork", "form", "foul", "four", "frag", "free", "frog", "from", "fuel", "full", "fund", "funk", "furs", "fury", "fuse", "gags", "gain", "gala", "gang", "gape", "gaps", "gate", "gave", "gear", "geek", "gems", "gift", "giga", "gigs", "girl", "give", "glad", "glam", "glow", "glue", "goal", "goat", "goes", "gold", "golf", "gone", "good", "goon", "gore", "grab", "gray", "grew", "grey", "grid", "grow", "gums", "guns", "guru", "guys", "hack", "hail", "hair", "half", "hall", "halo", "halt", "hand", "hang", "hard", "harm", "harp", "hash", "hate", "hats", "have", "haze", "head", "heal", "heap", "hear", "heat", "heel", "hell", "help", "hero", "hide", "high", "hike", "hill", "hire", "hiss", "hits", "hive", "hoax", "hogs", "hold", "hole", "home", "hood", "hook", "hoop", "hope", "horn", "hose", "host", "hour", "huge", "hugs", "hump", "hung", "hunt", "hurl", "hurt", "hush", "hymn", "hype", "iced", "ices", "icon", "idea", "idem", "idle", "idol", "ills", "inch", "info", "inks", "inky", "inns", "into", "ions", "iota", "iris", "iron", "isle", "item", "sour", "gulf", "riff", "bunk", "vest", "lamp", "wars", "seal", "mend", "fend", "land"}; 

        // Level 5 English Words 
        WordManager.instance.word5AN = new List<string>{"prout", "about", "above", "abuse", "added", "adult", "after", "ahead", "aided", "aimed", "alley", "allow", "alone", "along", "among", "ample", "anglo", "ansel", "apart", "apple", "april", "areas", "armed", "asian", "aside", "avoid", "barth", "based", "bases", "basic", "basin", "basis", "beach", "beans", "began", "being", "below", "bills", "birch", "birds", "birth", "black", "bloom", "borne", "bract", "broad", "broke", "built", "calla", "cards", "cases", "cause", "ceded", "cells", "chain", "chief", "china", "circa", "civil", "class", "close", "coast", "color", "comes", "corps", "costs", "could", "court", "crash", "creed", "crime", "crops", "cross", "crown", "crows", "cycle", "daisy", "dance", "dated", "death", "deist", "donor", "draft", "dream", "drift", "drive", "druid", "eagle", "early", "ended", "enjoy", "equal", "essay", "ethic", "event", "every", "exist", "faced", "facto", "falls", "farms", "fauna", "ferns", "fever", "fifth", "final", "first", "fitch", "fleet", "flesh", "float", "flora", "flour", "foods", "force", "forms", "found", "freed", "fried", "fries", "fruit", "fully", "fused", "gains", "genes", "gifts", "given", "gives", "goods", "grade", "grain", "grand", "grant", "grass", "great", "greek", "green", "gross", "group", "grown", "grows", "guard", "heart", "heavy", "hence", "hills", "holds", "hours", "house", "human", "humid", "idiom", "image", "index", "india", "inner", "intra", "irish", "japan", "joint", "juice", "kinds", "kitty", "known", "labor", "lakes", "lands", "large", "later", "latin", "lease", "least", "leave", "legal", "level", "light", "lives", "local", "locus", "lower", "maine", "maize", "major", "majus", "makes", "males", "maple", "march", "match", "mayor", "means", "meets", "metro", "miles", "mimic", "model", "moody", "moral", "moths", "mount", "moved", "music", "named", "names", "needs", "never", "newer", "newly", "night", "nobel", "north", "novel", "occur", "ocean", "often", "older", "onset", "order", "organ", "other", "outer", "ovary", "ovule", "owing", "owned", "paris", "parks", "parts", "party", "pasta", "peace", "peaks", "pearl", "pelts", "petal", "phase", "pizza", "place", "plain", "plant", "plays", "point", "polar", "polls", "posed", "power", "prize", "prone", "proof", "prose", "proxy", "purse", "pygmy", "quine", "radio", "range", "rapid", "rates", "ratio", "rawls", "refer", "right", "river", "rocky", "roman", "roots", "rorty", "roses", "rough", "royal", "ruled", "salad", "sales", "saxon", "scale", "scene", "scent", "seats", "seeds", "sense", "sepal", "serve", "seven", "shall", "shape", "share", "ships", "shoot", "short", "shown", "shows", "showy", "sides", "since", "slave", "small", "smell", "songs", "south", "space", "spain", "spent", "split", "spoke", "staff", "stage", "stalk", "start", "state", "steam", "stems", "steps", "stile", "still", "stood", "stops", "study", "style", "sugar", "surge", "sweet", "syrup", "tacos", "taxes", "taxon", "tears", "tends", "tenth", "terms", "their", "there", "these", "third", "those", "three", "thure", "times", "titan", "title", "today", "topic", "torus", "total", "trade", "trail", "treat", "trees", "trend", "trial", "trips", "trust", "tubes", "twain", "twice", "tying", "types", "under", "union", "units", "until", "upper", "urban", "urged", "usage", "using", "usual", "value", "visit", "vital", "voice", "votes", "waldo", "wares", "wasps", "water", "waves", "weeds", "wheat", "where", "which", "whigs", "while", "white", "whole", "whorl", "whose", "wider", "wings", "woman", "women", "woods", "words", "works", "world", "worth", "would", "years", "yield", "lamps", "skill", "spill", "sirup", "farts", "mends", "fends"}; 

        // Level 6 English Words 
        WordManager.instance.word6AN = new List<string>{"abroad", "absent", "abuses", "across", "active", "actual", "adnate", "adults", "advent", "agency", "agenda", "alaska", "allied", "allies", "almost", "alpine", "always", "amtrak", "animal", "anther", "apical", "appear", "armory", "around", "assist", "attack", "attend", "august", "author", "ballet", "barnum", "battle", "beauty", "became", "become", "before", "begins", "behind", "belief", "belong", "bering", "beside", "better", "bhutan", "biotic", "births", "blacks", "blamed", "bodies", "bottom", "bracts", "branch", "bridge", "bright", "budget", "burden", "bureau", "butler", "called", "canada", "canals", "cannot", "cantor", "capita", "carpel", "carved", "cattle", "caucus", "census", "center", "cereal", "chance", "change", "checks", "chiefs", "choose", "church", "cities", "claims", "clones", "coffee", "colony", "colors", "common", "convey", "copies", "cornel", "corpus", "cotton", "county", "courts", "cousin", "covert", "cowell", "create", "credit", "crimes", "critic", "custom", "darwin", "dearth", "deaths", "debate", "decade", "defeat", "defend", "degree", "depend", "derive", "desert", "design", "detail", "dining", "dinner", "direct", "dishes", "divide", "dotted", "double", "drinks", "driven", "drying", "dubbed", "duncan", "during", "duties", "eakins", "earned", "easier", "easter", "eating", "effort", "either", "eleven", "empire", "ending", "energy", "ensure", "entity", "ethnic", "europe", "except", "expand", "extend", "factor", "failed", "fairly", "family", "faster", "fellow", "female", "fields", "figure", "fiscal", "fleets", "floral", "flower", "forces", "formal", "format", "formed", "former", "fossil", "fought", "fourth", "freely", "french", "fueled", "fusion", "gained", "gallup", "gather", "geneva", "genres", "giving", "glands", "global", "grains", "grants", "ground", "groups", "growth", "guides", "habeas", "habits", "halves", "handed", "handle", "harbor", "having", "health", "helped", "higher", "highly", "hollow", "hoover", "humans", "hybrid", "ideals", "images", "impact", "income", "induce", "influx", "inland", "insect", "inside", "intake", "irving", "island", "issues", "itself", "jailed", "joined", "judges", "killed", "latter", "launch", "leader", "league", "leased", "leaves", "letter", "levels", "levied", "likely", "lilium", "limits", "little", "living", "loving", "lowest", "lumber", "mainly", "making", "mammal", "manned", "manner", "maples", "marine", "market", "master", "matter", "mature", "medium", "member", "method", "middle", "mimics", "mining", "modern", "mojave", "mostly", "mother", "moylan", "murder", "muster", "mutant", "namely", "nation", "native", "nature", "nearly", "nectar", "normal", "number", "occurs", "office", "oldest", "opened", "orange", "orchid", "oregon", "organs", "origin", "others", "ovules", "passed", "peaked", "peirce", "pelosi", "people", "period", "petals", "phrase", "pistil", "placed", "places", "plains", "plants", "played", "plural", "poetry", "points", "police", "policy", "polish", "pollen", "porter", "powers", "prefer", "prison", "proved", "public", "pushed", "racial", "radial", "ranged", "ranges", "ranked", "rarely", "rather", "ratify", "rating", "reason", "recent", "record", "reform", "regime", "region", "remain", "remove", "report", "reside", "rested", "result", "retain", "review", "reward", "rights", "rotate", "rotten", "ruling", "scents", "school", "scotch", "search", "second", "secure", "seized", "senate", "sepals", "series", "serves", "shaped", "shapes", "shared", "shinto", "shoots", "showed", "sierra", "signal", "signed", "simple", "simply", "single", "sister", "slaves", "soared", "social", "sought", "source", "sowell", "spends", "spiral", "spoken", "spores", "spread", "square", "squash", "stages", "stated", "states", "statue", "status", "steady", "sticky", "stigma", "stocks", "street", "strike", "strong", "struck", "styles", "sudden", "supply", "survey", "symbol", "system", "taking", "taught", "tended", "termed", "terror", "theory", "things", "though", "throat", "tissue", "tongue", "topped", "total ", "toward", "traded", "trails", "traits", "travel", "treaty", "trials", "tribal", "tribes", "troops", "tucson", "turkey", "twelve", "unable", "unique", "unisex", "united", "unless", "unrest", "values", "varied", "varies", "versus", "viewed", "virgin", "vision", "visits", "visual", "voided", "voting", "voyage", "warhol", "warsaw", "weekly", "white ", "whites", "whorls", "widely", "winner", "within", "worker", "wright"}; 

        // Level 7 English Words 
        WordManager.instance.word7AN = new List<string>{"abiotic", "account", "acreage", "actions", "adapted", "adopted", "affairs", "against", "airline", "airport", "airways", "alcohol", "allergy", "allowed", "amended", "america", "amerigo", "amounts", "ancient", "animals", "annexed", "another", "anthers", "appeals", "appears", "approve", "aquatic", "article", "asimina", "aspects", "assigns", "attacks", "attract", "authors", "average", "avoided", "balance", "bargain", "bearing", "because", "becomes", "beneath", "benefit", "between", "bicycle", "billion", "borders", "bretton", "british", "broaden", "broader", "broadly", "brought", "buffalo", "busiest", "cabinet", "caloric", "capable", "capital", "capitol", "carpels", "carried", "carrier", "carrion", "cascade", "causing", "centers", "central", "century", "certain", "cession", "changed", "changes", "charged", "charity", "charter", "chicken", "chomsky", "citizen", "claimed", "classes", "climate", "closely", "cluster", "coastal", "college", "colonie", "colored", "compact", "complex", "compose", "concern", "conduct", "connate", "consist", "contact", "control", "copland", "council", "counted", "country", "couples", "crateva", "created", "cuisine", "culprit", "culture", "current", "dealing", "debates", "decades", "decline", "defense", "defined", "degrees", "delillo", "density", "depends", "derived", "derives", "descent", "deserts", "designs", "despite", "destiny", "details", "develop", "devised", "diagram", "differs", "disease", "diverse", "divided", "dollars", "doubled", "draught", "earners", "eastern", "ecology", "economy", "effects", "elected", "emerged", "emerson", "enclose", "enforce", "engaged", "english", "ensuing", "ensures", "entered", "equally", "estates", "evolved", "exactly", "example", "existed", "exposed", "extends", "extinct", "extreme", "factors", "falling", "farmers", "farming", "farther", "fashion", "fastest", "fathers", "feather", "feature", "federal", "fertile", "fiction", "figures", "finally", "finance", "firearm", "fishing", "flaring", "florets", "flowers", "follows", "forbids", "foreign", "forests", "forming", "formula", "fossils", "founded", "fragile", "freedom", "further", "gateway", "gazette", "general", "genetic", "grained", "granted", "grasses", "greater", "greatly", "growing", "hartley", "heavily", "helping", "highest", "highway", "history", "housing", "however", "hunting", "illegal", "imports", "imposed", "include", "indians", "initial", "inmates", "insects", "instead", "insular", "involve", "islands", "january", "joining", "justice", "keeping", "killing", "kingdom", "kooning", "largely", "largest", "leaders", "leading", "letters", "liberal", "liberty", "limited", "linking", "located", "logging", "longest", "looking", "managed", "mandate", "marbury", "markets", "married", "maximal", "meaning", "measles", "mediate", "meeting", "melting", "members", "methods", "midtown", "midwest", "mikhail", "million", "mimicry", "minimal", "minimum", "monthan", "mounted", "murders", "musical", "mutants", "mystery", "nations", "natives", "natural", "neither", "neutral", "nuclear", "numbers", "obesity", "obvious", "oceanic", "offices", "ongoing", "opposed", "orchids", "outlays", "outlets", "outside", "overall", "pacific", "parties", "passage", "passing", "pathway", "pattern", "payroll", "peloric", "penalty", "peonies", "percent", "perfect", "persons", "phoenix", "pigweed", "plucked", "pointed", "popular", "possums", "poverty", "prairie", "prenner", "present", "pressed", "primary", "prisons", "private", "problem", "process", "produce", "product", "program", "protect", "protein", "provide", "purpose", "pynchon", "quality", "radical", "ragweed", "ranking", "rapidly", "realist", "reasons", "receipt", "receive", "recipes", "redroot", "reduced", "reforms", "refused", "regimes", "regions", "regular", "remains", "removal", "removed", "replace", "reports", "reptile", "require", "revenue", "revival", "roaring", "roasted", "rockies", "rolling", "roughly", "rulings", "running", "samples", "scatter", "scented", "schools", "section", "seeking", "sending", "service", "serving", "setting", "settled", "seventh", "several", "sharing", "sheriff", "shocked", "shorter", "showing", "signals", "signing", "similar", "sitting", "slavery", "slipper", "society", "sources", "spanned", "sparked", "speaker", "special", "species", "spurred", "stamens", "station", "sterile", "stigmas", "streams", "stretch", "student", "studied", "studies", "subject", "suburbs", "success", "sugared", "suggest", "support", "supreme", "surplus", "survive", "symbols", "systems", "tallest", "teenage", "theater", "thistle", "thoreau", "thought", "through", "tissues", "tobacco", "tornado", "tourism", "towards", "traders", "transit", "treated", "triloba", "tubular", "tuition", "twelfth", "typical", "uniform", "unknown", "upwards", "usually", "vacancy", "variety", "various", "vectors", "venison", "version", "victory", "violent", "visible", "warfare", "warming", "wartime", "wealthy", "weapons", "weather", "welfare", "western", "whereas", "wherein", "whether", "whitman", "whorled", "widowed", "winners", "wishing", "without", "woodrow", "working", "writers", "writing", "written", "yearend", "younger"}; 

    }


#region Game Commands
    /// <summary>
    /// Public methods used by Main Menu
    /// </summary>
    // Start a new Game
    public void StartGame() {

        // Reset the speed
        gameState.currentSpeed = unitarySpeed;

        // Reset nb of words to 0 
        gameState.wordCounter = 0;

        // Reset current score to 0
        gameState.currentScore = 0;

        // Reset Words for new Game
        WordManager.instance.ResetWordUsed();

        // Make sure all platform are removed
        RemoveAllPlatform();
        // A run is reset in a fixed order: platforms are removed before AddPlatform runs further
        // down, because AddPlatform treats an empty list as the start of a game and makes its
        // platform current. The missed-word flag is cleared so no animation starts in the new run.
        mustAnimateMissed = false; 

        // Set Level Back to 0
        gameState.currentLevel = 0;

        // Set number of life
        if (gameState.hasLifePlus1) {
            // hasLifePlus1 is consumed here: the game starts with three lives instead of two, and
            // the ad counter returns to its full value of 3, so CheckAdsCounter needs three more
            // calls before it returns true.
            PlayerPrefs.SetInt("adsCounter", 3); // the second game with a +1 life is not counted as ad-restarted
            gameState.hasLifePlus1 = false;
            gameState.lifeCounter = 3;
        }
        else {
            gameState.lifeCounter = 2;
        }

        // Reset the game 
        gameState.gameOver = false;
        // Clearing gameOver switches Update back to its play branch; the jump and death flags are
        // cleared and the cat is reset to the idle pose.
        gameState.inMenu = false;
        catIsDying = false;
        catIsJumping = false;
        catJumpFrame = 0;
        setActiveCat(csIdle);

        // Remove appearance of multipliers 
        oldMultiplier = 0;
        // oldMultiplier 0 matches no band, so the first play frame always shows the indicator of
        // the current band.
        HideAllMultiplier();

        // Show Game UI
        gameUI.Show();

        // Add platform
		isFirstPlatform = true;
		// isFirstPlatform must be true before AddPlatform so the first platform can open its
		// tutorial; AddPlatform clears it again and also replaces the currentSpeed set above with
		// the first word's gameSpeed.
		isInTutorial = false;    // Reset tutorial lock
        oldTutorial = 0;
        AddPlatform();

        // Reset counter to chance chance bonus
        chanceCounter = 0;

        // Clearing alreadyPlayWaterSound lets PlayCatWater sound once more when this game ends.
        PlayButtonClick();
        alreadyPlayWaterSound = false;
        dyingReason = drUndefined;      // We don't know yet if we will still be alive..
    }

    /// <summary>
    /// Game Over 
    /// </summary>
    /// 
    public void GameOver() {
        // Save platform bracing last word
        ShowMissedWord(); 

        // Change cat sprite
        gameState.gameOver = true;
        // ShowMissedWord runs first because it copies the current platform's word; gameOver then
        // switches Update into its falling branch, and the life count is forced to 0 for the UI.
        gameState.lifeCounter = 0;
        gameUI.UpdateGameUI();

        // Clear clickable letter 
        clickableLetterZoneScript.ClearLetter();

        // Clear multiplier
        HideAllMultiplier();

        PlayGameOver();

        // The dying pose is placed on the current platform at the same X offset Update uses while
        // following, and its first fall step equals the platform speed at the moment of death.
        catIsDying = true;
        PlayCatDying();
        setActiveCat(csDying);
        gameState.currentCat.transform.position = new Vector3(gameState.currentPlatform.transform.position.x + gameState.currentScript.myHalfWidth, gameState.currentPlatform.transform.position.y, gameState.currentPlatform.transform.position.z); 
        catDY = gameState.currentSpeed; 

        // We explode every platform
        foreach (GameObject gObj in gameState.platformList)
        {
            // Only platforms in the list explode; the copy made by ShowMissedWord is not in the
            // list, so it survives to be animated.
            PhysicalPlatform pScript = gObj.GetComponent<PhysicalPlatform>();
            pScript.Explode();
        }

        // Post Data to Cloud
        SetWordCounter(gameState.wordCounter);
        // Adds this game's words to the lifetime total, posts this game's score, and posts the
        // all-time leaderboard score to Facebook rather than this game's score.
        PostScore(gameState.currentScore, playerState.myPlayerId);
        PostScoreToFacebook(gameState.hiScore.scoreAllTime);
    }
    #endregion

    #region Sound Generator

    /// <summary>
    /// Each Play method does nothing unless playerState.sound equals 1, and plays its clip at full
    /// volume through soundSource without stopping clips already playing.
    /// </summary>
    public void PlayButtonClick() {
        if (playerState.sound == 1) {
            soundSource.PlayOneShot(buttonClick, 1.0f);
        }
    }
    public void PlayChanceAdd() {
        if (playerState.sound == 1) {
            soundSource.PlayOneShot(chanceAdd, 1.0f);
        }
    }

    public void PlayLetterDiscover() {
        if (playerState.sound == 1) {
            soundSource.PlayOneShot(letterDiscover, 1.0f);
        }
    }

    public void PlayLetterMissed() {
        if (playerState.sound == 1) {
            soundSource.PlayOneShot(letterMissed, 1.0f);
        }
    }

    public void PlayPlatformTurbo() {
        if (playerState.sound == 1) {
            soundSource.PlayOneShot(platformTurbo, 1.0f);
        }
    }

    public void PlayPlatformComplete() {
        if (playerState.sound == 1) {
            soundSource.PlayOneShot(platformComplete, 1.0f);
        }
    }
      
    public void PlayGameOver() {
    } 

    public void PlayTutorialShow() {
        if (playerState.sound == 1) {
            soundSource.PlayOneShot(tutorialShow, 1.0f);
        }
    }

    public void PlayCatDying() {
        if (playerState.sound == 1) {
            soundSource.PlayOneShot(catDying, 1.0f);
        }
    } 

    /// <summary>
    /// Plays at most once per game: Update calls this on every frame the dying cat is below
    /// waterLowY, and the flag stays set until StartGame clears it.
    /// </summary>
    public void PlayCatWater() {
        if (!alreadyPlayWaterSound && playerState.sound == 1) {
            soundSource.PlayOneShot(catWater, 1.0f);
            alreadyPlayWaterSound = true;
        }
    }

    /// <summary>
    /// Random.Range with ints excludes the upper bound, so the roll is 0 to 4; only 1, 2 and 3 play
    /// a clip, so about three jumps in five are heard, each clip one time in five.
    /// </summary>
    public void PlayCatJump() {
        if (playerState.sound == 1) {
            int tempJump = Random.Range(0, 5);
            if (tempJump == 1) {
                soundSource.PlayOneShot(catJump1, 1.0f);
            }
            else if (tempJump == 2) {
                soundSource.PlayOneShot(catJump2, 1.0f);
            }
            else if (tempJump == 3) {
                soundSource.PlayOneShot(catJump3, 1.0f);
            }
        }
    }

    #endregion

    #region Cat Peoperties 

    /// <summary>
    /// Swaps the visible pose: the current sprite's position is saved, that sprite is parked at X
    /// 1000, and the new sprite takes the saved spot. Z starts as 999 as a marker; with no previous
    /// pose it stays 999 and the new sprite is left parked. Example: on jump frame 4 the prejump
    /// sprite's position is saved, it is parked, and Cat3 is moved there.
    /// </summary>
    public void setActiveCat(int tempCat) {
        float px = 0;
        float py = 0;
        float pz = 999f;

        // Don't forget to move back previous cat to 1000
        if (oldCatSprite > -1) {
            // The position is read before setCatSprite parks the old sprite and sets
            // gameState.currentCat to null; the call below then sets currentCat to the new sprite.
            px = gameState.currentCat.transform.position.x; 
            py = gameState.currentCat.transform.position.y;
            pz = gameState.currentCat.transform.position.z;
            setCatSprite(oldCatSprite, false);
        }

        oldCatSprite = tempCat;
        setCatSprite(tempCat, true);

        if (pz != 999f)
            gameState.currentCat.transform.position = new Vector3(px, py, pz);
    }

    /// <summary>
    /// Looks up "Cat" plus the pose number, always parks that object at X 1000 keeping its Z, and
    /// then either makes it gameState.currentCat or sets currentCat to null.
    /// </summary>
    private void setCatSprite(int tempSprite, bool tempEnabled) {

        GameObject tempCat;
        tempCat = GameObject.Find("Cat" + tempSprite);
        tempCat.transform.position = new Vector3(1000, 0, tempCat.transform.position.z);

        if (tempEnabled) {
            gameState.currentCat = tempCat;
        } else {
            gameState.currentCat = null;
        }
    }

    #endregion

    #region Platform Managment 

    // Shows the platform with the last valid sequence + fall it down
    private void ShowMissedWord() {
        // When the player wasn't pay attention
        GameObject newPlatform;
        // Builds a separate copy at the origin and then moves it onto the current platform. It is
        // parented to the camera like live platforms but never joins platformList, so Update does
        // not move it and GameOver's explosions skip it.
        newPlatform = Instantiate(physicalPlatform, new Vector3(0, 0, 34f), Quaternion.identity) as GameObject;
        newPlatform.transform.parent = Camera.main.transform; // Attach Platform to the camera

        PhysicalPlatform newPlatformScript = newPlatform.GetComponent<PhysicalPlatform>();
        newPlatformScript.isComplete = false;

        // Both hidden positions are set to -1 on the current word object itself before BuildWord,
        // so the copy is built from a word that marks no hidden letters.
        gameState.currentScript.myWord.hiddenLetterPos1 = -1;
        gameState.currentScript.myWord.hiddenLetterPos2 = -1;
        newPlatformScript.BuildWord(gameState.currentScript.myWord);
        
        // Change position to the current platform position 
        newPlatform.transform.position = new Vector3(gameState.currentPlatform.transform.position.x, gameState.currentPlatform.transform.position.y, gameState.currentPlatform.transform.position.z);
        gameState.currentMissed = newPlatform;

        // Read by Update's game-over branch on the next frame, which starts the bounce tween on
        // currentMissed.
        mustAnimateMissed = true;       // Platform Dying Animation
    }

    // Add a new platform with a new word at the top of the level
    public void AddPlatform() {
        GameObject newPlatform;

        // Every platform starts at respawnY and Z 34 under the camera, built from the next word
        // WordManager hands out.
        newPlatform = Instantiate(physicalPlatform, new Vector3(0, respawnY, 34f), Quaternion.identity) as GameObject;
        newPlatform.transform.parent = Camera.main.transform; // Attach Platform to the camera

        PhysicalPlatform newPlatformScript = newPlatform.GetComponent<PhysicalPlatform>();
        newPlatformScript.isComplete = false;
        newPlatformScript.BuildWord(WordManager.instance.GetNextWord());

        // If it's the first platform on screen, we stored it's character + reveal the letter to search
        // Else, we need to find it's previous neighbour y pos to build the new position.
        if (gameState.platformList.Count < 1)
        {
            // This is the first Platform, we store it.
            gameState.currentPlatform = newPlatform;
            // With an empty list the new platform becomes current at once: its word sets the fall
            // speed, it is highlighted, and its letters go to the clickable zone.
            gameState.currentScript = newPlatformScript;
            gameState.currentSpeed = newPlatformScript.myWord.gameSpeed;
            gameState.currentScript.HiLitePlatform(true);
            clickableLetterZoneScript.ShowLetter(gameState.currentScript.myWord);
        }
        else
        {
            // Previously created platform
            float newY = gameState.platformList[gameState.platformList.Count - 1].transform.position.y + platformOffset;
            // Later platforms are stacked platformOffset above the newest one rather than at
            // respawnY, so the spacing stays even. Example: newest at 4.9 with an offset of 2.5
            // puts the new one at 7.4.
            newPlatform.transform.position = new Vector3(newPlatform.transform.position.x, newY, newPlatform.transform.position.z);
        }
        // Appended after its position is set, so the list stays ordered from lowest to highest
        // platform.
        gameState.platformList.Add(newPlatform);

        // Show the tutorial if platform has a valid value
        if (gameState.currentScript.myWord.tutorialToShow > -1 && isFirstPlatform)
            SetActiveTutorial(gameState.currentScript.myWord.tutorialToShow);

        // Only the first platform of a game can open a tutorial here, reading currentScript, which
        // for that platform is the new one; later tutorials open from SwitchToNextPlatform.
        isFirstPlatform = false;
    }

    // Make current platform as completed
    public void CompleteCurrentPlatform() {
        // Scores before switching, because AddScore needs the completed platform's Y and
        // SwitchToNextPlatform replaces currentPlatform. The clickable letters are cleared before
        // SwitchToNextPlatform shows the next word's letters.
        gameState.currentScript.SetComplete();
        clickableLetterZoneScript.ClearLetter();

        // Launch sound
        PlayPlatformComplete();

        // Add score to player.
        AddScore(gameState.currentScript.myWord.maxScore, gameState.currentPlatform.transform.position.y);

        // Get next platform & word : make it the current. 
        SwitchToNextPlatform();
    }


    // Make the next platform in queue the current platform.   
    public void SwitchToNextPlatform() {
        // If the current platform is the newest, one is appended first so there is always a next
        // platform to switch to.
        if (gameState.currentPlatform == gameState.platformList[gameState.platformList.Count - 1])
            AddPlatform();

        // Find the current platform
        int tempIndex = -1;
        // The search stops one short of the end, since after the append above the current platform
        // is never last; index plus one is then the next platform up.
        for (int i = 0; i < gameState.platformList.Count - 1; i++)
        {
            if (gameState.platformList[i] == gameState.currentPlatform)
            {
                tempIndex = i;
                break;
            }
        }

        // The new current platform takes over highlight, letters and fall speed; the speed change
        // applies from Update's next frame.
        gameState.currentPlatform = gameState.platformList[tempIndex + 1];
        gameState.currentScript = gameState.currentPlatform.GetComponent<PhysicalPlatform>();
        gameState.currentScript.HiLitePlatform(true);
        clickableLetterZoneScript.ShowLetter(gameState.currentScript.myWord);

        // Change game speed
        gameState.currentSpeed = gameState.currentScript.myWord.gameSpeed;

        // Move the cat towards the platform
        catIsJumping = true;
        // Starting a jump resets the frame counter and puts catDivider back to its 999 marker, so
        // Update computes a fresh sideways step for this jump.
        PlayCatJump();
        catJumpFrame = 0;
        catDivider = 999f;

        // Check if next platform is offscreen.
        if (gameState.currentPlatform.transform.position.y > (worldMaxY + 3.2f * platformLetterScale))
        {
            // The threshold is 3.2 platform scales above the view, about 5.28 with worldMaxY 5 and
            // scale 0.0879; Update also makes such a platform fall five times faster until it is
            // in view.
            gameState.currentScore += 50; // Add a 50 pts score for a platform completed correctly but auto-hidden
            PlayPlatformTurbo();
        }

        // Need a new tutorial ?
        if (gameState.currentScript.myWord.tutorialToShow > -1)
        {
            // Unlike AddPlatform, any word that names a tutorial opens it here, whether or not it
            // has been shown before; SetActiveTutorial's own oldTutorial check only stops an
            // immediate repeat of numbered texts.
            SetActiveTutorial(gameState.currentScript.myWord.tutorialToShow);
        }

    }
    // Remove all platform from the collection & hirarchy (Used by GameOver)
    public void RemoveAllPlatform() {
        if (gameState.platformList.Count > 0)
        {
            // Each entry is destroyed and nulled before the list is cleared; Unity completes the
            // destruction at the end of the frame, and an empty list goes straight to Clear.
            for (int i = 0; i < gameState.platformList.Count; i++)
            {
                Destroy(gameState.platformList[i]);
                gameState.platformList[i] = null;
            }
        }
        gameState.platformList.Clear();
    }
    #endregion

    #region Letter Managment

    // apply letter to the current platform and see if it disappear as a "good letter"  or disappearsnt as a "wrong letter" 

    public void ApplyLetterToPlatform(string tempLetter) {
        // Input is lowercased before comparison, so hidden and accepted letters are matched in
        // lowercase; an empty string returns without costing a life.
        tempLetter = tempLetter.ToLower();
        if (tempLetter == string.Empty)
            return;
        // Double letter
        if (gameState.currentScript.myWord.hiddenLetterPos1 != -1)
        {
            // The first hidden position is checked before the second, so with two missing letters
            // the left one must come first; a letter counts if it equals hiddenLetter1 or is
            // contained in acceptedLetter1.
            if (gameState.currentScript.myWord.hiddenLetter1 == tempLetter || gameState.currentScript.myWord.acceptedLetter1.Contains(tempLetter))
            {
                gameState.currentScript.RevealLetter(gameState.currentScript.myWord.hiddenLetterPos1, tempLetter);
                PlayLetterDiscover();

                // With a second letter still hidden the platform stays current; later input
                // reaches the second branch only when hiddenLetterPos1 reads -1, which this method
                // never sets itself.
                if (gameState.currentScript.myWord.hiddenLetterPos2 < 0)
                {
                    // letter is completed
                    CompleteCurrentPlatform();
                }
            }
            else
            {
                // A wrong letter records drMissed and costs one life. Example: a game started with
                // two lives ends on the second wrong letter.
                instance.dyingReason = instance.drMissed;
                RemoveLife();
            }
        }
        else if (gameState.currentScript.myWord.hiddenLetterPos2 != -1)
        {
            if (gameState.currentScript.myWord.hiddenLetter2 == tempLetter || gameState.currentScript.myWord.acceptedLetter2.Contains(tempLetter))
            {
                // Here the sound plays before the reveal, the reverse of the first branch; a
                // correct second letter always completes the platform.
                PlayLetterDiscover();
                gameState.currentScript.RevealLetter(gameState.currentScript.myWord.hiddenLetterPos2, tempLetter);
                CompleteCurrentPlatform();
            }
            else
            {
                instance.dyingReason = instance.drMissed;
                RemoveLife();
            }
        }
        else { 
            // No letter left to find : how been fired ?
        }
    }

    // Active when the letter is wrong
    public void RemoveLife() {
        // Lowers the count and refreshes the UI before the miss sound; reaching 0 or below ends
        // the game, and GameOver sets the count to exactly 0.
        gameState.lifeCounter--;
        UpdateLifeToUI();

        PlayLetterMissed();
       
        if (gameState.lifeCounter < 1)
        {
            GameOver();
        }
    }
    #endregion

    #region System & Tutorial

    // Set true/false The complet game
    public void SetPause(bool tempValue) {
        // A time scale of 0 makes Time.deltaTime 0, so all of Update's deltaTime-scaled motion
        // stops; 1 restores normal time.
        if (tempValue)
            Time.timeScale = 0.0f;
        else
            Time.timeScale = 1.0f;

        isPaused = tempValue;
    }

    /// <summary>
    /// Returns the tutorial number itself while its PlayerPrefs key is missing and -1 once
    /// UpdateTutorial has marked it, so callers compare the result with the number they asked for.
    /// Example: CheckTutorial(7) gives 7 in a first game and -1 afterwards.
    /// </summary>
    public int CheckTutorial(int tempTuto) {
        int tutoValue = PlayerPrefs.GetInt("Tutorial" + tempTuto.ToString(), tempTuto);
        return tutoValue;
    }

    // Set true/false The tutorial screen
    public void SetActiveTutorial(int tempTuto) {
        // 0 closes an open tutorial and always unpauses; SetPause(false) runs even when no
        // tutorial was open.
        if (tempTuto == 0)
        { 
            // If already displayed, we remove it for end of tuto.
            if (oldTutorial > 0)
            {
                tutorialUI.Close();
                oldTutorial = 0;
                isInTutorial = false;
            }
            SetPause(false);
        }
        else
        {
            // Numbers 1, 3, 5, 7 and 9 open their text only when different from the tutorial
            // opened last, so a repeated request does not reopen it; 98 and 99 below open every
            // time.
            if (tempTuto == 1 && oldTutorial != tempTuto)
            {
                tutorialUI.Open("Welcome !\nThe object of the game is simple : save the cat!\n\nPlatforms with words will fall in the water, you must fill in the missing letter in order to complete the word by touching the correct letter. Everytime you complete a platform, the cat will jump on the upper platform. Cats doesn’t like water, keep him away of it !");
            }
            if (tempTuto == 3 && oldTutorial != tempTuto)
            {
                tutorialUI.Open("At the right of the screen, there’s a tiny bar that moves with the platforms, this is the Score Multiplier Bar.\n\nThe higher you complete a platform, the higher your score will be for that platform.\n\nWhen you complete a platform, if the next one is not yet visible, a bonus of 50 points is added to your score.");
            }
            if (tempTuto == 5 && oldTutorial != tempTuto)
            {
                tutorialUI.Open("You will notice that the platforms are not all centered !\n\nIf a platform is at the left of the screen, you must swipe the letter to the left.\n\nIf a platform is at the right of the screen, you must swipe the letter to the right.\n\nOtherwise, just click the letter !");
            }
            if (tempTuto == 7 && oldTutorial != tempTuto)
            {
                tutorialUI.Open("Inside a game, at every 30 words completed, you get an additional chance...");
            }
            if (tempTuto == 9 && oldTutorial != tempTuto)
            {
                tutorialUI.Open("Take care, some platforms can have two missing letters !\n\nIn that case, you must discover and touch both letters to complete the platform.\n\nTake note that letters must be discovered in the correct order, from left to right.");
            }

            if (tempTuto == 99)
            {
                tutorialUI.Open("This is the Life +1 button !\n\nIf you click that button before playing a game, you will get one more life in your next game, giving you more chances to hit the high scores... Click it again to get your free life !");
            }
            if (tempTuto == 98)
            {
                tutorialUI.Open("You already have your bonus life for the next game !\n\nJust start your game normally...");
            }

            // Lock the inputs while in tutorial
            isInTutorial = true;

            // Any non-zero number, even one with no text, sets the input lock, becomes oldTutorial
            // and is marked shown in PlayerPrefs.
            oldTutorial = tempTuto;
            UpdateTutorial(tempTuto);

        }
    }

    /// <summary>
    /// Writes -1 under "Tutorial" plus the number, which CheckTutorial then reports as already
    /// shown.
    /// </summary>
    public void UpdateTutorial(int tempTuto) {
        PlayerPrefs.SetInt("Tutorial" + tempTuto.ToString(), -1);
    }

    /// <summary>
    /// Deletes the marks for 1, 3, 5, 7 and 9 only, so CheckTutorial reports them unshown again;
    /// the marks for 98 and 99 stay.
    /// </summary>
    public void ResetTutorial()
    {
        PlayerPrefs.DeleteKey("Tutorial1");
        PlayerPrefs.DeleteKey("Tutorial3");
        PlayerPrefs.DeleteKey("Tutorial5");
        PlayerPrefs.DeleteKey("Tutorial7");
        PlayerPrefs.DeleteKey("Tutorial9");
    }

    // returns true if it's time to show an advertisement
    public bool CheckAdsCounter() {
        // Counts down a stored value that starts at 3: each call subtracts one and saves it, and
        // the call that reaches 0 stores 3 again and returns true. Example: on a fresh install
        // calls return false, false, true, then the cycle repeats.
        int tempAdsCounter = PlayerPrefs.GetInt("adsCounter", 3);
        tempAdsCounter--;

        if (tempAdsCounter == 0)
        {
            tempAdsCounter = 3;
            PlayerPrefs.SetInt("adsCounter", tempAdsCounter);
            return true;
        }
        else
        {
            PlayerPrefs.SetInt("adsCounter", tempAdsCounter);
            return false;
        }
    }

    // Retrieve & Set Word Counter
    public int GetWordCounter() {
        // Reloads the lifetime total from PlayerPrefs, 0 when never saved, replacing the in-memory
        // value before returning it.
        playerState.globalWordCounter = PlayerPrefs.GetInt("globalWordCounter", 0);
        return playerState.globalWordCounter;
    }

    /// <summary>
    /// Adds to the in-memory total and saves the sum, so the in-memory value must already hold the
    /// saved total for the stored sum to be right.
    /// </summary>
    public void SetWordCounter(int tempLastGameCounter) {
        playerState.globalWordCounter += tempLastGameCounter;
        PlayerPrefs.SetInt("globalWordCounter", playerState.globalWordCounter);
    }

    public string GetPlayerId() {
        // Reloads the id from PlayerPrefs, empty when never set, and stores it in playerState
        // before returning it.
        playerState.myPlayerId = PlayerPrefs.GetString("playerId", string.Empty);
        return playerState.myPlayerId;
    }

    public void SetPlayerId() {
        // Saves whatever id playerState currently holds, empty or not.
        PlayerPrefs.SetString("playerId", playerState.myPlayerId);
    }

    // Update Level Life & Obstacles
    public int GetPlayerLevelFromWord() {
        // Maps the lifetime word total to a level from 1 to 17; each threshold is an exclusive
        // upper bound, and the steps widen as the total grows. Example: 640 is not below 500 but
        // is below 700, giving level 5; exactly 100 gives level 2.
        int tempLevel = 1;
        if (playerState.globalWordCounter < 100) {
            tempLevel = 1;
        } else if (playerState.globalWordCounter < 220) {
            tempLevel = 2;
        } else if (playerState.globalWordCounter < 350) {
            tempLevel = 3;
        } else if (playerState.globalWordCounter < 500) {
            tempLevel = 4;
        } else if (playerState.globalWordCounter < 700) {
            tempLevel = 5;
        } else if (playerState.globalWordCounter < 1000) {
            tempLevel = 6;
        } else if (playerState.globalWordCounter < 1500) {
            tempLevel = 7;
        } else if (playerState.globalWordCounter < 2250) {
            tempLevel = 8;
        } else if (playerState.globalWordCounter < 3500) {
            tempLevel = 9;
        } else if (playerState.globalWordCounter < 5000) {
            tempLevel = 10;
        } else if (playerState.globalWordCounter < 7500) {
            tempLevel = 11;
        } else if (playerState.globalWordCounter < 10000) {
            tempLevel = 12;
        } else if (playerState.globalWordCounter < 15000) {
            tempLevel = 13;
        } else if (playerState.globalWordCounter < 20000) {
            tempLevel = 14;
        } else if (playerState.globalWordCounter < 30000) {
            tempLevel = 15;
        } else if (playerState.globalWordCounter < 50000) {
            tempLevel = 16;
        } else {
            tempLevel = 17;
        }
        return tempLevel;
    }

    public int GetLastPlayerLevel() {
        // Returns the saved level, 1 when none was saved; PostScore and GetScore send this value,
        // not the level computed from the live word total.
        int tempLevel = PlayerPrefs.GetInt("LastLevel", 1);
        return tempLevel;
    } 

    public void SetLastPlayerLevel() {
        // Saves the level computed from the current in-memory word total.
        PlayerPrefs.SetInt("LastLevel", GetPlayerLevelFromWord());
    }
    #endregion

    #region Online Common Functions
    // Returns true if player is login
    public bool LoginPlayer() {
        // True when PlayerPrefs holds a non-empty id; GetPlayerId also refreshes
        // playerState.myPlayerId along the way.
        if (GetPlayerId() != string.Empty) {
            return true;
        }
        else {
            return false;
        }
    }

    // Send player to WS - when he logs in Basic Player
    public void WSLoginPlayer() {
        // Sends the player's name and stored id as a POST form to the score service;
        // OnWSLoginPlayer only logs the reply.
        string url = "http://game-scores.example/jumpywords/JumpyWordsWS.asmx/loginPlayer";

        // Create and send the request
        WWWForm form = new WWWForm();
        form.AddField("Content-Type", "application/soap+xml; charset=utf-8");
        form.AddField("playerName", playerState.myPlayerName);
        form.AddField("playerId", GetPlayerId());

        WWW www = new WWW(url, form);
        StartCoroutine(OnWSLoginPlayer(www));
    }

    /// <summary>
    /// Waits for the request to finish, then logs either the reply text or the error; nothing else
    /// reacts to the result.
    /// </summary>
    IEnumerator OnWSLoginPlayer(WWW www) {
        yield return www;
        if (www.error == null) {
            Debug.Log("WWW Ok!: " + www.text);
        } else {
            Debug.Log("WWW Error: " + www.error);
        }
    }
    #endregion

    #region Leaderboards Online Management 
    /// <summary>
    /// Post score to the online leaderboards.
    /// </summary>
    /// <param name = "tempScore" > the score you want to post </param>
    /// <param name = "tempId"> the player Id you want to post </param> 
    public void PostScore(int tempScore, string tempId) {
        // Scores below 1 are never posted and leave the unposted record untouched.
        if (tempScore < 1)
        {
            return;
        }
        string url = "http://game-scores.example/jumpywords/JumpyWordsWS.asmx/postScoreV2";

        // Create and send the request
        WWWForm form = new WWWForm();
        form.AddField("Content-Type", "application/soap+xml; charset=utf-8");
        form.AddField("playerId", tempId);
        form.AddField("playerLevel", GetLastPlayerLevel());

        // Check for unposted score : if set, override current score
        int tempToPost = PlayerPrefs.GetInt("unpostedTopScore", 0);
        // The saved unposted score acts as a floor: the larger of it and the new score is sent and
        // stored before the request, and OnPostScore clears it to 0 only on success. Example: 340
        // failed earlier and 120 is scored now, so 340 is sent and stays stored if this post fails
        // too.
        if (tempToPost > tempScore)
            tempScore = tempToPost;
        PlayerPrefs.SetInt("unpostedTopScore", tempScore);

        // Set value to score
        form.AddField("myScore", tempScore);

        WWW www = new WWW(url, form);
        StartCoroutine(OnPostScore(www));
    }

    /// <summary>
    /// On success, looks for UPDATED and passes the three characters right after its seven letters
    /// as the daily, weekly and all-time flags; a reply containing UPDATED101 passes "1", "0", "1".
    /// The stored score is cleared on any successful request, whether or not UPDATED appears.
    /// </summary>
    IEnumerator OnPostScore(WWW www) {
        yield return www;
        if (www.error == null)
        {
            int tempPos = www.text.IndexOf("UPDATED");
            if (tempPos >= 0)
            {
                YouGotHiScore(www.text.Substring(tempPos + 7, 1), www.text.Substring(tempPos + 8, 1), www.text.Substring(tempPos + 9, 1));
            }
            PlayerPrefs.SetInt("unpostedTopScore", 0);
        }
        else
        {
            Debug.Log("WWW Error: " + www.error);
        }
    }

    /// <summary>
    /// Get the current score from the Leaderboards
    /// </summary>
    public void GetScore() {
        // Asks for the three leaderboard entries for the stored id at one level:
        // temporaryScoreLevel when it is 0 or more, otherwise the saved last level.
        string url = "http://game-scores.example/jumpywords/JumpyWordsWS.asmx/getScoreV2";

        // Create and send the request
        WWWForm form = new WWWForm();
        form.AddField("Content-Type", "application/soap+xml; charset=utf-8");
        form.AddField("playerId", playerState.myPlayerId);

        if (temporaryScoreLevel > -1)
        {
            form.AddField("playerLevel", temporaryScoreLevel);
        }
        else
        {
            form.AddField("playerLevel", GetLastPlayerLevel());
        }


        WWW www = new WWW(url, form);
        // The device activity indicator stays on until OnGetScore resumes after the request
        // completes.
        Handheld.StartActivityIndicator();
        StartCoroutine(OnGetScore(www));
    }

    /// <summary>
    /// Each board's nickname and score is read between markers; a missing marker leaves the
    /// defaults "Computer" and 100. On an error nothing in hiScore changes and the menu is not
    /// refreshed.
    /// </summary>
    IEnumerator OnGetScore(WWW www) {
        yield return www;
        Handheld.StopActivityIndicator();

        if (www.error == null)
        {
            gameState.hiScore.nicknameDaily = GetStringParam(www.text, "|1n|", "Computer");
            gameState.hiScore.scoreDaily = GetIntParam(www.text, "|1s|", 100);

            gameState.hiScore.nicknameWeekly = GetStringParam(www.text, "|2n|", "Computer");
            gameState.hiScore.scoreWeekly = GetIntParam(www.text, "|2s|", 100);

            gameState.hiScore.nicknameAllTime = GetStringParam(www.text, "|3n|", "Computer");
            gameState.hiScore.scoreAllTime = GetIntParam(www.text, "|3s|", 100);
            mainMenu.UpdateScoreUI();
        }
        else
        {
            Debug.Log("WWW Error: " + www.error);
        }
    }

    /// <summary>
    /// Markers are four characters long, so the value starts four characters after the marker and
    /// runs to the next '|'. Example: in "|1n|zed|1s|250|" the marker "|1n|" yields "zed"; without
    /// the marker the default is returned.
    /// </summary>
    string GetStringParam(string completeString, string param, string defaultValue) {
        int tempPos = completeString.IndexOf(param);
        if (tempPos >= 0)
        {
            tempPos += 4;
            string temp = completeString.Substring(tempPos);
            return temp.Substring(0, temp.IndexOf("|"));
        }
        else
            return defaultValue;
    }

    /// <summary>
    /// Same scan as GetStringParam with the value parsed as an int; in the example text "|1s|"
    /// yields 250.
    /// </summary>
    int GetIntParam(string completeString, string param, int defaultValue) {
        int tempPos = completeString.IndexOf(param);
        if (tempPos >= 0)
        {
            tempPos += 4;
            string temp = completeString.Substring(tempPos);
            return int.Parse(temp.Substring(0, temp.IndexOf("|")));
        }
        else
            return defaultValue;
    }

    // Show GameOver UI and display you got hiscore !
    public void YouGotHiScore(string gotDaily, string gotWeekly, string gotLifetime) {
        // Passes the three single-character flags from OnPostScore straight to the game-over UI.
        gameOverUI.UpdateHighScore(gotDaily, gotWeekly, gotLifetime);
    }

    // Show an advertisement
    public void ShowAdvertisement() {
        // Shows an ad with default options only when one is ready; otherwise nothing happens.
        if (Advertisement.isReady()) {
            // Show with default ‘Show‘ options:
            Advertisement.Show();
        }
    }
    #endregion

    #region Score Multiplier ##############################

    // Deactivate all multiplier at menu
    public void HideAllMultiplier() {
        // Deactivates all six indicators; UpdateMultiplierToUI reactivates at most one of them.
        multiplier100.SetActive(false);
        multiplier90.SetActive(false);
        multiplier80.SetActive(false);
        multiplier70.SetActive(false);
        multiplier60.SetActive(false);
        multiplier50.SetActive(false);
    }

    // Updates current score to UI
    public void UpdateScoreToUI() {
        // Both methods only refresh the whole game UI, exactly like UpdateWordToUI.
        gameUI.UpdateGameUI();
    }

    // Updates current life (-1) to UI
    public void UpdateLifeToUI() {
        gameUI.UpdateGameUI();
    }
    #endregion

    #region Words Completed & Bonus lives
    /// <summary>
    /// Increments this game's word count and refreshes the game UI.
    /// </summary>
    public void AddWord() {
        gameState.wordCounter++;
        UpdateWordToUI();
    }

    public void UpdateWordToUI() {
        gameUI.UpdateGameUI();
    }
    #endregion

    #region Multiplications ######
    // Init multipliers values
    public void InitScoreMultiplier() {
        // From Max of screen at the top
        scoreMultiplier.area100Max = worldMaxY;
        // Bands run downward from the top of the view, each multiplierChunk tall; a band's Min is
        // its upper edge and its Max its lower, and from the 80 band on each starts 0.001 below
        // the previous one. With worldMaxY 5 and chunk 1.65: 90 spans 3.35 to 1.7, 80 spans 1.699
        // to 0.049, 70 spans 0.048 to -1.602, 60 spans -1.603 to -3.253.
        scoreMultiplier.area90Min = scoreMultiplier.area100Max - multiplierChunk;
        scoreMultiplier.area90Max = scoreMultiplier.area90Min - multiplierChunk;
        scoreMultiplier.area80Min = scoreMultiplier.area90Max - 0.001f;
        scoreMultiplier.area80Max = scoreMultiplier.area80Min - multiplierChunk;
        scoreMultiplier.area70Min = scoreMultiplier.area80Max - 0.001f;
        scoreMultiplier.area70Max = scoreMultiplier.area70Min - multiplierChunk;
        scoreMultiplier.area60Min = scoreMultiplier.area70Max - 0.001f;
        scoreMultiplier.area60Max = scoreMultiplier.area60Min - multiplierChunk;

        // Init multiplier images
        multiplier100.transform.position = new Vector3(worldMaxX, scoreMultiplier.area100Max, multiplier100.transform.position.z);
        multiplier90.transform.position = new Vector3(worldMaxX, scoreMultiplier.area90Min, multiplier90.transform.position.z);
        multiplier80.transform.position = new Vector3(worldMaxX, scoreMultiplier.area80Min, multiplier80.transform.position.z);
        multiplier70.transform.position = new Vector3(worldMaxX, scoreMultiplier.area70Min, multiplier70.transform.position.z);
        multiplier60.transform.position = new Vector3(worldMaxX, scoreMultiplier.area60Min, multiplier60.transform.position.z);
        multiplier50.transform.position = new Vector3(worldMaxX, scoreMultiplier.area60Max, multiplier50.transform.position.z);

        // Hide Multiplier
        HideAllMultiplier();
    }

    // Determine the score multiplier from position in screen.
    public int GetMultiplierFromPosition(float tempPosY) {
        // Tests run from the top band down: anything at or above area90Min scores 100 and anything
        // below area60Max scores 50. Example with the bands above: Y 2.0 gives 90, Y -2.0 gives
        // 60, Y -3.4 gives 50.
        int tempMultiplier = 100;
        if (tempPosY >= scoreMultiplier.area90Min)
            tempMultiplier = 100;
        else if (tempPosY <= scoreMultiplier.area90Min && tempPosY >= scoreMultiplier.area90Max)
            tempMultiplier = 90;
        else if (tempPosY <= scoreMultiplier.area80Min && tempPosY >= scoreMultiplier.area80Max)
            tempMultiplier = 80;
        else if (tempPosY <= scoreMultiplier.area70Min && tempPosY >= scoreMultiplier.area70Max)
            tempMultiplier = 70;
        else if (tempPosY <= scoreMultiplier.area60Min && tempPosY >= scoreMultiplier.area60Max)
            tempMultiplier = 60;
        else
            tempMultiplier = 50;
        return tempMultiplier;
    }

    // Apply Score after Word Complete
    public void AddScore(int tempMaxScore, float tempPlatformY) {
        // Points are maxScore times the band fraction, rounded down: 100 at Y 2.0 gives 90, and 15
        // in the 70 band gives 10 (10.5 floored).
        float tempMultiplier = GetMultiplierFromPosition(tempPlatformY) / 100f;
        gameState.currentScore += Mathf.FloorToInt(tempMaxScore * tempMultiplier);
        gameState.wordCounter++; // Used for chance bonus
        // Every chanceBonusCounter-th completion in a game adds a life, plays the chance sound and
        // restarts the count; the extra-chance tutorial opens only while CheckTutorial(7) still
        // reports it unshown.
        chanceCounter++;
        if (chanceCounter >= chanceBonusCounter)
        {
            gameState.lifeCounter++;
            gameUI.UpdateGameUI();
            PlayChanceAdd();
            chanceCounter = 0;
			
			// Launch tutorial for extra-chance if it's first game for player
            int tempTuto = CheckTutorial(7);
			if (tempTuto == 7) {
                SetActiveTutorial(7);
            }
        }
        UpdateScoreToUI();
    }

    // Post Score in Facebook
    public void PostScoreToFacebook(int tempScore) { 
        // Nothing is posted for scores below 1, when not logged in, or when the score is not above
        // gameState.hiScore.scoreFacebook; that local best is raised before the request is sent.
        if (tempScore < 1) {
            return;
        }

        // make sure player is connected to Facebook 
        if (FB.IsLoggedIn && tempScore > gameState.hiScore.scoreFacebook) { 
            var scoreData = new Dictionary<string, string>();
            scoreData.Add("score", tempScore.ToString());

            gameState.hiScore.scoreFacebook = tempScore;

            // post score as user
            FB.API("/me/scores", Facebook.HttpMethod.POST, null, scoreData);
        }
    }

    /// <summary>
    /// Shows only the indicator for the current platform's band, and only when the band changes.
    /// The new one is placed 0.05 right of worldMaxX, activated, and slid back to worldMaxX over
    /// 0.2 seconds, keeping its Y from InitScoreMultiplier.
    /// </summary>
    public void UpdateMultiplierToUI() {
        int tempMult = GetMultiplierFromPosition(gameState.currentPlatform.transform.position.y);

        if (tempMult != oldMultiplier)
        {
            HideAllMultiplier();
            oldMultiplier = tempMult;

            // Configure score multiplier
            if (oldMultiplier == 100)
            {
                multiplier100.transform.position = new Vector3(worldMaxX + 0.05f, multiplier100.transform.position.y, multiplier100.transform.position.z);
                multiplier100.SetActive(true);
                LeanTween.move(multiplier100, new Vector3(worldMaxX, multiplier100.transform.position.y, multiplier100.transform.position.z), 0.2f);
            }
            else if (oldMultiplier == 90)
            {
                multiplier90.transform.position = new Vector3(worldMaxX + 0.05f, multiplier90.transform.position.y, multiplier90.transform.position.z);
                multiplier90.SetActive(true);
                LeanTween.move(multiplier90, new Vector3(worldMaxX, multiplier90.transform.position.y, multiplier90.transform.position.z), 0.2f);
            }
            else if (oldMultiplier == 80)
            {
                multiplier80.transform.position = new Vector3(worldMaxX + 0.05f, multiplier80.transform.position.y, multiplier80.transform.position.z);
                multiplier80.SetActive(true);
                LeanTween.move(multiplier80, new Vector3(worldMaxX, multiplier80.transform.position.y, multiplier80.transform.position.z), 0.2f);
            }
            else if (oldMultiplier == 70)
            {
                multiplier70.transform.position = new Vector3(worldMaxX + 0.05f, multiplier70.transform.position.y, multiplier70.transform.position.z);
                multiplier70.SetActive(true);
                LeanTween.move(multiplier70, new Vector3(worldMaxX, multiplier70.transform.position.y, multiplier70.transform.position.z), 0.2f);
            }
            else if (oldMultiplier == 60)
            {
                multiplier60.transform.position = new Vector3(worldMaxX + 0.05f, multiplier60.transform.position.y, multiplier60.transform.position.z);
                multiplier60.SetActive(true);
                LeanTween.move(multiplier60, new Vector3(worldMaxX, multiplier60.transform.position.y, multiplier60.transform.position.z), 0.2f);
            }
            else if (oldMultiplier == 50)
            {
                multiplier50.transform.position = new Vector3(worldMaxX + 0.05f, multiplier50.transform.position.y, multiplier50.transform.position.z);
                multiplier50.SetActive(true);
                LeanTween.move(multiplier50, new Vector3(worldMaxX, multiplier50.transform.position.y, multiplier50.transform.position.z), 0.2f);
            }
        }
    }
    #endregion

    #region Debug for Android

    /// <summary>
    /// Draws the accumulated debug text on every GUI pass in a 200-pixel-wide label at the top
    /// left, as tall as the screen.
    /// </summary>
    void OnGUI() {
        GUI.Label(new Rect(10, 10, 200, Screen.height), _debugText);
    }

    /// <summary>
    /// Appends one line to the text OnGUI draws; no code here removes lines.
    /// </summary>
    public void log(string t_Text) {
        _debugText = _debugText + t_Text + "\n";
    }

    #endregion

    // Main update for game behavior

    public void Update() {

        // Three branches: while gameOver is false the game plays; when gameOver and inMenu are
        // both true the cat is parked off-screen; when only gameOver is true the death animation
        // runs.
        if (!gameState.gameOver)
        {
            // Per-frame fall distance is speed times deltaTime times 60. Example: speed 0.0143 at
            // 30 frames per second moves platforms about 0.0286 a frame, the same 0.857 units per
            // second as at 60.
            float tempDelta = gameState.currentSpeed * Time.deltaTime * timeMultiplier;

            // We increase the speed if player is way above in score multiplier area
            if (gameState.currentPlatform.transform.position.y > worldMaxY)
            {
                // While the current platform is still above the view, everything falls five times
                // faster until it comes into view.
                tempDelta = tempDelta * 5.0f;
            }

            // This takes care of all platform's falling speed
            for (int i = 0; i < gameState.platformList.Count; i++)
            {
                // All platforms move by the same amount, so their platformOffset spacing is kept;
                // this branch expects platformList to be non-empty, which StartGame ensures by
                // adding the first platform.
                gameState.platformList[i].transform.position = new Vector3(gameState.platformList[i].transform.position.x,
                                                                            gameState.platformList[i].transform.position.y - tempDelta,
                                                                            gameState.platformList[i].transform.position.z);
            }

            // Platform Position for Respawn new word, we must build a new platform when last one is falling 
            if (gameState.platformList[gameState.platformList.Count - 1].transform.position.y < respawnY)
            {
                // A new platform is added once the newest drops below respawnY; AddPlatform stacks
                // it platformOffset above, so at most one is added per frame.
                AddPlatform();
            }

            // Verify if we need to add Score Multiplier to UI - must do it after position is updated. 
            if (gameState.currentPlatform != null)
            {
                // Runs after the move so the band shown matches this frame's position.
                UpdateMultiplierToUI();
            }

            // While Alive, the cat follow the platform. 
            if (gameState.currentCat != null)
            {
                if (!catIsDying && !catIsJumping)
                {
                    // The cat sits at the current platform's X plus myHalfWidth and at its Y; once
                    // below waterLowY it has drowned and the game ends from here.
                    gameState.currentCat.transform.position = new Vector3(gameState.currentPlatform.transform.position.x + gameState.currentScript.myHalfWidth,
                                                                            gameState.currentPlatform.transform.position.y,
                                                                            gameState.currentPlatform.transform.position.z);
                    if (gameState.currentCat.transform.position.y < waterLowY)
                    {
                        GameController.instance.GameOver();
                    }
                }
                else if (catIsJumping)
                {
                    // Frame counts drive the poses: 1 prejump, 4 jump, 11 falling, 14 landing.
                    // They count frames rather than time, so pose timing depends on frame rate,
                    // and a jump that lands early skips the later poses.
                    catJumpFrame++;
                    if (catJumpFrame == 1)
                        setActiveCat(csPrejump);
                    else if (catJumpFrame == 4)
                        setActiveCat(csJump);
                    else if (catJumpFrame == 11)
                        setActiveCat(csFalling);
                    else if (catJumpFrame == 14)
                        setActiveCat(csLanding);

                    float tempX = 0;
                    // The target X is the platform X plus myHalfWidth with a 0.05 dead zone. On
                    // the first frame outside it, catDivider becomes a sixteenth of the gap and
                    // keeps that size for the rest of the jump. Example: cat at 1.0 and target 0.2
                    // give a step of 0.05 to the left each frame until within 0.05.
                    if (gameState.currentCat.transform.position.x > (gameState.currentPlatform.transform.position.x + gameState.currentScript.myHalfWidth) + 0.05f)
                    {
                        if (catDivider == 999f)
                            catDivider = (gameState.currentCat.transform.position.x - (gameState.currentPlatform.transform.position.x + gameState.currentScript.myHalfWidth)) / 16f;
                        tempX = -catDivider;
                    }
                    else if (gameState.currentCat.transform.position.x < (gameState.currentPlatform.transform.position.x + gameState.currentScript.myHalfWidth) - 0.05f)
                    {
                        if (catDivider == 999f)
                            catDivider = ((gameState.currentPlatform.transform.position.x + gameState.currentScript.myHalfWidth) - gameState.currentCat.transform.position.x) / 16f;
                        tempX = catDivider;
                    }

                    // The cat rises by catJumpSpeed per 60th of a second while platforms keep
                    // falling; as soon as its Y passes the platform's it returns to idle with
                    // jumping cleared, and the follow branch snaps it onto the platform next
                    // frame.
                    gameState.currentCat.transform.position = new Vector3(gameState.currentCat.transform.position.x + tempX,
                                                                            gameState.currentCat.transform.position.y + (catJumpSpeed * Time.deltaTime * timeMultiplier),
                                                                            gameState.currentCat.transform.position.z);

                    if (gameState.currentCat.transform.position.y > gameState.currentPlatform.transform.position.y)
                    {
                        setActiveCat(csIdle);
                        catIsJumping = false;
                    }
                }
                else
                {
                    // Nothing it's Game Over : Cat don't fall with the platforms 
                }
            }
        }
        else if (gameState.inMenu)
        {
            // Clean up the menu.
            gameState.currentCat.transform.position = new Vector3(0, 1000, gameState.currentCat.transform.position.z);
        }
        else
        {
            // Game Over : the cat and the platform fall under the level - the cat is actually quicker than platform. 
            gameState.currentCat.transform.position = new Vector3(gameState.currentCat.transform.position.x,
                                                                    gameState.currentCat.transform.position.y - catDY,
                                                                    gameState.currentCat.transform.position.z);

            // And get slower at each iteration
            if (gameState.currentCat.transform.position.y < waterLowY)
            {
                // Below waterLowY the water sound plays once and the fall step is fixed at
                // unitarySpeed per 60th of a second; above it the step grows by unitaryGravity
                // every frame, so the cat accelerates until it reaches the water.
                PlayCatWater();
                catDY = unitarySpeed * Time.deltaTime * timeMultiplier * 1f;
            }
            else
            {
                catDY += (unitaryGravity * Time.deltaTime * timeMultiplier * 1f);
            }

            // Animate the missed sequence
            if (mustAnimateMissed)
            {
                // Started once: the missed copy bounces to world X of minus 1.2 half-widths and Y
                // 0 while growing 20% over 0.75 seconds; isTweeningMissed then waits for LeanTween
                // to report the tween finished.
                Hashtable dHash = new Hashtable();
                dHash.Add("ease", LeanTweenType.easeOutBounce);
                LeanTween.move(gameState.currentMissed, new Vector3(0 - (gameState.currentScript.myHalfWidth * 1.2f), 0, gameState.currentMissed.transform.position.z), 0.75f, dHash);
                LeanTween.scale(gameState.currentMissed, new Vector3(gameState.currentMissed.transform.localScale.x * 1.2f, gameState.currentMissed.transform.localScale.y * 1.2f, gameState.currentMissed.transform.localScale.z), 0.75f, dHash);
                mustAnimateMissed = false;
                isTweeningMissed = true;
                tweenCounter = 0;
            }
            else if (isTweeningMissed && !LeanTween.isTweening(gameState.currentMissed))
            {
                // After the tween ends, 120 more frames pass (two seconds at 60 frames per second)
                // before the copy drops to Y -6 at half scale, the game-over panel opens with the
                // score, and an ad may show; isTweeningMissed is cleared first so this runs once.
                tweenCounter++;
                if (tweenCounter == 120)
                {
                    PlayPlatformComplete();
                    Hashtable dHash = new Hashtable();
                    dHash.Add("ease", LeanTweenType.easeInBack);
                    isTweeningMissed = false;
                    LeanTween.move(gameState.currentMissed, new Vector3(0 - (gameState.currentScript.myHalfWidth * 0.5f), -6, gameState.currentMissed.transform.position.z), 0.75f, dHash);
                    LeanTween.scale(gameState.currentMissed, new Vector3(gameState.currentMissed.transform.localScale.x * 0.5f, gameState.currentMissed.transform.localScale.y * 0.5f, gameState.currentMissed.transform.localScale.z), 0.75f, dHash);
                    gameOverUI.Show(gameState.currentScore);

                    // Show advertisement, if it's time
                    if (CheckAdsCounter())
                    {
                        ShowAdvertisement();
                    }
                }
            }
        }
    }
    /// <summary>
    /// Holds the band edges set by InitScoreMultiplier; because bands run downward, each Min is a
    /// band's upper Y edge and each Max its lower edge, except area100Max, which is the top of the
    /// view.
    /// </summary>
    public class ScoreMultiplier {
        public float area100Max;
        public float area90Min;
        public float area90Max;
        public float area80Min;
        public float area80Max;
        public float area70Min;
        public float area70Max;
        public float area60Min;
        public float area60Max;
    }
}
