/*
 * Rebuilds per-title PlayerPrefs entries from an older save layout. On Awake it reads the sibling
 * Juego component to size a pack-by-level grid, then fills that grid with fixed answer strings: 14
 * packs of 30 each. RestaurarSave walks the grid. For each cell whose grid-indexed key holds 1, it
 * sets the five title-based keys, 1_TITLE through 5_TITLE, to 1 wherever they read 0. The grid is
 * the only shared state, so RestaurarSave needs Awake to have run first, and both key formats must
 * stay exactly as written for existing saves to be found.
 */
using UnityEngine;

public class OldGames : MonoBehaviour{

    /// <summary>
    /// Sibling component on the same GameObject. Only its cantidadDePacks and botonesNiveles.Length
    /// are read, once, to size the grid.
    /// </summary>
    Juego juego;
    /// <summary>
    /// Answer strings indexed [pack, level]. The indices double as k and j in the
    /// savesEstrellasGrid key, so an entry's position, not just its text, decides which old flag it
    /// answers to.
    /// </summary>
    string[,] respuestasPacks;
    
    /// <summary>
    /// Both allocates and fills the grid, so RestaurarSave called before this point would hit a
    /// null array.
    /// </summary>
    private void Awake() {
        // GetComponent returns null when no Juego is attached to this GameObject, and the next
        // line would then throw a NullReferenceException while reading its fields.
        juego = GetComponent<Juego>();
        // CargarOldTitles writes indices up to [13,29], so this allocation must give at least 14
        // rows and 30 columns, or filling throws IndexOutOfRangeException. With larger sizes the
        // extra cells stay null.
        respuestasPacks = new string[juego.cantidadDePacks, juego.botonesNiveles.Length];
        // The grid is filled here rather than on demand, so it is complete for the whole life of
        // the component.
        CargarOldTitles();
    }

