/*
 * Hides a collectible when the player touches it, reports a Game Center achievement chosen by its
 * type, plays a sound and spawns a particle. A PlayerPrefs flag stored under prefName keeps it
 * hidden in later sessions.
 */
using UnityEngine;

public class EasterEgg : MonoBehaviour
{
    public enum EasterEggType
    {
        Hat,
        /// <summary>
        /// Pig shares Hat's value, so a Pig egg reports the hat achievement.
        /// </summary>
        Pig = Hat,
        Boomstick,
        Clock,
        SilverGear,
        GoldenGear
    }

    public EasterEggType eggType;
    public GameObject particle;
    public string prefName = string.Empty;
    public AudioClip pickupSound;
    private bool isDead = false;

    void Start()
    {
        // A stored 1 means the egg was already collected, so the whole hierarchy starts
        // deactivated.
        if (PlayerPrefs.GetInt(this.prefName, 0) == 1)
        {
            this.gameObject.SetActiveRecursively(false);
        }
    }

    void OnTriggerEnter(Collider other)
    {
        // isDead stops any later trigger call from reporting and spawning again.
        if (!isDead && other.tag == "Player")
        {
            if (eggType == EasterEggType.Hat)
            {
                GameCenterSingleton.Instance.ReportAchievementProgress("ACHIEVEMENT_ID_HAT", 100.0f);
            }
            if (eggType == EasterEggType.Boomstick)
            {
                GameCenterSingleton.Instance.ReportAchievementProgress("ACHIEVEMENT_ID_BOOMSTICK", 100.0f);
            }
            if (eggType == EasterEggType.Clock)
            {
                GameCenterSingleton.Instance.ReportAchievementProgress("ACHIEVEMENT_ID_CLOCK", 100.0f);
            }
            if (eggType == EasterEggType.SilverGear)
            {
                GameCenterSingleton.Instance.ReportAchievementProgress("ACHIEVEMENT_ID_SILVER_GEAR", 100.0f);
            }
            if (eggType == EasterEggType.GoldenGear)
            {
                GameCenterSingleton.Instance.ReportAchievementProgress("ACHIEVEMENT_ID_GOLDEN_GEAR", 100.0f);
            }

            isDead = true;
            // Marks the egg collected so Start hides it on the next load.
            PlayerPrefs.SetInt(this.prefName, 1);
            this.gameObject.SetActiveRecursively(false);
            GameController.PlaySound(this.pickupSound);
            // The transform is still readable after deactivation, so the particle spawns where the
            // egg was.
            Instantiate(this.particle, this.transform.position, this.transform.rotation);
        }
    }
}
