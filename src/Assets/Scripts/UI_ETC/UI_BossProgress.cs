/*
 * Drives this object's progress bar from the current boss, choosing the stat by the GameObject's
 * name: HP over MaxHP, or NowDefance over Defance. The value is clamped to 0–1 and is zero when
 * there is no boss.
 */
using UnityEngine;

public class UI_BossProgress : MonoBehaviour
{
    void Start()
    {

    }

    void Update()
    {
        if (name == "BossHPSprite")
        {
            if (SpawnInfo.Bossinfo != null)
            {
                // Example: 250 of 1000 HP gives 0.25.
                float hpRatio = (SpawnInfo.Bossinfo.UnitInfo.HP / SpawnInfo.Bossinfo.UnitInfo.MaxHP);
                GetComponent<UIProgressBar>().value = Mathf.Clamp01(hpRatio);
            }
            else { GetComponent<UIProgressBar>().value = 0; }
        }
        else if (name == "BossDefanceSprite")
        {
            if (SpawnInfo.Bossinfo != null)
            {
                float defanceRatio = (SpawnInfo.Bossinfo.UnitInfo.NowDefance / SpawnInfo.Bossinfo.UnitInfo.Defance);
                GetComponent<UIProgressBar>().value = Mathf.Clamp01(defanceRatio);
            }
            else { GetComponent<UIProgressBar>().value = 0; }
        }
    }
}
