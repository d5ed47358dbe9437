/*
 * Runs level progression from the player object, with the parity of currentLevel choosing the
 * phase. On odd levels fishDetectCollision raises fishesEaten. The tenth fish gives the player the
 * lion sprite, mutates the fish into a boss and makes the level even. On even levels
 * fishDetectCollision counts fire-shuriken hits in golpesAboss. Once they reach vidasBoss,
 * difficulty rises, the fish is restored, the shown level ElLevel advances and the cat returns.
 */
using UnityEngine;

public class SpeedVariablesControl : MonoBehaviour {


    public AudioClip grey;
    public AudioClip ninja;

    public AzulMarinoScript azulMarinoScript; 
    public GreenLightScript greenLightScript;

    public GameObject levelString2; 

    public GameObject cr;
    public GameObject cv;

    public GameObject greenNinjaCat; 
    public GameObject ninjaParpadeante;


    /// <summary>
    /// Shared difficulty factor; MutationVariableChanges derives every per-level change from how
    /// far it lies above 1.
    /// </summary>
    public static float MutationVariableChangesMultiplier = 1.16f; //aqui controlas el cambio en la dificultad por nivel

    public float timeBetweenTouchBossAndShootPlayer;
    private float timeBetweenFinishingBossAndBecomingACat;

    public Sprite catSprite;
    public Sprite LionSprite;

    public float speedShuriken;

    public GameObject ShurikenShooter;

    public int fishesEaten;

    public static int currentLevel;

    public GameObject fish; 

    public GameObject levelString;
    public GameObject canvasLevelString;

    //Control de las golpeadas
    public int vidasBoss;
    public static int golpesAboss = 0;

    public float speedRotation;


    //cuál es el nivel que se muestra en pantalla:
    public static int ElLevel;

	// Use this for initialization
	void Start () { 

        timeBetweenFinishingBossAndBecomingACat = 2f;
        timeBetweenTouchBossAndShootPlayer = 0.7f;
        // Statics survive a reload of the scene, which movePlayer's replayGame performs, so they
        // are reset here rather than by their initializers.
        ElLevel = 1;
        golpesAboss = 0;

        fishesEaten = 0;
        currentLevel = 1;

      


        vidasBoss = 1; 

        Instantiate(levelString2, new Vector3(0, 6, 0), Quaternion.identity);

        GameObject go = Instantiate(levelString, new Vector3(0, 3, 0), Quaternion.identity);
        
        go.SendMessage("SetSprite", ElLevel);

        Invoke("playInitialMeow", 0.1f);

    }


    /// <summary>
    /// Starts the run at shown level 5 as if four bosses had been beaten. Each win adds one boss
    /// life (1 to 5), two to currentLevel (1 to 9, an odd fish phase) and one difficulty step, so
    /// four steps follow; for example the shooter interval becomes 2 / 1.16^4 ≈ 1.10.
    /// </summary>
    public void irDirectoLevel5()
    {

        vidasBoss = 5;
        currentLevel = 9;
        ElLevel = 5; 


        Instantiate(levelString2, new Vector3(0, 6, 0), Quaternion.identity);

        GameObject go = Instantiate(levelString, new Vector3(0, 2, 0), Quaternion.identity);

        go.SendMessage("SetSprite", ElLevel);
        canvasLevelString.SendMessage("SetSprite", ElLevel);


        greenLightScript.activate();
        this.gameObject.GetComponent<AudioSource>().PlayOneShot(grey);

        for(int i = 0; i < 4; i++) {
            MutationVariableChanges(); 
        }


    }

    void playInitialMeow() {
        this.gameObject.GetComponent<AudioSource>().PlayOneShot(grey);
    }
	
