/*
 * Moves the player with a one-touch joystick inside the play area and picks the Animator State
 * from level parity. Shuriken contact either hurts the player or sets the shuriken on fire. It
 * also tracks lives, with a stun window and timed recovery, handles pause, and shows the game-over
 * panel that stores the best level in PlayerPrefs. The statics speedPlayer and canBurnShurikens
 * are scaled and toggled by SpeedVariablesControl, and EndGame calls its EverythingStop. Odd
 * levels use States 0 and 10 with 1 for hits; even levels use 2 and 20 with 3.
 */
using UnityEngine;
using UnityStandardAssets.CrossPlatformInput;
using UnityEngine.SceneManagement;
using UnityEngine.UI;


public class movePlayer : MonoBehaviour {


    public SpeedVariablesControl _SpeedVariablesControl;
    public adanimationScript _adanimationScript; 

    public AudioClip bong; 


    public CttHealthBarScript cttHealthBarScript = null;



    public Image PAUSEtext;
    public Image PAUSEwhiteBackground;
    bool gameIsPaused;

    float newX, newY;
  

    public Image tuto; 

    public Text newScore;
    public Text bestScore;
    public Image panel;
    public Text t1;
    public Text t2;
    public Text NEW;
    public Button replay;
    public Button goToMenu;

    public Button orangePlay; 
    bool canReplayButton;

    private float tiempoAturdido; //el tiempo que permanece aturdido

    /// <summary>
    /// Seconds since the last accepted hit, summed in FixedUpdate and compared with tiempoAturdido.
    /// </summary>
    private float tiempoDesdeUltimaVezPlayerHit;

    public GameObject codOverlay;




    public static float timeToGetBetter;
    public static int playerLives;

    public static bool canBurnShurikens;




    Vector2 directorVec;

    public static float speedPlayer;

    bool adWatched;

    float speedIsAdWatched;

    bool hasBeenDeactivated;
    

	// Use this for initialization
	void Start () {

        hasBeenDeactivated = false; 

        gameIsPaused = false;


        canReplayButton = false;

        // Panels and buttons are hidden only by alpha, so the buttons can still be pressed; this
        // is why replayGame and goMenuButton check gameIsPaused and canReplayButton.
        newScore.color = new Color(1, 1, 1, 0);
        bestScore.color = new Color(1, 1, 1, 0);
        panel.color = new Color(1, 1, 1, 0);
        tuto.color = new Color(1, 1, 1, 0);
        t1.color = new Color(1, 1, 1, 0);
        t2.color = new Color(1, 1, 1, 0);
        NEW.color = new Color(1, 1, 1, 0);

        replay.image.color = new Color(1, 1, 1, 0);
        orangePlay.image.color = new Color(1, 1, 1, 0);
        goToMenu.image.color = new Color(1, 1, 1, 0);



        PAUSEtext.color = new Color(1, 1, 1, 0);
        PAUSEwhiteBackground.color = new Color(1, 1, 1, 0); 

        // Statics survive a reload of the mainGame scene, so each run resets them here.
        timeToGetBetter = 10;
        playerLives = 2;
        speedPlayer = 0.15f;
        canBurnShurikens = false; 

        tiempoAturdido = 1.5f; 
        tiempoDesdeUltimaVezPlayerHit = 0;


        // A stored canGoFast of 0 is used once: it is set to 1 and the run jumps to level 5
        // through irDirectoLevel5. Any other value, including a missing key read as -1, hides that
        // object at once.
        if (PlayerPrefs.GetInt("canGoFast", -1) == 0)
        {
            adWatched = true; 
            PlayerPrefs.SetInt("canGoFast", 1);

            _SpeedVariablesControl.irDirectoLevel5();

            Invoke("DeactivateGreenAdThing", 3); 
        }
        else
        {
            _adanimationScript.deActivate();

            adWatched = false; 
        }


    }

