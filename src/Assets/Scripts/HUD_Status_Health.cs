/*
 * Mirrors a health value on a UI slider: SetMaxHealth sets the range and fills it, SetHealth moves
 * only the fill.
 */
using UnityEngine;
using UnityEngine.UI;

public class HUD_Status_Health : MonoBehaviour
{
    public Slider slider;

    public void SetMaxHealth(int health)
    {
        slider.maxValue = health;
        slider.value = health;

    }

    public void SetHealth(int health)
    {
        slider.value = health;

    }
}