	// Update is called once per frame
	void Update () {



        if (fishesEaten > 9)
        {

            fishesEaten = 0;

            fish.GetComponent<fishDetectCollision>().mutate(); 



            currentLevel++;

            changeSpriteCat(1); 

            // movePlayer reads this static to let the player set shurikens on fire instead of
            // being hurt by them.
            movePlayer.canBurnShurikens = true;

            // State 1 is the cat-form hit state set by PlayerHit, so it is left alone; otherwise
            // the even-level idle state 2 starts.
            if (this.GetComponent<Animator>().GetInteger("State") != 1) { 
                this.GetComponent<Animator>().SetInteger("State", 2);
            }
            

            instantiateTransformationAnimation(); 
            greenNinjaCat.GetComponent<greenCatAnimationScript>().LlamarAdesvanecer(); 


            azulMarinoScript.activate();


            this.gameObject.GetComponent<AudioSource>().PlayOneShot(ninja);


        }



        // Checked every frame of an even level; golpesAboss is reset to 0 whenever a boss falls,
        // so with vidasBoss at 3 the third counted hit ends the boss.
        if (currentLevel % 2 == 0)
        {

            if (vidasBoss - golpesAboss < 1)
            {
                MutationVariableChanges();

                golpesAboss = 0;
                vidasBoss++;

                fish.GetComponent<fishDetectCollision>().mutate();

                currentLevel++;

                ElLevel++;

                Instantiate(levelString2, new Vector3(0, 6, 0), Quaternion.identity);

                GameObject go = Instantiate(levelString, new Vector3(0, 2, 0), Quaternion.identity);

                go.SendMessage("SetSprite", ElLevel);
                canvasLevelString.SendMessage("SetSprite", ElLevel);

                changeSpriteCat(0);
                // The cat sprite appears now, but movePlayer keeps burning shurikens for two more
                // seconds, until invokeStartToBecomeCat clears the flag.
                Invoke("invokeStartToBecomeCat", timeBetweenFinishingBossAndBecomingACat); 


                this.GetComponent<Animator>().SetInteger("State", 0);
                ninjaParpadeante.GetComponent<animationNinjaParpadeante>().StartNinjaParpadeo(); 


                azulMarinoScript.deactivate();
                greenLightScript.activate();

                this.gameObject.GetComponent<AudioSource>().PlayOneShot(grey);



            }
        }


	}

    /// <summary>
    /// Raises difficulty once. With 1.16, shuriken and player speeds grow 8%, rotation speed grows
    /// about 10.7% (0.16 / 1.5), and the boss touch delay of 0.7 becomes about 0.603.
    /// </summary>
    private void MutationVariableChanges()
    {

        //ampliamos la velocidad de los shurikens 
        speedShuriken *= 1+ ((MutationVariableChangesMultiplier-1)/2); 

        ShurikenShooter.GetComponent<shurikenShooterScript>().ChangeTimeBetweenShurikens
            (MutationVariableChangesMultiplier); 

        //la velocidad del player 

        movePlayer.speedPlayer *= 1+((MutationVariableChangesMultiplier-1)/2);

        speedRotation *= 1 + ((MutationVariableChangesMultiplier - 1) / 1.5f);



        timeBetweenTouchBossAndShootPlayer = timeBetweenTouchBossAndShootPlayer / MutationVariableChangesMultiplier; 





    }

    /// <summary>
    /// Freezes play at game over by zeroing speeds; dividing the shooter's intervals by 0.1 makes
    /// them ten times longer rather than stopping shots.
    /// </summary>
    public void EverythingStop() {

        speedShuriken *= 0; 

        ShurikenShooter.GetComponent<shurikenShooterScript>().ChangeTimeBetweenShurikens
            (0.1f); 

        movePlayer.speedPlayer *= 0;

        speedRotation *= 0; 



    }

    private void changeSpriteCat(int if0catif1lion) {
        if (if0catif1lion == 0)
        {
            this.gameObject.GetComponent<SpriteRenderer>().sprite = catSprite;
        }
        else {
            this.gameObject.GetComponent<SpriteRenderer>().sprite = LionSprite; 
        }
    }

    private void invokeStartToBecomeCat() {
        movePlayer.canBurnShurikens = false; 
    }

    private void instantiateTransformationAnimation() {

        Instantiate(cr, fish.transform.position, Quaternion.identity); 

        Instantiate(cv, this.gameObject.transform.position, Quaternion.identity); 



    }
}