    void DeactivateGreenAdThing()
    {
        _adanimationScript.deActivate(); 
    }

	
	void FixedUpdate () {
        // Any touch count other than one, two fingers included, counts as standing still.
        if (Input.touchCount == 1)
        {

            directorVec = new Vector2(CrossPlatformInputManager.GetAxis("Horizontal"), CrossPlatformInputManager.GetAxis("Vertical"));

            newX = this.transform.position.x + (directorVec.x) * speedPlayer;
            newY = this.transform.position.y + (directorVec.y) * speedPlayer; 

            // Each axis is checked on its own, so a blocked axis doesn't stop the other. At x
            // 4.05, a full right push at speed 0.15 gives 4.20, which is refused, while y still
            // moves.
            if (newX < 4.12 && newX > -4.21)
            {

                this.transform.position = new Vector3(newX, this.transform.position.y, 0);
            }


            if (newY < 8.12 && newY > -5.4)
            {
                this.transform.position = new Vector3(this.transform.position.x, newY, 0); 
            }


            //ANIMATION 

            if (SpeedVariablesControl.currentLevel % 2 == 0) //gato +ninja
            {
                // States 3 and 1 are the hit states set by PlayerHit and are not overwritten while
                // the player blinks.
                if (this.GetComponent<Animator>().GetInteger("State") != 3) {
                    this.GetComponent<Animator>().SetInteger("State", 20); 
                }
            } else {

                if (this.GetComponent<Animator>().GetInteger("State") != 1) { 
                    this.GetComponent<Animator>().SetInteger("State", 10);
                }
            }
         

        } else {

            if (SpeedVariablesControl.currentLevel % 2 == 0) //gato +ninja
            {
                if (this.GetComponent<Animator>().GetInteger("State") != 3) {
                    this.GetComponent<Animator>().SetInteger("State", 2);
                }
            } else {

                if (this.GetComponent<Animator>().GetInteger("State") != 1) {
                    this.GetComponent<Animator>().SetInteger("State", 0);
                }
            }

        }

        // Inside FixedUpdate, Time.deltaTime is the fixed step, so this counts physics time and
        // stops while the time scale is 0.
        tiempoDesdeUltimaVezPlayerHit += Time.deltaTime;
        

	}

    /// <summary>
    /// Runs every physics step while a shuriken overlaps, so one still touching when the stun ends
    /// hits again.
    /// </summary>
    void OnTriggerStay2D(Collider2D coll)
    {


        if (coll.gameObject.tag == "Respawn")  
        {

            if (canBurnShurikens) { //Cuando seas gato y ninja


                if (coll.gameObject.GetComponent<ShurikenMoveScript>().isOnWater) {
                    PlayerHit();
                } else if (!coll.gameObject.GetComponent<ShurikenMoveScript>().isOnFire && !coll.gameObject.GetComponent<ShurikenMoveScript>().isBeingAbduced) { //sólo si no está encendida 

                    // A shuriken is lit only if it is neither lit already nor being abducted;
                    // sprite index 0 goes with the lit state.
                    coll.gameObject.GetComponent<ShurikenMoveScript>().isOnFire = true;

                    coll.gameObject.GetComponent<ShurikenMoveScript>().changeSpriteShuriken(0); 

                } 

            }
            else {

                // In cat form only unlit shurikens hurt; lit ones pass through.
                if (!coll.gameObject.GetComponent<ShurikenMoveScript>().isOnFire)
                {
                    PlayerHit(); 
                }
            }

        }


    }

    public void startTransformingBackToCat()
    {
        canBurnShurikens = false; 
    }









    /// <summary>
    /// Shows the game-over panel with the level reached. A stored best of -1 means none exists, so
    /// the current level becomes the best; only a strictly higher level counts as new and flashes
    /// NEW.
    /// </summary>
    private void ShowUIelements(){


        int elScore = SpeedVariablesControl.ElLevel;
        newScore.text = "Level "+ elScore.ToString(); 
     
        int elBest = PlayerPrefs.GetInt("BestScore", -1);

        if (elBest == -1)           //si no existe el prefab, que es la primera vez que le das a play, se crea este valor en el disco duro y se le asigna el score recién conseguido
        {
            PlayerPrefs.SetInt("BestScore", elScore); 
            elBest = elScore; 

        }
        else if (elBest < elScore) //si sí existia el atributo y el bestScore es mejor que el que acabas de sacar, se asigna el nuevo best score
        {
            PlayerPrefs.SetInt("BestScore", elScore);
            elBest = elScore;

            NEW.GetComponent<FlashyNEWscore>().visible(); 
        }



        bestScore.text = "Level "+elBest.ToString();


        newScore.color = new Color(1, 1, 1, 1);
        bestScore.color = new Color(1, 1, 1, 1);
        panel.color = new Color(1, 1, 1, 0.5f);
        t1.color = new Color(0, 0, 0, 1);
        t2.color = new Color(0, 0, 0, 1);
        replay.image.color = new Color(1, 1, 1, 1);
        goToMenu.image.color = new Color(1, 1, 1, 1);


        canReplayButton = true;

        // A best above 4, meaning level 5 or higher, shows and enables orangePlay.
        if (elBest > 4) {

            orangePlay.image.color = new Color(1, 1, 1, 1);

            orangePlay.interactable = true;

        }

    }


    /// <summary>
    /// While paused this only resumes; the scene reloads only once the game-over panel has set
    /// canReplayButton.
    /// </summary>
    public void replayGame() //al hacer esto se quita el pause 
    {


        if (gameIsPaused)
        {

            gameIsPaused = false;
            replay.image.color = new Color(1, 1, 1, 0);
            goToMenu.image.color = new Color(1, 1, 1, 0);

            Time.timeScale = 1;


            PAUSEtext.color = new Color(1, 1, 1, 0);
            PAUSEwhiteBackground.color = new Color(1, 1, 1, 0);
            tuto.color = new Color(1, 1, 1, 0);

        }


        if (canReplayButton)
        {
            SceneManager.LoadScene("mainGame");
        }


    }

