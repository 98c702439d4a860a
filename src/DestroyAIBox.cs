/*
 * Destroys any object whose collider hits this object's collider.
 */
using UnityEngine;

public class DestroyAIBox : MonoBehaviour
{
	
  void OnCollisionEnter(Collision other)
  {
		
    Destroy(other.gameObject);
	  
  }
}
