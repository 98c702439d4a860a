using UnityEngine;

public class Tester : MonoBehaviour
{
	public int level;
	
}//end class