    /// <summary>
    /// Converts old progress into the per-title keys. It touches only cells flagged in the old
    /// layout and raises only keys still reading 0, so a second run changes nothing the first did
    /// not. Nothing is cleared or lowered: old grid keys stay in place, and a title key already
    /// holding any nonzero value keeps it.
    /// </summary>
    public void RestaurarSave(){
        // GetLength(0) is the row count and GetLength(1) the column count given at allocation, so
        // the loops cover exactly the allocated grid.
        for (int k = 0; k < respuestasPacks.GetLength(0); k++){
            for (int j = 0; j < respuestasPacks.GetLength(1); j++){
                // The old flag must equal exactly 1: missing keys default to 0, and any other
                // value is skipped. Example: with savesEstrellasGrid2x5 set to 1, k=2 and j=5
                // select respuestasPacks[2,5], which is HALO.
                if(PlayerPrefs.GetInt("savesEstrellasGrid" + k + "x" + j, 0) == 1){
                    // n runs from 1 to 5 inclusive, giving five keys per title. The count is fixed
                    // here and does not come from Juego.
                    for (int n = 1; n <= 5; n++){
                        // GetInt without a default returns 0 for a missing key, so absent entries
                        // and entries set to zero are both treated as not yet set. In the example,
                        // the keys checked are 1_HALO through 5_HALO. The key uses only the title
                        // text, so HALO at [0,17], [1,22] and [2,5] all map to the same five keys,
                        // and any one of their old flags sets all five.
                        if(PlayerPrefs.GetInt("" + n + "_" + respuestasPacks[k, j]) == 0){
                            // SetInt updates the stored preferences in memory. Unity writes them
                            // to disk on PlayerPrefs.Save or on normal application quit, and this
                            // method does not call PlayerPrefs.Save.
                            PlayerPrefs.SetInt("" + n + "_" + respuestasPacks[k,j],1);   
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Hard-codes the answer for every [pack, level] cell, 30 per pack for packs 0 to 13. Each
    /// string goes verbatim into a PlayerPrefs key. Changing an entry's spelling, case, spacing or
    /// punctuation changes the key RestaurarSave writes, and moving an entry to another index
    /// changes which old grid flag it answers. Titles repeat across packs, and all repeats share
    /// one set of keys.
    /// </summary>
    void CargarOldTitles(){
        //Pack1
        respuestasPacks[0,0] = "ARMS";
        respuestasPacks[0,1] = "INAZUMA ELEVEN";
        respuestasPacks[0,2] = "THE WALKING DEAD";
        respuestasPacks[0,3] = "DISHONORED";
        respuestasPacks[0,4] = "GRAVITY RUSH";
        respuestasPacks[0,5] = "SHOVEL KNIGHT";
        respuestasPacks[0,6] = "SUPER MEAT BOY";
        respuestasPacks[0,7] = "TEKKEN";
        respuestasPacks[0,8] = "GRAND THEFT AUTO";
        respuestasPacks[0,9] = "INSIDE";
        respuestasPacks[0,10] = "FEZ";
        respuestasPacks[0,11] = "THE BINDING OF ISAAC";
        respuestasPacks[0,12] = "SIMSIMI";
        respuestasPacks[0,13] = "GOD OF WAR";
        respuestasPacks[0,14] = "HAPPY WHEELS";
        respuestasPacks[0,15] = "MONKEY ISLAND";
        respuestasPacks[0,16] = "DRAGON BALL FIGHTERZ";
        respuestasPacks[0,17] = "HALO";
        respuestasPacks[0,18] = "LITTLE BIG PLANET";
        // THE LAST OF US also sits at [1,0] and [7,14]. All three cells share the keys 1_THE LAST
        // OF US through 5_THE LAST OF US.
        respuestasPacks[0,19] = "THE LAST OF US";
        respuestasPacks[0,20] = "MASS EFFECT";
        respuestasPacks[0,21] = "YANDERE SIMULATOR";
        respuestasPacks[0,22] = "ANGRY BIRDS";
        respuestasPacks[0,23] = "PROFESSOR LAYTON";
        respuestasPacks[0,24] = "POKEMON SUN";
        respuestasPacks[0,25] = "MORTAL KOMBAT";
        respuestasPacks[0,26] = "PIKMIN";
        respuestasPacks[0,27] = "RESIDENT EVIL";
        respuestasPacks[0,28] = "JAK AND DAXTER";
        respuestasPacks[0,29] = "TEARAWAY";
        //Pack2
        respuestasPacks[1,0] = "THE LAST OF US";
        respuestasPacks[1,1] = "DEAD SPACE";
        respuestasPacks[1,2] = "BEST FIENDS";
        respuestasPacks[1,3] = "KIRBY PLANET ROBOBOT";
        respuestasPacks[1,4] = "SAINTS ROW";
        respuestasPacks[1,5] = "MAD MAX";
        respuestasPacks[1,6] = "FIVE NIGHTS AT FREDDYS";
        respuestasPacks[1,7] = "PACMAN";
        respuestasPacks[1,8] = "DOFUS";
        respuestasPacks[1,9] = "CASTLE CRASHERS";
        respuestasPacks[1,10] = "GRAVITY RUSH";
        respuestasPacks[1,11] = "SLIME RANCHER";
        respuestasPacks[1,12] = "SUPER HOT";
        respuestasPacks[1,13] = "TIBIA";
        respuestasPacks[1,14] = "PAPER MARIO";
        respuestasPacks[1,15] = "ARK SURVIVAL EVOLVED";
        respuestasPacks[1,16] = "BATTLEBLOCK THEATER";
        // MINECRAFT also appears at [3,26], [5,16] and [9,11], and all share one key set.
        // MINECRAFT STORY MODE at [4,20] gets its own keys, because the whole string forms the
        // key, not a prefix of it.
        respuestasPacks[1,17] = "MINECRAFT";
        respuestasPacks[1,18] = "KINGDOM HEARTS";
        respuestasPacks[1,19] = "COUNTER STRIKE";
        respuestasPacks[1,20] = "DRAGON QUEST";
        respuestasPacks[1,21] = "WORLD OF WARCRAFT";
        respuestasPacks[1,22] = "HALO";
        respuestasPacks[1,23] = "BRAID";
        respuestasPacks[1,24] = "RAYMAN ORIGINS";
        respuestasPacks[1,25] = "STRANDED DEEP";
        respuestasPacks[1,26] = "WE HAPPY FEW";
        respuestasPacks[1,27] = "SUNSET OVERDRIVE";
        respuestasPacks[1,28] = "AGAR IO";
        respuestasPacks[1,29] = "ATTACK ON TITAN";
        //Pack3
        respuestasPacks[2,0] = "NINTENDO 64";
        respuestasPacks[2,1] = "PLAYSTATION";
        respuestasPacks[2,2] = "XBOX";
        respuestasPacks[2,3] = "SQUARE ENIX";
        respuestasPacks[2,4] = "ROVIO";
        respuestasPacks[2,5] = "HALO";
        respuestasPacks[2,6] = "DOTA";
        respuestasPacks[2,7] = "OVERWATCH";
        respuestasPacks[2,8] = "LEAGUE OF LEGENDS";
        respuestasPacks[2,9] = "PLANET COASTER";
        respuestasPacks[2,10] = "RAREWARE";
        respuestasPacks[2,11] = "ATARI";
        respuestasPacks[2,12] = "TEAM FORTRESS";
        respuestasPacks[2,13] = "STARBOUND";
        respuestasPacks[2,14] = "ROCKET LEAGUE";
        respuestasPacks[2,15] = "WWE";
        respuestasPacks[2,16] = "SLITHER IO";
        respuestasPacks[2,17] = "STEAM";
        // COUNTER STRIKE repeats [1,19], so an old flag at either cell sets the same five keys.
        respuestasPacks[2,18] = "COUNTER STRIKE";
        respuestasPacks[2,19] = "HEARTHSTONE";
        respuestasPacks[2,20] = "ORIGIN";
        respuestasPacks[2,21] = "WORLD OF WARCRAFT";
        respuestasPacks[2,22] = "GEOMETRY DASH";
        respuestasPacks[2,23] = "ROCKSTAR";
        respuestasPacks[2,24] = "WAR THUNDER";
        respuestasPacks[2,25] = "DRAGON AGE";
        respuestasPacks[2,26] = "CLASH OF CLANS";
        respuestasPacks[2,27] = "GRAN TURISMO";
        respuestasPacks[2,28] = "UPLAY";
        respuestasPacks[2,29] = "DESTINY"; 
        //Pack4
        respuestasPacks[3,0] = "YOSHI WOOLLY WORLD";
        respuestasPacks[3,1] = "CUT THE ROPE";
        respuestasPacks[3,2] = "TROVE";
        // JAK AND DAXTER repeats [0,28]. Restoring one of the two cells already covers the other's
        // keys.
        respuestasPacks[3,3] = "JAK AND DAXTER";
        respuestasPacks[3,4] = "PORTAL";
        respuestasPacks[3,5] = "MARIO KART";
        respuestasPacks[3,6] = "CANDY CRUSH";
        respuestasPacks[3,7] = "FALLOUT";
        respuestasPacks[3,8] = "WHERE IS MY WATER";
        respuestasPacks[3,9] = "SUPER SMASH BROS";
        respuestasPacks[3,10] = "ALICE MADNESS RETURNS";
        respuestasPacks[3,11] = "CRASH BANDICOOT";
        respuestasPacks[3,12] = "SUPER MARIO SUNSHINE";
        respuestasPacks[3,13] = "FAR CRY";
        respuestasPacks[3,14] = "NUCLEAR THRONE";
        respuestasPacks[3,15] = "BIT TRIP RUNNER";
        respuestasPacks[3,16] = "BROFORCE";
        respuestasPacks[3,17] = "POKEMON GO";
        respuestasPacks[3,18] = "ZELDA BREATH OF THE WILD";
        respuestasPacks[3,19] = "SONIC";
        respuestasPacks[3,20] = "GUITAR HERO";
        respuestasPacks[3,21] = "RAYMAN LEGENDS";
        respuestasPacks[3,22] = "TRANSFORMICE";
        respuestasPacks[3,23] = "DRAGON BALL XENOVERSE";
        respuestasPacks[3,24] = "THE BINDING OF ISAAC";
        respuestasPacks[3,25] = "SUPER MARIO ODYSSEY";
        respuestasPacks[3,26] = "MINECRAFT";
        respuestasPacks[3,27] = "SLENDER";
        respuestasPacks[3,28] = "SPEEDRUNNERS";
        respuestasPacks[3,29] = "SLIME RANCHER";     
        //Pack5 
        respuestasPacks[4,0] = "METROID";
        respuestasPacks[4,1] = "MIGHTY NO 9";
        respuestasPacks[4,2] = "UNCHARTED";
        respuestasPacks[4,3] = "BEN AND ED";
        respuestasPacks[4,4] = "ASSASSINS CREED UNITY";
        respuestasPacks[4,5] = "SHANTAE";
        respuestasPacks[4,6] = "TRINE";
        respuestasPacks[4,7] = "RANDALS MONDAY";
        respuestasPacks[4,8] = "JUST CAUSE";
        respuestasPacks[4,9] = "BAYONETTA";
        respuestasPacks[4,10] = "CUBEWORLD";
        respuestasPacks[4,11] = "HEAVY RAIN";
        respuestasPacks[4,12] = "HYPER LIGHT DRIFTER";
        respuestasPacks[4,13] = "WATCH DOGS";
        respuestasPacks[4,14] = "UNRAVEL";
        respuestasPacks[4,15] = "SWORD ART ONLINE";
        respuestasPacks[4,16] = "RISE OF THE TOMB RAIDER";
        respuestasPacks[4,17] = "TRANSISTOR";
        respuestasPacks[4,18] = "RAVING RABBIDS";
        respuestasPacks[4,19] = "FLAPPY BIRD";
        respuestasPacks[4,20] = "MINECRAFT STORY MODE";
        respuestasPacks[4,21] = "BEYOND TWO SOULS";
        respuestasPacks[4,22] = "BASTION";
        // A title that starts with a digit still gets the n_ prefix, producing keys like 1_60
        // SECONDS. The only separator is the single underscore after n.
        respuestasPacks[4,23] = "60 SECONDS";
        respuestasPacks[4,24] = "RIME";
        respuestasPacks[4,25] = "INFAMOUS SECOND SON";
        respuestasPacks[4,26] = "METAL GEAR SOLID";
        respuestasPacks[4,27] = "UNDERTALE";
        respuestasPacks[4,28] = "LIFE IS STRANGE";
        respuestasPacks[4,29] = "STREET FIGHTER";   
        //Pack6
        respuestasPacks[5,0] = "HALF LIFE";
        // SWORD ART ONLINE repeats [4,15], and both cells share one key set.
        respuestasPacks[5,1] = "SWORD ART ONLINE";
        respuestasPacks[5,2] = "LEGO STAR WARS";
        respuestasPacks[5,3] = "SOUL CALIBUR";
        respuestasPacks[5,4] = "TOMB RAIDER";
        respuestasPacks[5,5] = "PVZ GARDEN WARFARE";
        respuestasPacks[5,6] = "GUILTY GEAR";
        respuestasPacks[5,7] = "ZELDA SKYWARD SWORD";
        respuestasPacks[5,8] = "KID ICARUS";
        respuestasPacks[5,9] = "STARBOUND";
        respuestasPacks[5,10] = "DEAD SPACE";
        respuestasPacks[5,11] = "ASSASSINS CREED";
        respuestasPacks[5,12] = "SHOVEL KNIGHT";
        respuestasPacks[5,13] = "EPIC MICKEY";
        respuestasPacks[5,14] = "GOD OF WAR";
        respuestasPacks[5,15] = "BRAWLHALLA";
        respuestasPacks[5,16] = "MINECRAFT";
        respuestasPacks[5,17] = "CS GLOBAL OFFENSIVE";
        respuestasPacks[5,18] = "ATTACK ON TITAN";
        respuestasPacks[5,19] = "FINAL FANTASY";
        respuestasPacks[5,20] = "GEARS OF WAR";
        respuestasPacks[5,21] = "PORTAL";
        respuestasPacks[5,22] = "KIRBY";
        respuestasPacks[5,23] = "LEAGUE OF LEGENDS";
        respuestasPacks[5,24] = "WORMS";
        respuestasPacks[5,25] = "RUST";
        respuestasPacks[5,26] = "KINGDOM HEARTS";
        respuestasPacks[5,27] = "SPLATOON";
        respuestasPacks[5,28] = "BLOODBORNE";
        respuestasPacks[5,29] = "CALL OF DUTY";     
        //Pack7 
        respuestasPacks[6,0] = "RESIDENT EVIL";
        respuestasPacks[6,1] = "LEAGUE OF LEGENDS";
        respuestasPacks[6,2] = "POLY BRIDGE";
        respuestasPacks[6,3] = "FIVE NIGHTS AT FREDDYS";
        respuestasPacks[6,4] = "HELLO NEIGHBOR";
        respuestasPacks[6,5] = "TITAN FALL";
        respuestasPacks[6,6] = "STARDEW VALLEY";
        respuestasPacks[6,7] = "BATMAN ARKHAM KNIGHT";
        respuestasPacks[6,8] = "CLASH ROYALE";
        respuestasPacks[6,9] = "SUPER MARIO SUNSHINE";
        respuestasPacks[6,10] = "BROTHERS TALE OF TWO SONS";
        respuestasPacks[6,11] = "BATTLEFIELD";
        respuestasPacks[6,12] = "GOAT SIMULATOR";
        respuestasPacks[6,13] = "STANLEY PARABLE";
        respuestasPacks[6,14] = "ULTIMATE CHICKEN HORSE";
        respuestasPacks[6,15] = "THE WITNESS";
        respuestasPacks[6,16] = "PAPERS PLEASE";
        respuestasPacks[6,17] = "LEGO WORLDS";
        respuestasPacks[6,18] = "BOOK OF UNWRITTEN TALES";
        respuestasPacks[6,19] = "JOURNEY";
        respuestasPacks[6,20] = "SUPER MARIO RUN";
        respuestasPacks[6,21] = "FIFA";
        respuestasPacks[6,22] = "BIOSHOCK INFINITE";
        respuestasPacks[6,23] = "BOOM BEACH";
        respuestasPacks[6,24] = "HABBO";
        respuestasPacks[6,25] = "ABZU";
        respuestasPacks[6,26] = "EUROTRUCK";
        respuestasPacks[6,27] = "DEAD ISLAND RIPTIDE";
        respuestasPacks[6,28] = "CANDY CRUSH";
        respuestasPacks[6,29] = "I AM BREAD";  
        //Pack8
        respuestasPacks[7,0] = "OVERWATCH";
        respuestasPacks[7,1] = "DUCK GAME";
        respuestasPacks[7,2] = "MAGICKA";
        respuestasPacks[7,3] = "STREET FIGHTER";
        respuestasPacks[7,4] = "NARUTO SHIPPUDEN";
        respuestasPacks[7,5] = "THE LAST GUARDIAN";
        respuestasPacks[7,6] = "COSTUME QUEST";
        respuestasPacks[7,7] = "GRAND THEFT AUTO";
        respuestasPacks[7,8] = "SPEEDRUNNERS";
        respuestasPacks[7,9] = "WHO IS YOUR DADDY";
        respuestasPacks[7,10] = "FURI";
        respuestasPacks[7,11] = "DEPONIA";
        respuestasPacks[7,12] = "YOKAI WATCH";
        respuestasPacks[7,13] = "DOGCHILD";
        respuestasPacks[7,14] = "THE LAST OF US";
        respuestasPacks[7,15] = "SLUG IT OUT";
        respuestasPacks[7,16] = "CLASH ROYALE";
        respuestasPacks[7,17] = "GAME OF THRONES";
        respuestasPacks[7,18] = "PALADINS";
        respuestasPacks[7,19] = "ANIMAL CROSSING";
        respuestasPacks[7,20] = "CASTLE CRASHERS";
        respuestasPacks[7,21] = "STARCRAFT";
        respuestasPacks[7,22] = "AION";
        // This is the fourth LEAGUE OF LEGENDS, after [2,8], [5,23] and [6,1]. All four feed the
        // same five keys.
        respuestasPacks[7,23] = "LEAGUE OF LEGENDS";
        respuestasPacks[7,24] = "INJUSTICE";
        respuestasPacks[7,25] = "GANG BEASTS";
        respuestasPacks[7,26] = "TEKKEN";
        respuestasPacks[7,27] = "NEVER ALONE";
        respuestasPacks[7,28] = "SKULL GIRLS";
        respuestasPacks[7,29] = "STEEP";          
        //Pack9
        respuestasPacks[8,0] = "THE WITCHER";
        respuestasPacks[8,1] = "BATMAN";
        respuestasPacks[8,2] = "THE SIMS";
        respuestasPacks[8,3] = "STAR WARS";
        respuestasPacks[8,4] = "QUAKE";
        respuestasPacks[8,5] = "DOOM";
        respuestasPacks[8,6] = "MONSTER HUNTER";
        respuestasPacks[8,7] = "SKYRIM";
        respuestasPacks[8,8] = "THE LEGEND OF ZELDA";
        respuestasPacks[8,9] = "DEVIL MAY CRY";
        respuestasPacks[8,10] = "MAFIA";
        respuestasPacks[8,11] = "NEVERWINTER";
        respuestasPacks[8,12] = "KERBAL SPACE PROGRAM";
        respuestasPacks[8,13] = "NO MANS SKY";
        respuestasPacks[8,14] = "XCOM";
        respuestasPacks[8,15] = "REIGNS";
        respuestasPacks[8,16] = "MORTAL KOMBAT";
        respuestasPacks[8,17] = "WATCH DOGS";
        respuestasPacks[8,18] = "CALL OF DUTY GHOSTS";
        respuestasPacks[8,19] = "THE ORDER 1886";
        respuestasPacks[8,20] = "ASSASSINS CREED";
        respuestasPacks[8,21] = "GEARS OF WAR";
        respuestasPacks[8,22] = "SHENMUE";
        respuestasPacks[8,23] = "FIREWATCH";
        respuestasPacks[8,24] = "MADWORLD";
        respuestasPacks[8,25] = "WORLD OF WARSHIPS";
        respuestasPacks[8,26] = "GAME OF THRONES";
        respuestasPacks[8,27] = "UNREAL TOURNAMENT";
        respuestasPacks[8,28] = "RESIDENT EVIL";
        respuestasPacks[8,29] = "SPORE";       
        //Pack10
        respuestasPacks[9,0] = "SHADOW OF THE COLOSSUS";
        respuestasPacks[9,1] = "SUPER SMASH BROS";
        respuestasPacks[9,2] = "CRASH BANDICOOT";
        respuestasPacks[9,3] = "POKEMON MOON";
        respuestasPacks[9,4] = "UNTIL DAWN";
        respuestasPacks[9,5] = "GUACAMELEE";
        respuestasPacks[9,6] = "FINAL FANTASY";
        respuestasPacks[9,7] = "THE STICK OF TRUTH";
        respuestasPacks[9,8] = "PORTAL";
        respuestasPacks[9,9] = "WORLD OF WARCRAFT LEGION";
        respuestasPacks[9,10] = "RED DEAD REDEMPTION";
        respuestasPacks[9,11] = "MINECRAFT";
        respuestasPacks[9,12] = "EVOLVE";
        respuestasPacks[9,13] = "SHADOW OF MORDOR";
        respuestasPacks[9,14] = "MONKEY ISLAND";
        respuestasPacks[9,15] = "DIABLO";
        respuestasPacks[9,16] = "POKKEN TOURNAMENT";
        respuestasPacks[9,17] = "PVZ GARDEN WARFARE";
        respuestasPacks[9,18] = "ANARCUTE";
        respuestasPacks[9,19] = "DYING LIGHT";
        respuestasPacks[9,20] = "TERRARIA";
        respuestasPacks[9,21] = "TITAN SOULS";
        respuestasPacks[9,22] = "LEFT 4 DEAD";
        respuestasPacks[9,23] = "STAR WARS BATTLEFRONT";
        respuestasPacks[9,24] = "LEGO DIMENSIONS";
        respuestasPacks[9,25] = "JOTUN";
        respuestasPacks[9,26] = "DARK SOULS";
        respuestasPacks[9,27] = "SUPER MARIO 3D WORLD";
        respuestasPacks[9,28] = "THE AMAZING SPIDERMAN";
        // FAR CRY also appears at [3,13] and [11,11], and all three share keys.
        respuestasPacks[9,29] = "FAR CRY";
        //Pack11
        respuestasPacks[10,0] = "ORCS MUST DIE";
        respuestasPacks[10,1] = "LAST DAY ON EARTH";
        respuestasPacks[10,2] = "HORIZON ZERO DAWN";
        respuestasPacks[10,3] = "OWLBOY";
        respuestasPacks[10,4] = "FORTNITE";
        respuestasPacks[10,5] = "SUPER MARIO ODYSSEY";
        respuestasPacks[10,6] = "PORTAL KNIGHTS";
        respuestasPacks[10,7] = "PERSONA 5";
        respuestasPacks[10,8] = "CALL OF DUTY WWII";
        respuestasPacks[10,9] = "CUPHEAD";
        respuestasPacks[10,10] = "PUBG";
        respuestasPacks[10,11] = "SUNDERED";
        respuestasPacks[10,12] = "FORZA MOTORSPORT";
        respuestasPacks[10,13] = "WOLFENSTEIN";
        respuestasPacks[10,14] = "1 2 SWITCH";
        respuestasPacks[10,15] = "FATE EXTELLA";
        // The plus sign and spaces stay in the key exactly as written, for example 3_MARIO +
        // RABBIDS.
        respuestasPacks[10,16] = "MARIO + RABBIDS";
        respuestasPacks[10,17] = "NIER AUTOMATA";
        respuestasPacks[10,18] = "SNIPPER CLIPS";
        respuestasPacks[10,19] = "HOLLOW KNIGHT";
        respuestasPacks[10,20] = "YOOKA LAYLEE";
        respuestasPacks[10,21] = "GUILD WARS";
        respuestasPacks[10,22] = "SINGSTAR";
        respuestasPacks[10,23] = "DIRT";
        respuestasPacks[10,24] = "HALO WARS";
        respuestasPacks[10,25] = "STEAMWORLD DIG";
        respuestasPacks[10,26] = "WARHAMMER 40000";
        respuestasPacks[10,27] = "THE SEXY BRUTALE";
        respuestasPacks[10,28] = "HELLBLADE";
        // This fills the last column of row 10. Each row must run from 0 to 29 to match the inner
        // loop's span over the allocated columns.
        respuestasPacks[10,29] = "NBA 2K17";                         
        //Pack12
        respuestasPacks[11,0] = "LITTLE NIGHTMARES";
        respuestasPacks[11,1] = "PREY";
        respuestasPacks[11,2] = "FOR HONOR";
        respuestasPacks[11,3] = "WORLD OF GOO";
        respuestasPacks[11,4] = "LITTLE INFERNO";
        respuestasPacks[11,5] = "SYBERIA";
        respuestasPacks[11,6] = "JUST DANCE";
        respuestasPacks[11,7] = "THE EVIL WITHIN";
        respuestasPacks[11,8] = "FLIPPY KNIFE";
        respuestasPacks[11,9] = "NEED FOR SPEED PAYBACK";
        respuestasPacks[11,10] = "MADDEN";
        respuestasPacks[11,11] = "FAR CRY";
        respuestasPacks[11,12] = "POKEMON ULTRA SUN";
        respuestasPacks[11,13] = "THE ELDER SCROLLS";
        respuestasPacks[11,14] = "NIDHOGG";
        respuestasPacks[11,15] = "TACOMA";
        respuestasPacks[11,16] = "SUPER LUCKYS TALE";
        respuestasPacks[11,17] = "CITIES SKYLINES";
        respuestasPacks[11,18] = "NI NO KUNI";
        respuestasPacks[11,19] = "FIRE EMBLEM WARRIORS";
        respuestasPacks[11,20] = "MAGIKARP JUMP";
        respuestasPacks[11,21] = "METROID SAMUS RETURNS";
        respuestasPacks[11,22] = "MARVEL VS CAPCOM";
        respuestasPacks[11,23] = "FRIDAY THE 13TH";
        respuestasPacks[11,24] = "AGENTS OF MAYHEM";
        // The ampersand is part of the key text, and so are the ones at [12,5] and [12,16].
        respuestasPacks[11,25] = "RICK & MORTY";
        respuestasPacks[11,26] = "THE ESCAPISTS";
        respuestasPacks[11,27] = "DOMINA";
        respuestasPacks[11,28] = "LA NOIRE";
        respuestasPacks[11,29] = "GHOST RECON"; 
        //Pack13     
        respuestasPacks[12,0] = "PARTY HARD";
        respuestasPacks[12,1] = "PROJECT CARS";
        respuestasPacks[12,2] = "PAYDAY";
        respuestasPacks[12,3] = "SKYLANDERS";
        respuestasPacks[12,4] = "PES 2018";
        respuestasPacks[12,5] = "RISE & SHINE";
        respuestasPacks[12,6] = "NOSGOTH";
        respuestasPacks[12,7] = "NO MORE HEROES";
        respuestasPacks[12,8] = "NIOH";
        respuestasPacks[12,9] = "NIGHT IN THE WOODS";
        respuestasPacks[12,10] = "SHOWER WITH YOUR DAD";
        respuestasPacks[12,11] = "HITMAN";
        respuestasPacks[12,12] = "WORLD OF TANKS";
        respuestasPacks[12,13] = "RATCHET AND CLANK";
        respuestasPacks[12,14] = "DOWNWELL";
        respuestasPacks[12,15] = "DUST AN ELYSIAN TAIL";
        respuestasPacks[12,16] = "MOUNT & BLADE";
        respuestasPacks[12,17] = "AER";
        respuestasPacks[12,18] = "ORI AND THE BLIND FOREST";
        respuestasPacks[12,19] = "KNACK 2";
        respuestasPacks[12,20] = "TOKYO 42";
        respuestasPacks[12,21] = "ABSOLVER";
        respuestasPacks[12,22] = "HEROES OF THE STORM";
        respuestasPacks[12,23] = "ARAGAMI";
        respuestasPacks[12,24] = "BESIEGE";
        respuestasPacks[12,25] = "BATTLEBORN";
        respuestasPacks[12,26] = "ASSASSINS CREED ORIGINS";
        respuestasPacks[12,27] = "YAKUZA";
        respuestasPacks[12,28] = "XENOBLADE CHRONICLES";
        respuestasPacks[12,29] = "THE SURGE";       
        //Pack14
        respuestasPacks[13,0] = "VIVA PIÑATA";
        respuestasPacks[13,1] = "SNAKE PASS";
        respuestasPacks[13,2] = "SONIC FORCES";
        respuestasPacks[13,3] = "THE END IS NIGH";
        respuestasPacks[13,4] = "STYX";
        respuestasPacks[13,5] = "SNIPER GHOST WARRIOR";
        respuestasPacks[13,6] = "SEA OF THIEVES";
        respuestasPacks[13,7] = "RISING STORM";
        respuestasPacks[13,8] = "PHARAONIC";
        respuestasPacks[13,9] = "SHADOW OF WAR";
        respuestasPacks[13,10] = "RAIN WORLD";
        respuestasPacks[13,11] = "OBSERVER";
        respuestasPacks[13,12] = "QUAKE CHAMPIONS";
        respuestasPacks[13,13] = "MASS EFFECT ANDROMEDA";
        respuestasPacks[13,14] = "PUNCH CLUB";
        respuestasPacks[13,15] = "LAWBREAKERS";
        respuestasPacks[13,16] = "INSURGENCY SANDSTORM";
        respuestasPacks[13,17] = "NONGUNZ";
        respuestasPacks[13,18] = "GOLF WITH YOUR FRIENDS";
        respuestasPacks[13,19] = "MR SHIFTY";
        respuestasPacks[13,20] = "HOB";
        respuestasPacks[13,21] = "GODUS";
        respuestasPacks[13,22] = "OVERGROWTH";
        respuestasPacks[13,23] = "GAUNTLET";
        respuestasPacks[13,24] = "ELEX";
        respuestasPacks[13,25] = "DEUS EX";
        respuestasPacks[13,26] = "DAUNTLESS";
        respuestasPacks[13,27] = "CRACKDOWN";
        respuestasPacks[13,28] = "VANQUISH";
        // This is the highest index written. Adding a pack or a level here also needs Juego to
        // report matching sizes, because the grid is allocated from those values in Awake.
        respuestasPacks[13,29] = "VAMPYR";
    }
}
