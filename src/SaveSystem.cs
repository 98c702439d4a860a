/*
 * An empty singleton component with no members beyond its base.
 */
using UnityEngine;

public class SaveSystem : BMBSingleton<SaveSystem>
{

}
