/*
 * An empty singleton component that adds no members to its base.
 */
using UnityEngine;



public class LevelController : BMBSingleton<LevelController> {


}
