/*
 * Turns left-button presses and releases into gameplay actions while timeScale is not 0. A press
 * casts a ray from the main camera, and what it hits decides the action: it flags a Soldier_Girl,
 * detonates an airdrop unit, targets a non-boss enemy with the player tank, or counts a tap
 * against a mine, which explodes, scores and disappears once its taps run out. A release more than
 * 40 pixels from the press counts as a swipe, and a ray through its midpoint removes and scores a
 * Wire. Both scoring paths use the same difficulty table, and DownPick carries the press position
 * over to the release frame.
 */
using UnityEngine;

public class UnitPick : MonoBehaviour {

    /// <summary>
    /// Awake fills this with an active Tank_Player, or null if the scene has none; targeting below
    /// goes through Manager_Instance.Instance.PlayerTank instead.
    /// </summary>
    public Tank_Player Player;

    /// <summary>
    /// Screen position in pixels of the latest press; the release frame reads it to measure the
    /// swipe, so it has to be set before any release is handled.
    /// </summary>
    public Vector2 DownPick;
    /// <summary>
    /// Screen position of the latest release; it is compared with DownPick to tell a tap from a
    /// swipe.
    /// </summary>
    public Vector2 UpPick;

    public TargetFallow TargetingObject;

    public GameObject TouchLine;

    void Awake()
    {
        Player = FindObjectOfType<Tank_Player>();
    }

