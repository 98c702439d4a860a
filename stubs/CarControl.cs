// Stand-in for CarControl, the vehicle physics package's car script (outside code): a small working replacement with
// the members the game calls. While readUserInput is on it drives its Rigidbody along its forward from the inputs.
using UnityEngine;

public class CarControl : MonoBehaviour
{
  public bool readUserInput = true;
  public float motorInput, brakeInput, handbrakeInput;
  public int gearInput;
  public float acceleration = 5f, braking = 20f, maxSpeed = 20f;

  // The HUD's pedals: gas lets the brakes off.
  public void PressedGas()
  {
    motorInput = 1;
    brakeInput = 0;
    handbrakeInput = 0;
  }

  public void ReleasedGas() { motorInput = 0; }
  public void PressedBrake() { brakeInput = 1; }
  public void ReleasedBrake() { brakeInput = 0; }

  public void StopCar()
  {
    motorInput = 0;
    rigidbody.velocity = Vector3.zero;
  }

  private void Update()
  {
    if (!readUserInput) return;
    float speed = Vector3.Dot(rigidbody.velocity, transform.forward) + motorInput * acceleration * Time.deltaTime;
    speed -= Mathf.Max(brakeInput, handbrakeInput) * braking * Time.deltaTime;
    rigidbody.velocity = transform.forward * Mathf.Min(maxSpeed, Mathf.Max(0, speed));
  }
}
