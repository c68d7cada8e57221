/*
 * Spawns the Ad_Mob prefab at the origin only once, because the static flag stays set across scene
 * reloads and later instances skip the spawn.
 */
using UnityEngine;

[System.Serializable]
public class InstantiateAd : MonoBehaviour
{
    public Transform Ad_Mob;
    [System.NonSerialized]
    public static bool Ad_exist_flag;
    [System.NonSerialized]
    public static bool AdFlag;

    void Start()
    {
        if (!Ad_exist_flag)
        {
            Ad_exist_flag = true;
            Instantiate(Ad_Mob, Vector3.zero, Quaternion.identity);
        }
    }
}