    void Update()
    {
        // While timeScale is 0, neither presses nor releases are handled, so a release made during
        // that time is ignored and DownPick keeps its earlier value.
        if (Time.timeScale != 0)
        {
            if (Input.GetMouseButtonDown(0))
            {
                // Recorded before the raycast and even when the ray hits nothing, so a swipe can
                // start over empty space.
                DownPick = Input.mousePosition;

                Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition); //화면상의 점 위치를 생성하는 함수입니다.

                // Editor aid only: draws the press ray in cyan in the Scene view for 10 seconds,
                // with no effect on gameplay.
                Debug.DrawLine(ray.origin, ray.origin + ray.direction * 1000, Color.cyan, 10);

                RaycastHit hit;
                // Uses the default raycast layers and unlimited distance, so only the nearest
                // collider counts; hit.transform is the Rigidbody's object when the collider has
                // one, and every component check below looks there.
                if (Physics.Raycast(ray, out hit))
                {
                    // Girl Unit Click Pass
                    if (hit.transform.gameObject.GetComponent<Soldier_Girl>())
                    {
                        // Soldier_Girl is tested before Unit, so an object carrying both is never
                        // treated as a unit. A girl who is already dying ends Update for this
                        // frame, which also skips the release check below.
                        if(hit.transform.gameObject.GetComponent<Soldier_Girl>().isDeading)
                        {
                            return;
                        }

                        // Only the flag is set here; tapping a girl applies no score and no
                        // damage.
                        hit.transform.gameObject.GetComponent<Soldier_Girl>().isDeadCheck = true;

                        // Unlike the mine explosions, which pass the hit transform to StartEffect,
                        // this passes a world position 3 units above the hit object to
                        // StartEffectStatic.
                        Manager_Instance.Instance.StartEffectStatic("Toon_Sorry_01_PS_M", hit.transform.transform.position + new Vector3(0, 3, 0));
                    }

                    else if (hit.transform.gameObject.GetComponent<Unit>())
                    {

                        // 클릭 시 무빙 > Exploade
                        if (hit.transform.gameObject.GetComponent<Unit>().IsAirDrop)
                        {
                            // Airdrop units take precedence over the layer and tag checks below.
                            // The literal ten billion exceeds int range, so it is typed long, and
                            // HaveDamage must accept a long or a wider numeric type.
                            hit.transform.gameObject.GetComponent<Unit>().HaveDamage(10000000000);
                        }
                        else if (hit.transform.gameObject.layer == LayerMask.NameToLayer("Enemy") || hit.transform.gameObject.layer == LayerMask.NameToLayer("EnemyAir"))
                        {
                            // A Unit on the Enemy or EnemyAir layer is handled only here, even if
                            // it is tagged Object. Bosses are matched by the exact string "Boss",
                            // and tapping one does nothing.
                            if (hit.transform.gameObject.GetComponent<Unit>().UnitInfo.ArmyType == "Boss")
                            {

                            }
                            else if (hit.transform.gameObject.GetComponent<Unit>().UnitInfo.ArmyType != "Boss")
                            {
                                // Non-boss enemies become the target of the LookTarget2 found on
                                // the player tank; GetComponentInChildren checks the tank object
                                // itself before its children.
                                Manager_Instance.Instance.PlayerTank.GetComponentInChildren<LookTarget2>().Targeting(hit.transform.gameObject);
                            }
                        }
                        else if (hit.transform.gameObject.tag == "Object")
                        {
                            // Mine, Mine2 and Mine3 are tested with separate ifs rather than
                            // else-if, so each mine type present on the object is processed in
                            // turn. This branch is reached only by a Unit tagged Object that is
                            // neither an airdrop nor on an enemy layer.
                            if (hit.transform.gameObject.GetComponent<Mine>())
                            {
                                // A mine that is not jumping ignores the tap, and the return also
                                // skips any later mine types and the release handling for this
                                // frame.
                                if (!hit.transform.gameObject.GetComponent<Mine>().IsJump)
                                    return;

                                int Touch;
                                // The pre-decrement writes the reduced count back to the mine's
                                // UnitInfo.Touch and then reads it: a mine with Touch 3 needs
                                // three accepted taps, going 2, 1, 0.
                                Touch = --hit.transform.gameObject.GetComponent<Mine>().UnitInfo.Touch;
                                // Uses <= 0, so a count that is already zero or below still
                                // explodes on the next accepted tap.
                                if (Touch <= 0)
                                {
                                    // Explosion, score, EXP label and deactivation happen in this
                                    // order; the object is still active while the label reads its
                                    // Unit data.
                                    Manager_Instance.Instance.StartEffect("Ef_Mine_001", hit.transform);

                                    #region Scoring // Player Scoring
                                    // Score table shared by every mine and by the wire swipe. The
                                    // base is 10 on Easy, 20 on Normal and 30 on Hard; Infinity
                                    // uses 30 times a clear-count multiplier. Any other Difficulty
                                    // value adds nothing.
                                    switch (Manager_PlayerPrefs.Instance.Difficulty)
                                    {
                                        case Manager_PlayerPrefs.DIFFICULTY.DIFFICULTY_EASY:
                                            {
                                                // IsPlayerDead is checked inside each case, so a
                                                // mine destroyed after the player dies still
                                                // explodes and shows EXP but adds no score.
                                                if (!Manager_Instance.IsPlayerDead)
                                                {
                                                    // A commander whose StatusType is "Score", taken
                                                    // from the current tank's EquitCommander slot, adds
                                                    // a bonus: Status is truncated to int and multiplied
                                                    // by the base, and a tenth of that product is
                                                    // truncated again.
                                                    if (Manager_PlayerPrefs.Instance.CommanderItem[Manager_PlayerPrefs.Instance.NowTankInfo().EquitCommander].StatusType == "Score")
                                                    {
                                                        // For Status 3: 10 * 3 = 30, a tenth is 3, so the
                                                        // mine adds 13; for Status 25: 250, a tenth is 25,
                                                        // so it adds 35.
                                                        Manager_Instance.Instance.GameScore += 10 + (int)(0.1f * (10 * (int)Manager_PlayerPrefs.Instance.CommanderItem[Manager_PlayerPrefs.Instance.NowTankInfo().EquitCommander].Status));
                                                    }
                                                    else
                                                    {
                                                        Manager_Instance.Instance.GameScore += 10;
                                                    }
                                                }
                                            }
                                            // Each case ends with its own break, so only one
                                            // difficulty's amount is ever added per event.
                                            break;
                                        case Manager_PlayerPrefs.DIFFICULTY.DIFFICULTY_NORMAL:
                                            {
                                                if (!Manager_Instance.IsPlayerDead)
                                                {
                                                    if (Manager_PlayerPrefs.Instance.CommanderItem[Manager_PlayerPrefs.Instance.NowTankInfo().EquitCommander].StatusType == "Score")
                                                    {
                                                        // Normal with Status 3: 20 * 3 = 60, a tenth is 6,
                                                        // total 26.
                                                        Manager_Instance.Instance.GameScore += 20 + (int)(0.1f * (20 * (int)Manager_PlayerPrefs.Instance.CommanderItem[Manager_PlayerPrefs.Instance.NowTankInfo().EquitCommander].Status));
                                                    }
                                                    else
                                                    {
                                                        Manager_Instance.Instance.GameScore += 20;
                                                    }
                                                }
                                            }
                                            break;
                                        case Manager_PlayerPrefs.DIFFICULTY.DIFFICULTY_HARD:
                                            {
                                                if (!Manager_Instance.IsPlayerDead)
                                                {
                                                    if (Manager_PlayerPrefs.Instance.CommanderItem[Manager_PlayerPrefs.Instance.NowTankInfo().EquitCommander].StatusType == "Score")
                                                    {
                                                        // Hard with Status 3: 30 * 3 = 90, a tenth is 9,
                                                        // total 39.
                                                        Manager_Instance.Instance.GameScore += 30 + (int)(0.1f * (30 * (int)Manager_PlayerPrefs.Instance.CommanderItem[Manager_PlayerPrefs.Instance.NowTankInfo().EquitCommander].Status));
                                                    }
                                                    else
                                                    {
                                                        Manager_Instance.Instance.GameScore += 30;
                                                    }
                                                }
                                            }
                                            break;
                                        case Manager_PlayerPrefs.DIFFICULTY.DIFFICULTY_INFINITY:
                                            {
                                                if (!Manager_Instance.IsPlayerDead)
                                                {
                                                    if (Manager_PlayerPrefs.Instance.CommanderItem[Manager_PlayerPrefs.Instance.NowTankInfo().EquitCommander].StatusType == "Score")
                                                    {
                                                        // Infinity multiplies the Hard amount, bonus
                                                        // included, by 3 + 3 * (int)(0.05 * ClearCount),
                                                        // which rises by 3 every 20 clears: ClearCount 19
                                                        // gives 3, 20 gives 6 and 45 gives 9. With Status 3
                                                        // and ClearCount 45 the mine adds 39 * 9 = 351.
                                                        Manager_Instance.Instance.GameScore += (30 + (int)(0.1f * (30 * (int)Manager_PlayerPrefs.Instance.CommanderItem[Manager_PlayerPrefs.Instance.NowTankInfo().EquitCommander].Status))) * (3 + 3 * (int)(0.05f * Manager_PlayerPrefs.Instance.ClearCount));
                                                    }
                                                    else
                                                    {
                                                        // Without the bonus, ClearCount 45 gives 30 * 9 =
                                                        // 270.
                                                        Manager_Instance.Instance.GameScore += 30 * (3 + 3 * (int)(0.05f * Manager_PlayerPrefs.Instance.ClearCount));
                                                    }
                                                }
                                            }
                                            break;
                                    }
                                    #endregion

                                    // The label value is Point * IncreaseGameScore + Point, that
                                    // is Point * (IncreaseGameScore + 1), and it does not depend
                                    // on the difficulty score just added: Point 10 with
                                    // IncreaseGameScore 2 shows "EXP 30". It reads the Unit
                                    // component, not the Mine one.
                                    Manager_Instance.Instance.manager_ngui.InstanceHitLable(hit.transform.gameObject, "EXP " + ((Manager_Instance.Instance.IncreaseGameScore * hit.transform.gameObject.GetComponent<Unit>().UnitInfo.Point) + (hit.transform.gameObject.GetComponent<Unit>().UnitInfo.Point)).ToString(), UI_HitLable.LABELTYPE.LABELTYPE_EXP);

                                    // Deactivating keeps the object in the scene, but its collider
                                    // is no longer hit by later rays.
                                    hit.transform.gameObject.SetActive(false);
                                }
                            }

                            // Mine2 follows the same steps as Mine: jump check, tap count,
                            // explosion, score, EXP label and deactivation.
                            if (hit.transform.gameObject.GetComponent<Mine2>())
                            {
                                if (!hit.transform.gameObject.GetComponent<Mine2>().IsJump)
                                    return;

                                int Touch;
                                Touch = --hit.transform.gameObject.GetComponent<Mine2>().UnitInfo.Touch;
                                if (Touch <= 0)
                                {
                                    Manager_Instance.Instance.StartEffect("Ef_Mine_001", hit.transform);

                                    #region Scoring // Player Scoring
                                    // Second copy of the score table; a scoring change has to be
                                    // made in all four copies, including those for Mine, Mine3 and
                                    // the wire.
                                    switch (Manager_PlayerPrefs.Instance.Difficulty)
                                    {
                                        case Manager_PlayerPrefs.DIFFICULTY.DIFFICULTY_EASY:
                                            {
                                                if (!Manager_Instance.IsPlayerDead)
                                                {
                                                    if (Manager_PlayerPrefs.Instance.CommanderItem[Manager_PlayerPrefs.Instance.NowTankInfo().EquitCommander].StatusType == "Score")
                                                    {
                                                        Manager_Instance.Instance.GameScore += 10 + (int)(0.1f * (10 * (int)Manager_PlayerPrefs.Instance.CommanderItem[Manager_PlayerPrefs.Instance.NowTankInfo().EquitCommander].Status));
                                                    }
                                                    else
                                                    {
                                                        Manager_Instance.Instance.GameScore += 10;
                                                    }
                                                }
                                            }
                                            break;
                                        case Manager_PlayerPrefs.DIFFICULTY.DIFFICULTY_NORMAL:
                                            {
                                                if (!Manager_Instance.IsPlayerDead)
                                                {
                                                    if (Manager_PlayerPrefs.Instance.CommanderItem[Manager_PlayerPrefs.Instance.NowTankInfo().EquitCommander].StatusType == "Score")
                                                    {
                                                        Manager_Instance.Instance.GameScore += 20 + (int)(0.1f * (20 * (int)Manager_PlayerPrefs.Instance.CommanderItem[Manager_PlayerPrefs.Instance.NowTankInfo().EquitCommander].Status));
                                                    }
                                                    else
                                                    {
                                                        Manager_Instance.Instance.GameScore += 20;
                                                    }
                                                }
                                            }
                                            break;
                                        case Manager_PlayerPrefs.DIFFICULTY.DIFFICULTY_HARD:
                                            {
                                                if (!Manager_Instance.IsPlayerDead)
                                                {
                                                    if (Manager_PlayerPrefs.Instance.CommanderItem[Manager_PlayerPrefs.Instance.NowTankInfo().EquitCommander].StatusType == "Score")
                                                    {
                                                        Manager_Instance.Instance.GameScore += 30 + (int)(0.1f * (30 * (int)Manager_PlayerPrefs.Instance.CommanderItem[Manager_PlayerPrefs.Instance.NowTankInfo().EquitCommander].Status));
                                                    }
                                                    else
                                                    {
                                                        Manager_Instance.Instance.GameScore += 30;
                                                    }
                                                }
                                            }
                                            break;
                                        case Manager_PlayerPrefs.DIFFICULTY.DIFFICULTY_INFINITY:
                                            {
                                                if (!Manager_Instance.IsPlayerDead)
                                                {
                                                    if (Manager_PlayerPrefs.Instance.CommanderItem[Manager_PlayerPrefs.Instance.NowTankInfo().EquitCommander].StatusType == "Score")
                                                    {
                                                        // With ClearCount 0 the multiplier is 3, so Status 3
                                                        // yields 39 * 3 = 117.
                                                        Manager_Instance.Instance.GameScore += (30 + (int)(0.1f * (30 * (int)Manager_PlayerPrefs.Instance.CommanderItem[Manager_PlayerPrefs.Instance.NowTankInfo().EquitCommander].Status))) * (3 + 3 * (int)(0.05f * Manager_PlayerPrefs.Instance.ClearCount));
                                                    }
                                                    else
                                                    {
                                                        // The multiplier truncates before scaling:
                                                        // ClearCount 39 gives (int)1.95 = 1, so 3 + 3 * 1 =
                                                        // 6.
                                                        Manager_Instance.Instance.GameScore += 30 * (3 + 3 * (int)(0.05f * Manager_PlayerPrefs.Instance.ClearCount));
                                                    }
                                                }
                                            }
                                            break;
                                    }
                                    #endregion
                                    // Same EXP formula as the Mine label, again reading the Unit
                                    // component's Point.
                                    Manager_Instance.Instance.manager_ngui.InstanceHitLable(hit.transform.gameObject, "EXP " + ((Manager_Instance.Instance.IncreaseGameScore * hit.transform.gameObject.GetComponent<Unit>().UnitInfo.Point) + (hit.transform.gameObject.GetComponent<Unit>().UnitInfo.Point)).ToString(), UI_HitLable.LABELTYPE.LABELTYPE_EXP);
                                    hit.transform.gameObject.SetActive(false);
                                }
                            }

                            // Third independent check on the same hit; all three mine types use
                            // the Ef_Mine_001 effect.
                            if (hit.transform.gameObject.GetComponent<Mine3>())
                            {
                                if (!hit.transform.gameObject.GetComponent<Mine3>().IsJump)
                                    return;

                                int Touch;
                                // A Mine3 with Touch 1 explodes on its first accepted tap, since
                                // the decrement gives 0.
                                Touch = --hit.transform.gameObject.GetComponent<Mine3>().UnitInfo.Touch;
                                if (Touch <= 0)
                                {
                                    Manager_Instance.Instance.StartEffect("Ef_Mine_001", hit.transform);

                                    #region Scoring // Player Scoring
                                    // Third copy of the score table; the wire swipe below holds
                                    // the fourth.
                                    switch (Manager_PlayerPrefs.Instance.Difficulty)
                                    {
                                        case Manager_PlayerPrefs.DIFFICULTY.DIFFICULTY_EASY:
                                            {
                                                if (!Manager_Instance.IsPlayerDead)
                                                {
                                                    if (Manager_PlayerPrefs.Instance.CommanderItem[Manager_PlayerPrefs.Instance.NowTankInfo().EquitCommander].StatusType == "Score")
                                                    {
                                                        Manager_Instance.Instance.GameScore += 10 + (int)(0.1f * (10 * (int)Manager_PlayerPrefs.Instance.CommanderItem[Manager_PlayerPrefs.Instance.NowTankInfo().EquitCommander].Status));
                                                    }
                                                    else
                                                    {
                                                        Manager_Instance.Instance.GameScore += 10;
                                                    }
                                                }
                                            }
                                            break;
                                        case Manager_PlayerPrefs.DIFFICULTY.DIFFICULTY_NORMAL:
                                            {
                                                if (!Manager_Instance.IsPlayerDead)
                                                {
                                                    if (Manager_PlayerPrefs.Instance.CommanderItem[Manager_PlayerPrefs.Instance.NowTankInfo().EquitCommander].StatusType == "Score")
                                                    {
                                                        Manager_Instance.Instance.GameScore += 20 + (int)(0.1f * (20 * (int)Manager_PlayerPrefs.Instance.CommanderItem[Manager_PlayerPrefs.Instance.NowTankInfo().EquitCommander].Status));
                                                    }
                                                    else
                                                    {
                                                        Manager_Instance.Instance.GameScore += 20;
                                                    }
                                                }
                                            }
                                            break;
                                        case Manager_PlayerPrefs.DIFFICULTY.DIFFICULTY_HARD:
                                            {
                                                if (!Manager_Instance.IsPlayerDead)
                                                {
                                                    if (Manager_PlayerPrefs.Instance.CommanderItem[Manager_PlayerPrefs.Instance.NowTankInfo().EquitCommander].StatusType == "Score")
                                                    {
                                                        Manager_Instance.Instance.GameScore += 30 + (int)(0.1f * (30 * (int)Manager_PlayerPrefs.Instance.CommanderItem[Manager_PlayerPrefs.Instance.NowTankInfo().EquitCommander].Status));
                                                    }
                                                    else
                                                    {
                                                        Manager_Instance.Instance.GameScore += 30;
                                                    }
                                                }
                                            }
                                            break;
                                        case Manager_PlayerPrefs.DIFFICULTY.DIFFICULTY_INFINITY:
                                            {
                                                if (!Manager_Instance.IsPlayerDead)
                                                {
                                                    if (Manager_PlayerPrefs.Instance.CommanderItem[Manager_PlayerPrefs.Instance.NowTankInfo().EquitCommander].StatusType == "Score")
                                                    {
                                                        // ClearCount 60 gives (int)3.0 = 3, so the
                                                        // multiplier is 3 + 9 = 12.
                                                        Manager_Instance.Instance.GameScore += (30 + (int)(0.1f * (30 * (int)Manager_PlayerPrefs.Instance.CommanderItem[Manager_PlayerPrefs.Instance.NowTankInfo().EquitCommander].Status))) * (3 + 3 * (int)(0.05f * Manager_PlayerPrefs.Instance.ClearCount));
                                                    }
                                                    else
                                                    {
                                                        Manager_Instance.Instance.GameScore += 30 * (3 + 3 * (int)(0.05f * Manager_PlayerPrefs.Instance.ClearCount));
                                                    }
                                                }
                                            }
                                            break;
                                    }
                                    #endregion

                                    Manager_Instance.Instance.manager_ngui.InstanceHitLable(hit.transform.gameObject, "EXP " + ((Manager_Instance.Instance.IncreaseGameScore * hit.transform.gameObject.GetComponent<Unit>().UnitInfo.Point) + (hit.transform.gameObject.GetComponent<Unit>().UnitInfo.Point)).ToString(), UI_HitLable.LABELTYPE.LABELTYPE_EXP);

                                    hit.transform.gameObject.SetActive(false);
                                }
                            }
                        }
                    }
                }
            }
            // Checked in the same frame as the press, so a press and a release within one frame
            // are both handled unless the press branch returned early.
            if (Input.GetMouseButtonUp(0))
            {
                UpPick = Input.mousePosition;

                Vector2 Distance = DownPick - UpPick;

                // The test is strictly greater, so a drag of exactly 40 pixels counts as a tap.
                // From (100, 200) to (160, 280) the distance is sqrt(60² + 80²) = 100, which makes
                // it a swipe.
                if (Distance.magnitude > 40) //거리가 40픽셀 이상이면
                {
                    // For that example the midpoint is (130, 240); the Vector2 becomes a Vector3
                    // with z 0 for ScreenPointToRay.
                    Vector3 MidPick = (DownPick + UpPick) * 0.5f;


                    Ray MidRay = Camera.main.ScreenPointToRay(MidPick); //화면상의 점 위치를 생성하는 함수입니다.

                    // Editor-only yellow line showing the swipe ray for 10 seconds.
                    Debug.DrawLine(MidRay.origin, MidRay.origin + MidRay.direction * 1000, Color.yellow, 10);

                    RaycastHit MidHit;
                    // Only the object under the midpoint of the press and release positions is
                    // tested; the endpoints of the drag are not.
                    if (Physics.Raycast(MidRay, out MidHit))
                    {
                        // A wire is removed by its first swipe, with no tap counter and no EXP
                        // label, and its score is added before the effect and deactivation.
                        if (MidHit.transform.gameObject.GetComponent<Wire>())
                        {
                            #region Scoring // Player Scoring
                            switch (Manager_PlayerPrefs.Instance.Difficulty)
                            {
                                case Manager_PlayerPrefs.DIFFICULTY.DIFFICULTY_EASY:
                                    {
                                        // The same IsPlayerDead rule applies: a wire cut after
                                        // death still disappears but scores nothing.
                                        if (!Manager_Instance.IsPlayerDead)
                                        {
                                            if (Manager_PlayerPrefs.Instance.CommanderItem[Manager_PlayerPrefs.Instance.NowTankInfo().EquitCommander].StatusType == "Score")
                                            {
                                                Manager_Instance.Instance.GameScore += 10 + (int)(0.1f * (10 * (int)Manager_PlayerPrefs.Instance.CommanderItem[Manager_PlayerPrefs.Instance.NowTankInfo().EquitCommander].Status));
                                            }
                                            else
                                            {
                                                Manager_Instance.Instance.GameScore += 10;
                                            }
                                        }
                                    }
                                    break;
                                case Manager_PlayerPrefs.DIFFICULTY.DIFFICULTY_NORMAL:
                                    {
                                        if (!Manager_Instance.IsPlayerDead)
                                        {
                                            if (Manager_PlayerPrefs.Instance.CommanderItem[Manager_PlayerPrefs.Instance.NowTankInfo().EquitCommander].StatusType == "Score")
                                            {
                                                Manager_Instance.Instance.GameScore += 20 + (int)(0.1f * (20 * (int)Manager_PlayerPrefs.Instance.CommanderItem[Manager_PlayerPrefs.Instance.NowTankInfo().EquitCommander].Status));
                                            }
                                            else
                                            {
                                                Manager_Instance.Instance.GameScore += 20;
                                            }
                                        }
                                    }
                                    break;
                                case Manager_PlayerPrefs.DIFFICULTY.DIFFICULTY_HARD:
                                    {
                                        if (!Manager_Instance.IsPlayerDead)
                                        {
                                            if (Manager_PlayerPrefs.Instance.CommanderItem[Manager_PlayerPrefs.Instance.NowTankInfo().EquitCommander].StatusType == "Score")
                                            {
                                                // A Hard wire cut with Status 3 adds 39, the same as
                                                // a Hard mine.
                                                Manager_Instance.Instance.GameScore += 30 + (int)(0.1f * (30 * (int)Manager_PlayerPrefs.Instance.CommanderItem[Manager_PlayerPrefs.Instance.NowTankInfo().EquitCommander].Status));
                                            }
                                            else
                                            {
                                                Manager_Instance.Instance.GameScore += 30;
                                            }
                                        }
                                    }
                                    break;
                                case Manager_PlayerPrefs.DIFFICULTY.DIFFICULTY_INFINITY:
                                    {
                                        if (!Manager_Instance.IsPlayerDead)
                                        {
                                            if (Manager_PlayerPrefs.Instance.CommanderItem[Manager_PlayerPrefs.Instance.NowTankInfo().EquitCommander].StatusType == "Score")
                                            {
                                                // Without the bonus, ClearCount 20 gives 30 * 6 =
                                                // 180 for a wire on Infinity.
                                                Manager_Instance.Instance.GameScore += (30 + (int)(0.1f * (30 * (int)Manager_PlayerPrefs.Instance.CommanderItem[Manager_PlayerPrefs.Instance.NowTankInfo().EquitCommander].Status))) * (3 + 3 * (int)(0.05f * Manager_PlayerPrefs.Instance.ClearCount));
                                            }
                                            else
                                            {
                                                Manager_Instance.Instance.GameScore += 30 * (3 + 3 * (int)(0.05f * Manager_PlayerPrefs.Instance.ClearCount));
                                            }
                                        }
                                    }
                                    break;
                            }
                            #endregion

                            // Uses the same Ef_Mine_001 effect as the mines, started at the wire's
                            // transform just before it is hidden.
                            Manager_Instance.Instance.StartEffect("Ef_Mine_001", MidHit.transform);

                            // Once deactivated, the wire no longer blocks later rays.
                            MidHit.transform.gameObject.SetActive(false);
                        }
                    }
                }
            }
        }

    }
}
