// Stand-in for the level editor's map data (Rotorz.Tile.ImlLevelEditorData, outside code): a small working replacement
// that holds, per level, where the vehicle starts and where the target spot stands and faces, and lays a level out.
using System.Collections.Generic;
using UnityEngine;

namespace Rotorz.Tile
{
  public class ImlLevelEditorData : ScriptableObject
  {
    public class Level
    {
      public Vector3 start, target;
      public float startAngle, targetAngle;
    }

    public List<Level> levels = new List<Level>();

    // Levels count from 1: moves the scene's StartingPosition and TargetSpot[S] to level n's places.
    public void LoadLevel(int level)
    {
      Level l = levels[level - 1];
      Place(GameObject.Find("StartingPosition"), l.start, l.startAngle);
      Place(GameObject.Find("TargetSpot[S]"), l.target, l.targetAngle);
    }

    private static void Place(GameObject go, Vector3 position, float angle)
    {
      go.transform.position = position;
      go.transform.rotation = Quaternion.Euler(0, angle, 0);
    }
  }
}
