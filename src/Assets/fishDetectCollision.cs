/*
 * Acts as a collectible fish while normal and as a boss while mutated; mutate() switches between
 * the two. SpeedVariablesControl calls mutate() at the tenth fish and again when the boss falls. A
 * normal fish credits the player's count, shows it and jumps elsewhere. A mutated fish hurts the
 * player on contact and counts fire shurikens as boss hits on the health bar and in
 * SpeedVariablesControl.golpesAboss. Any other shuriken that touches it is marked as having done
 * so.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class fishDetectCollision : MonoBehaviour {

    public Animation transfAnim;
    public AudioClip eat;
    public AudioClip hit; 

    bool respawn; 

    float distance;
    Vector2 oldPosRespawn, newPosRespawn;

    public GameObject numberPrefab; 


    public GameObject player;

    int fishesEaten;

    bool amImutated;

    public Sprite mutatedSprite;
    public Sprite nonMutatedSprite;

    public static Vector3 posFish; 

    bool paraDeParpadearPezMutado= false;

    public GameObject healthBar;

	// Use this for initialization
	void Start () {

        paraDeParpadearPezMutado = false;

        fishesEaten = 0; 

        distance = 0;
        amImutated = false; 
	}

    private void OnTriggerEnter2D(Collider2D coll)
    {
        if (!amImutated)
        {
            if (coll.gameObject.tag == "Player")
            {

                // The count lives on SpeedVariablesControl, which checks it each frame; the local
                // copy only feeds the number popup, which shows 10 for the tenth fish.
                player.GetComponent<SpeedVariablesControl>().fishesEaten += 1;

                fishesEaten = player.GetComponent<SpeedVariablesControl>().fishesEaten;

                GameObject go = Instantiate(numberPrefab, this.transform.position, Quaternion.identity);

                go.SendMessage("SetSprite", fishesEaten);

                //nueva posición del pez
                {
                    oldPosRespawn.x = this.transform.position.x;
                    oldPosRespawn.y = this.transform.position.y;

                    // distance is 0 on entry, so a point is always drawn at least once, and points
                    // are redrawn until one lies 7 or more units from the old position.
                    while (distance < 7)
                    {

                        newPosRespawn.x = Random.Range(-4.21f, 4.12f);
                        newPosRespawn.y = Random.Range(-4.0f, 8.12f);

                        distance = Vector2.Distance(oldPosRespawn, newPosRespawn);
                    }

                    // Reset so the next meal's loop runs again.
                    distance = 0;

                    Vector3 aux = this.transform.position;

                    aux.x = newPosRespawn.x;
                    aux.y = newPosRespawn.y;

                    this.gameObject.transform.position = aux;
                }




                this.gameObject.GetComponent<AudioSource>().PlayOneShot(eat);

            }

        } else {      //se ha convertido en pez ninja
            if(coll.gameObject.tag == "Player"){
                player.GetComponent<movePlayer>().PlayerHit();
            } else if(coll.gameObject.tag == "Respawn") {
                // Only shurikens that the ninja player has set on fire damage the boss.
                if (coll.gameObject.GetComponent<ShurikenMoveScript>().isOnFire)
                {
                    healthBar.GetComponent<movePanelHealthBarScript>().ReceiveDamage(); 
                    SpeedVariablesControl.golpesAboss++;

                    this.GetComponent<Animator>().SetInteger("FishState", 2); 
                    StartCoroutine(WaitToStopParpadeo()); 

                    
                    this.gameObject.GetComponent<AudioSource>().PlayOneShot(hit);
                }
                else
                {
                    coll.gameObject.GetComponent<ShurikenMoveScript>().touchedMutatedFish();
                    coll.gameObject.GetComponent<ShurikenMoveScript>().changeSpriteShuriken(1);
                }
            }

        }



    }

    /// <summary>
    /// Returns to FishState 1 only if the wait has finished and the fish is still mutated, so a
    /// boss already turned back by mutate() keeps state 0.
    /// </summary>
    void StopParpadeo()
    {
        if (paraDeParpadearPezMutado && amImutated)
        {
            this.GetComponent<Animator>().SetInteger("FishState", 1);
        }
    }

    /// <summary>
    /// Waits one second of scaled frame time, so a pause holds the hit animation, then lets
    /// StopParpadeo run a quarter second later.
    /// </summary>
    IEnumerator WaitToStopParpadeo()
    {
        float timePassed = 0;
        float parpadeoDur = 1; 

        paraDeParpadearPezMutado = false;

        while (timePassed < parpadeoDur)
        {
            timePassed += Time.deltaTime;
            yield return null;
        }

        paraDeParpadearPezMutado = true;

        Invoke("StopParpadeo", 0.25f);
    }

    void Update () {
		
	}

    void FixedUpdate ()
    {
        // Shared position for other scripts, refreshed each physics step.
        posFish = this.gameObject.transform.position; 
    }

    /// <summary>
    /// Runs every frame while the fish is normal, keeping FishState at 0 and the boss health bar
    /// hidden.
    /// </summary>
    void LateUpdate() {
        if (!amImutated) {
            this.GetComponent<Animator>().SetInteger("FishState", 0);
            healthBar.GetComponent<movePanelHealthBarScript>().MakeHealthInvisible();
        }
    }

    public void mutate() {

        if (!amImutated)
        {

            // State 3 plays for 1.3 seconds, then dejarDeMutarAnimation switches to 1.
            this.GetComponent<Animator>().SetInteger("FishState", 3);
            Invoke("dejarDeMutarAnimation", 1.3f);
            amImutated = true;
            healthBar.GetComponent<movePanelHealthBarScript>().MakeHealthVisible();

            healthBar.GetComponent<movePanelHealthBarScript>().SetHealthPosition();


        }
        else
        {
            this.GetComponent<Animator>().SetInteger("FishState", 0);
            amImutated = false;

            healthBar.GetComponent<movePanelHealthBarScript>().MakeHealthInvisible();
        }

    }

    void dejarDeMutarAnimation() {
        this.GetComponent<Animator>().SetInteger("FishState", 1);

    }
}
