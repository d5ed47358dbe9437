using UnityEngine;

public class ControllingCameraAspectScript : MonoBehaviour
{
	/// <summary>
	/// "DESIGN FOR YOUR WIDEST DISPLAY FIRST"
	/// El paisaje es 1920x1080. Toda la cámara se basa en ese aspecto radio.
	/// Si la cámara no se crease teniendo en cuenta este paisaje, saldrían espacios en blanco en los dispositivos cuyo aspecto no sea igual a 1920x1080.
	/// Esta clase maneja como se crea la cámara para evitar que esto suceda.
	/// </summary>
	void Start ()
	{
		float aspectRatio = (float)1080 / 1920; //Relación que tiene la imagen
		float designedAspectRatio = (float)Screen.width / Screen.height; // Relación que tiene la pantalla (se obtiene dividiendo dos float así para que salgan decimales)
		float widthAdjust = designedAspectRatio / aspectRatio;
		Camera theCamera = GetComponent<Camera> ();
		if (widthAdjust < 1) {
			Rect theRect = theCamera.rect;
			theRect.width = 1;
			theRect.height = widthAdjust;
			theRect.x = 0;
			theRect.y = (1 - widthAdjust) / 2;
			theCamera.rect = theRect;
		} else {
			float heightadjust = 1 / widthAdjust;
			Rect theRect = theCamera.rect;
			theRect.width = heightadjust;
			theRect.height = 1;
			theRect.x = (1 - heightadjust) / 2;
			theRect.y = 0;
			theCamera.rect = theRect;
		}
	}
}