    /// <summary>
    /// Time.timeScale is global and carries into the next scene, so it is set back to 1 first;
    /// either a pause or the game-over panel allows leaving.
    /// </summary>
    public void goMenuButton()
    {
        if (gameIsPaused)
        {
            Time.timeScale = 1;
            SceneManager.LoadScene("menu");
        }

        if (canReplayButton)
        {
            Time.timeScale = 1;
            SceneManager.LoadScene("menu");
        }


    }


    public void pauseGame()
    {
        Debug.Log(playerLives); 

        if (playerLives > 0 && Time.timeScale == 1)  //para que no se pueda poner en pausa cuando ha despertado el overlay de "derrota"
        {
            gameIsPaused = true;

            replay.image.color = new Color(1, 1, 1, 1);

            goToMenu.image.color = new Color(1, 1, 1, 1);

            Time.timeScale = 0;
            PAUSEtext.color = new Color(1, 1, 1, 1);
            PAUSEwhiteBackground.color = new Color(1, 1, 1, 1);
            tuto.color = new Color(1, 1, 1, 1);

        }
        
    }


    //PLAYER DAMAGE RELATED
    public void PlayerHit()
    {
        // Hits within tiempoAturdido, 1.5 seconds, of the last accepted one are ignored.
        if (tiempoDesdeUltimaVezPlayerHit > tiempoAturdido) {

            playerLives--;

            // From the starting 2 lives, one hit leaves 1, and a second hit before recovery leaves
            // 0 and ends the game.
            if (playerLives < 1)
            {

                cttHealthBarScript.stopHealthBarIncreasing(); 
                EndGame();
                this.gameObject.GetComponent<AudioSource>().PlayOneShot(bong);


            }
            else
            {
                cttHealthBarScript.HealthUp();
                this.gameObject.GetComponent<AudioSource>().Play();

            }


            codOverlay.GetComponent<codOverlayScript>().ActivateRenderer();

            // With timeToGetBetter at 10, the overlay fades at 2.5, 5 and 7.5 seconds, and
            // getBetter runs at 10.
            Invoke("lessenAlpha", timeToGetBetter / 4);
            Invoke("lessenAlpha", timeToGetBetter / 2);
            Invoke("lessenAlpha", timeToGetBetter - timeToGetBetter / 4);
            Invoke("getBetter", timeToGetBetter);


            Camera.main.GetComponent<shakeCamera>().ShakeWithoutZoom();

            tiempoDesdeUltimaVezPlayerHit = 0;

            if (canBurnShurikens)
            {
                this.GetComponent<Animator>().SetInteger("State", 3);
            }
            else
            {
                this.GetComponent<Animator>().SetInteger("State", 1);
            }


            Invoke("DejaDeParpadear", tiempoAturdido);

           


        }
    }


    void EndGame()
    {

        this.gameObject.GetComponent<SpeedVariablesControl>().EverythingStop(); 


        Camera.main.GetComponent<shakeCamera>().StartShakingCamera();

        Invoke("ShowUIelements", 1);

    }

    void getBetter()
    {
        codOverlay.GetComponent<codOverlayScript>().DeactivateRenderer();

        // A life comes back only while the player is alive, so 1 returns to 2; at 0 the game has
        // already ended.
        if (playerLives > 0)
        {
            playerLives++;
        }
    }

    void lessenAlpha()
    {
        codOverlay.GetComponent<codOverlayScript>().lessenAlpha();
    }









    /// <summary>
    /// Leaves the hit state, picking the idle state from the level parity at this moment, which may
    /// have changed during the stun. From 1, odd gives 0 and even gives 2; from 3, even gives 0 and
    /// odd gives 2.
    /// </summary>
    void DejaDeParpadear()
    {
        if (this.GetComponent<Animator>().GetInteger("State") == 1) {

            if (SpeedVariablesControl.currentLevel % 2 != 0) { 
                this.GetComponent<Animator>().SetInteger("State", 0);
            } else {
                this.GetComponent<Animator>().SetInteger("State", 2); 
            }



        } else if (this.GetComponent<Animator>().GetInteger("State") == 3) {

            if (SpeedVariablesControl.currentLevel % 2 == 0)
            {
                this.GetComponent<Animator>().SetInteger("State", 0);
            }
            else
            {
                this.GetComponent<Animator>().SetInteger("State", 2);
            }



        }

        

    }


    /// <summary>
    /// Runs after every Update, so while paused the time scale stays 0 even if another script sets
    /// it to 1 in Update, as rollTime does.
    /// </summary>
    void LateUpdate() {

        if (gameIsPaused) {
            Time.timeScale = 0; 
        }
    }
}
