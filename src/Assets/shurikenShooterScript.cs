/*
 * Fires shurikens on a timer. Each shot plays a warning, lights one of four lights for
 * timeArrowWarningAlive and places an arrow warning at a corner of the play area. After
 * timeBetweenArrowAndShurikenAppear, it spawns a shuriken beyond that corner.
 * SpeedVariablesControl shortens all three timings through ChangeTimeBetweenShurikens as levels
 * rise.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class shurikenShooterScript : MonoBehaviour {


    public AudioClip warning;
    public AudioClip shootAudio; 


    //LIGHTS
    public GameObject goUpIz;
    public GameObject goUpDe;
    public GameObject goDownDe;
    public GameObject goDownIz;

    GameObject chosenLight;

    public Sprite upIz;
    public Sprite upDe;
    public Sprite downIz;
    public Sprite downDe;

    private Vector3 posVec;

    /// <summary>
    /// Seconds between shots; the timer starts at 0, so the initializer's 2 puts the first shot
    /// about 2 seconds in.
    /// </summary>
    public float timeBewteenShurikens = 2;




    public GameObject player; 
    public GameObject shuriPrefab;
    public GameObject arrowWarningPrefab; 

    public float timeArrowWarningAlive;
    public float timeBetweenArrowAndShurikenAppear; 


    float timeSinceLastShurikenShot;

    int extremoVerticalIzquierdaCamara;
    int extremoVerticalDerechaCamara;
    int extremoHorizontalArribaCamara;
    int extremoHorizontalAbajoCamara;

    Vector3 posIniShuri;

	void Start () {

        // Spawn points lie off the top or bottom of the play area: y 10 against the arrow's 8.12,
        // and y -7 against -5.5.
        extremoVerticalIzquierdaCamara = -4;
        extremoVerticalDerechaCamara = 6;
        extremoHorizontalArribaCamara = 10;
        extremoHorizontalAbajoCamara = -7;
   
    }

   

	void FixedUpdate () {

        if (timeSinceLastShurikenShot > timeBewteenShurikens) {

            this.gameObject.GetComponent<AudioSource>().PlayOneShot(warning);

            // The upper bound is exclusive, so values 0 to 4 come out. 1, 2 and 3 each have a
            // one-in-five chance, while 0 and 4 both fall to the last branch, which is therefore
            // picked two times in five.
            int randomShurPoint = Random.Range(0, 5);


            if (randomShurPoint == 1) {

                //colocar las posiciones del shuriken que se instancia
                posIniShuri.x = extremoVerticalIzquierdaCamara;
                posIniShuri.y = extremoHorizontalArribaCamara;


                goDownDe.GetComponent<lightScript>().EnableRender(); 
                goDownDe.GetComponent<lightScript>().Invoke("DeactivateRenderer", timeArrowWarningAlive);


                //colocar hacia dónde quieres ir
                posVec.x = -4.21f;
                posVec.y = 8.12f;

           

            } else if (randomShurPoint == 2) {

                 posIniShuri.x = extremoVerticalDerechaCamara;
                 posIniShuri.y = extremoHorizontalArribaCamara;


                goDownIz.GetComponent<lightScript>().EnableRender();
                goDownIz.GetComponent<lightScript>().Invoke("DeactivateRenderer", timeArrowWarningAlive);



                //colocar hacia dónde quieres ir
                posVec.x = 4.12f;
                posVec.y = 8.12f;


             } else if (randomShurPoint == 3) { 

                posIniShuri.x = extremoVerticalDerechaCamara;
                posIniShuri.y = extremoHorizontalAbajoCamara;

                goUpIz.GetComponent<lightScript>().EnableRender();
                goUpIz.GetComponent<lightScript>().Invoke("DeactivateRenderer", timeArrowWarningAlive);


                //colocar hacia dónde quieres ir
                posVec.x = 4.12f;
                posVec.y = -5.5f;

             } else {

                posIniShuri.x = extremoVerticalIzquierdaCamara;
                posIniShuri.y = extremoHorizontalAbajoCamara;

                goUpDe.GetComponent<lightScript>().EnableRender();
                goUpDe.GetComponent<lightScript>().Invoke("DeactivateRenderer", timeArrowWarningAlive); 



                //colocar hacia dónde quieres ir
                posVec.x = -4.21f;
                posVec.y = -5.5f; 



             }


            // posIniShuri is a Vector3 struct passed by value, so the coroutine keeps this shot's
            // point even if a later shot overwrites the field.
            Instantiate(arrowWarningPrefab, posVec, Quaternion.identity);
            StartCoroutine(instantiateShurikenWithDelay(posIniShuri, timeBetweenArrowAndShurikenAppear)); 
            timeSinceLastShurikenShot = 0;
           
        }

        // In FixedUpdate this adds the fixed step, and FixedUpdate doesn't run while the time
        // scale is 0, so pauses stop the timer.
        timeSinceLastShurikenShot += Time.deltaTime; 
	}


    /// <summary>
    /// Divides all three timings, so 1.16 turns a 2-second interval into about 1.72, and the 0.1
    /// from EverythingStop makes each ten times longer.
    /// </summary>
    public void ChangeTimeBetweenShurikens(float multiplier) {
        timeBewteenShurikens /= multiplier;
        timeArrowWarningAlive /= multiplier;
        timeBetweenArrowAndShurikenAppear /= multiplier;
    }

    IEnumerator instantiateShurikenWithDelay(Vector3 posIniShuri, float delayTime) {

        // WaitForSeconds uses scaled time, so a pause holds back a pending shuriken.
        yield return new WaitForSeconds(delayTime);


        Instantiate(shuriPrefab, posIniShuri, Quaternion.identity);

        this.gameObject.GetComponent<AudioSource>().PlayOneShot(shootAudio, 0.6f);

    }



    void DeActivateLightRender(GameObject go)
    {
        go.GetComponent<lightScript>().DeactivateRenderer(); 
    }
}
