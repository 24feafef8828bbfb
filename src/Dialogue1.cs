/*
 * Shows dialogo1 in the lower left only after activeDialogue is called. Extermination destroys the
 * object.
 */
using System;
using UnityEngine;
using Boo.Lang;

[Serializable]
[ExecuteInEditMode()]
public class Dialogue1 : MonoBehaviour
{
    public Texture2D dialogo1;
   
    public bool image1;
    public virtual void activeDialogue()
    {
        image1 = true;
    }
    public virtual void OnGUI()
    {
        // Because the script runs in edit mode, the image is also drawn in the editor once image1
        // is set.
        if (image1)
            GUI.Label(new Rect(Screen.width*0, Screen.height * 0.82f, Screen.width * 0.4f, Screen.height * 0.4f), dialogo1);        
    }
    
    public virtual void Extermination()
    {
        DestroyObject(gameObject);
    }
	public virtual void Main()
	{
    }
}
