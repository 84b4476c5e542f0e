/*
 * Erases all saved PlayerPrefs on every frame while this component is enabled.
 */
using UnityEngine;

public class playerprefs : MonoBehaviour
{

void  Start (){
	
}

void  Update (){
	PlayerPrefs.DeleteAll();
}

void  Main (){
}

}
