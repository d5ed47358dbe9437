/*
 * Moves a projectile each physics step by speedShuriken along a stored direction, spinning it as
 * it goes. At start it aims at fishDetectCollision.posFish on even levels and at the Player on odd
 * ones, and it reads its speeds and delay from the player's SpeedVariablesControl. Touching the
 * mutated fish either slows it and later sends it at the player at double speed, or, when on fire,
 * raises the level. changeSpriteShuriken(0) sets the fire sprite and sends it at the fish at
 * double speed.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class ShurikenMoveScript : MonoBehaviour {

	public GameObject cv;
	public GameObject cr;

	public Sprite isOnFireSprite;
	public Sprite isOnWaterSprite;

	GameObject fish;
	Vector2 moveVector;
	GameObject player;

	float oldSpeedShuriken;
	float speedShuriken = 0.1f;
	float speedRotation;
	Vector3 newPos;

	float angleRotation;

	int _currentLevel;

	public bool isOnFire;
	public bool isOnWater;

	public bool isBeingAbduced;

	float timeBetweenTouchBossAndShootPlayer;
	// Use this for initialization
	void Start () {
		isBeingAbduced = false;
		isOnWater = false;
		isOnFire = false;

		_currentLevel = SpeedVariablesControl.currentLevel;
		player = GameObject.FindGameObjectWithTag ("Player");
		speedShuriken = player.GetComponent<SpeedVariablesControl> ().speedShuriken;
		speedRotation = player.GetComponent<SpeedVariablesControl> ().speedRotation;

		timeBetweenTouchBossAndShootPlayer = player.GetComponent<SpeedVariablesControl> ().timeBetweenTouchBossAndShootPlayer;

		// The level parity picks the first target; for example, level 2 aims at posFish and level
		// 3 aims at the player.
		if (_currentLevel % 2 == 0) {
			moveVector.x = fishDetectCollision.posFish.x - gameObject.transform.position.x;
			moveVector.y = fishDetectCollision.posFish.y - gameObject.transform.position.y;
		} else {
			moveVector.x = player.transform.position.x - gameObject.transform.position.x;
			moveVector.y = player.transform.position.y - gameObject.transform.position.y;
		}
		moveVector.Normalize ();

		angleRotation = 0;

	}

	void FixedUpdate(){

		newPos.x = gameObject.transform.position.x + moveVector.x * speedShuriken;
		newPos.y = gameObject.transform.position.y + moveVector.y * speedShuriken;
		gameObject.transform.position = newPos;

		angleRotation += speedRotation;
		// The spin angle is multiplied by speedShuriken, so faster shots turn faster.
		transform.rotation = Quaternion.AngleAxis(angleRotation * speedShuriken, Vector3.forward);
	
	}

	public void touchedMutatedFish(){
		
		if (!isOnFire) {

			// The shot drifts toward the fish at a quarter of its speed. oldSpeedShuriken keeps
			// the earlier value so that goToPlayerFromBoss can restore it; for example, 0.1 drops
			// to 0.025 and later returns as 0.2.
			moveVector.x = fishDetectCollision.posFish.x - gameObject.transform.position.x;
			moveVector.y = fishDetectCollision.posFish.y - gameObject.transform.position.y;

			oldSpeedShuriken = speedShuriken;

			speedShuriken = speedShuriken / 4;
			isBeingAbduced = true;
			Invoke("goToPlayerFromBoss", timeBetweenTouchBossAndShootPlayer);

		}else{
			SpeedVariablesControl.currentLevel ++;
		}
	}


	public void changeSpriteShuriken(int if0Fireif1Water){
	
		if (if0Fireif1Water == 0) {
			gameObject.GetComponent<SpriteRenderer> ().sprite = isOnFireSprite;
			oldSpeedShuriken = speedShuriken;

			speedShuriken *= 2;
			moveVector.x = fishDetectCollision.posFish.x - gameObject.transform.position.x;
			moveVector.y = fishDetectCollision.posFish.y - gameObject.transform.position.y;

			moveVector.Normalize ();

			instCv ();

		} else {
			gameObject.GetComponent<SpriteRenderer> ().sprite = isOnWaterSprite;
		}
	}

	void goToPlayerFromBoss()
	{
		moveVector.x = player.transform.position.x - gameObject.transform.position.x;
		moveVector.y = player.transform.position.y - gameObject.transform.position.y;
		moveVector.Normalize ();

		// Restores the speed saved before the slowdown and doubles it, and sets isOnWater before
		// spawning cr at the fish.
		speedShuriken = oldSpeedShuriken;
		speedShuriken *= 2;

		isOnWater = true;

		instCr ();


	}

	void instCr(){
		Instantiate (cr, fishDetectCollision.posFish, Quaternion.identity);
		gameObject.GetComponent<AudioSource> ().Play ();
	}

	void instCv(){
		Instantiate (cv, player.transform.position, Quaternion.identity);
		gameObject.GetComponent<AudioSource> ().Play ();
		}


}
