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
		float designedAspectRatio = (float)1080 / 1920; //Relación que tiene la imagen
		float screenAspectRatio = (float)Screen.width / Screen.height; // Relación que tiene la pantalla (se obtiene dividiendo dos float así para que salgan decimales)
		float heightAdjust = screenAspectRatio / designedAspectRatio;
		Camera theCamera = GetComponent<Camera> ();
		// Below 1 the view is letterboxed: full width, reduced height, centred vertically. For
		// example, 0.8 gives height 0.8 and y 0.1.
		if (heightAdjust < 1) {
			Rect theRect = theCamera.rect;
			theRect.width = 1;
			theRect.height = heightAdjust;
			theRect.x = 0;
			theRect.y = (1 - heightAdjust) / 2;
			theCamera.rect = theRect;
		} else {
			float widthAdjust = 1 / heightAdjust;
			Rect theRect = theCamera.rect;
			theRect.width = widthAdjust;
			theRect.height = 1;
			theRect.x = (1 - widthAdjust) / 2;
			theRect.y = 0;
			theCamera.rect = theRect;
		}
	}
}
