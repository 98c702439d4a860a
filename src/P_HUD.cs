using UnityEngine;

// The in-level HUD: the steering wheel and the health bar.
public class P_HUD : GuiBMB<P_HUD>
{
    [Tooltip("The steering wheel's script, turned off while no level is played")]
    public VehicleControlSelection steeringWheel;
    [Tooltip("The health bar, full at 100 health")]
    public UISlider healthBar;

    public void UpdateHealthBar()
    {
        healthBar.value = ReferenceManager.I.playerHealth.MPlayerHealth / 100f;
    }
}
