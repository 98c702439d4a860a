// Stand-in for JetSoundController, a vehicle sound script (outside code): the game only keeps a reference to it.
using UnityEngine;

public class JetSoundController : MonoBehaviour { }
