/*
 * Static helpers that trigger player support skills. Artillery takes shells from a lazily cached
 * "Cannon" pool, stepping through them with the ring index Cannon.Bulletnum that it shares with
 * the Cannon class. Bomber reuses the first "Bommer" pool entry, while Ranger and Shamern ask the
 * spawn info to place allied units in pairs.
 */
using UnityEngine;
using System.Collections.Generic;
public class PlayerSkill : MonoBehaviour 
{
    public GameObject TankComponent;

    public PlayerSkill()
    {
    }

    public static List<Objects> BulletList;
    public static List<Objects> BomeList;
    /// <summary>
    /// Shared scratch position that accumulates offsets across shells within one artillery call and
    /// is zeroed at its end.
    /// </summary>
    static Vector3 VectorTemp = new Vector3();
    static Quaternion VectorTempRot = Quaternion.Euler(new Vector3(45, 0, 0));
    /// <summary>
    /// 포격 지원
    /// </summary>
    public static void Artillery_support(int FireCount)
    {
        if (BulletList == null)
        {
            BulletList = Manager_Instance.Instance.GetList("Cannon");
        }
        
        // With StartOffset -10, starting from zero, the first shell lands near (±3, 25±3, -10),
        // the second near z -20 and y 35, so shells fan out in a rising, receding line.
        float StartOffset = -10f;
        VectorTemp.y = 15f;
        {
            for (int i = 0; i < FireCount; i++)
            {
                BulletList[Cannon.Bulletnum].gameObject.SetActive(true);
                VectorTemp.x = VectorTemp.x + UnityEngine.Random.Range(-3f, 3f);
                VectorTemp.y = VectorTemp.y + UnityEngine.Random.Range(-3f, 3f) - StartOffset;
                VectorTemp.z = VectorTemp.z + StartOffset;
                BulletList[Cannon.Bulletnum].transform.position = VectorTemp;
                BulletList[Cannon.Bulletnum].transform.rotation = VectorTempRot;
                BulletList[Cannon.Bulletnum].GetComponent<Cannon>().damage = 100;
                BulletList[Cannon.Bulletnum].GetComponent<Cannon>().moveSpeed = 40;
                BulletList[Cannon.Bulletnum].GetComponent<Cannon>().IsShake = true;

                // Wraps the shared index: with 20 pooled shells, index 19 goes back to 0, so older
                // shells are reused.
                if ((BulletList.Count - 1) <= Cannon.Bulletnum)
                {
                    Cannon.Bulletnum = 0;
                }
                else
                {
                    Cannon.Bulletnum++;
                }
            }
        }
        Manager_Sound.Instance.ElseEffectStart("So_Un_Aid_0001_Atk_001");
        
        // Resets the position so the next call starts its fan from the origin again.
        VectorTemp = Vector3.zero;
    }
    /// <summary>
    /// 폭격
    /// </summary>
    /// <param name="FireCount"></param>
    public static void Bomber(int FireCount)
    {
        if (BomeList == null)
        {
            BomeList = Manager_Instance.Instance.GetList("Bommer");
        }
        
        // Only the first pooled bomber is used, so a new call repositions and reinitialises that
        // same object.
        BomeList[0].gameObject.SetActive(true);
        BomeList[0].transform.position = new Vector3(0, 10f, -15f);
        BomeList[0].gameObject.GetComponent<Plain_B19>().Init();
        BomeList[0].gameObject.GetComponent<Plain_B19>().firePerSec = FireCount;
        BomeList[0].gameObject.GetComponent<Plain_B19>().IsSetFirePerSec = true;

    }
    /// <summary>
    ///  기관총 부대 정찰부대
    /// </summary>
    /// <param name="SpawnCount"></param>
    public static void Ranger(int SpawnCount)
    {
        // Spawns two units per step at slots 15+i and 16+i; SpawnCount 4 fills slots 15 to 18, and
        // an odd count such as 3 also yields four units.
        for (int i = 0; i < SpawnCount; i = i + 2)
        {
            Manager_Instance.Instance.spawninfo.SpawnList("Un_Aid_0003", 15 + i, null, false);
            Manager_Instance.Instance.spawninfo.SpawnList("Un_Aid_0003", 16 + i, null, false);
        }
    }
    /// <summary>
    ///  전차 대대
    /// </summary>
    /// <param name="SpawnCount"></param>
    public static void Shamern(int SpawnCount)
    {
        for (int i = 0; i < SpawnCount; i = i + 2)
        {
            Manager_Instance.Instance.spawninfo.SpawnList("Un_Aid_0005", 15 + i, null, false);
            Manager_Instance.Instance.spawninfo.SpawnList("Un_Aid_0005", 16 + i, null, false);
        }
    }
}
