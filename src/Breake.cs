using UnityEngine;

[System.Serializable]
public class Breake : MonoBehaviour {

    //define variable
    public float xpos;
    public int scaledWidth;
    public int scaledHeight;
    public float imageRatio;
    public int originalWidth;
    public int originalHeight;
    public float screenRatio;
    void Start () {
        	
		// setting of gui texture, making it fit in the screen.
		ScaleImage ();
		xpos = Screen.width/2 - scaledWidth/2;

		//Reset transform for guiTexture script.
		transform.position = Vector3.zero;
		transform.localScale = Vector3.zero;	

		GetComponent<GUITexture>().pixelInset = new Rect (10, 0, scaledWidth, scaledHeight);
	}

	//This function is used to resize the GUI texture.
	public virtual  void ScaleImage (){

		//Original size of the image.
		originalWidth= 66;
		originalHeight = 33;

		//Calculate screen ratio.
        screenRatio = Screen.width / Screen.height;

		// This calculates the image ratio. 
		imageRatio = originalWidth / originalHeight;

        //Scaling the image depending on the screen size.
			if (!(imageRatio > screenRatio)) 
			{ 
                scaledHeight = Screen.height;
			scaledWidth = (int)(scaledHeight * imageRatio); 
			}
	        else 
			{ 
                scaledWidth = (int)(Screen.width / imageRatio/2);
                scaledHeight = (int)(scaledWidth / imageRatio);
		}	
	}
}
