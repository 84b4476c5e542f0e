/*
 * Spawns copies of a tank prefab at random spots within 200 units of this spawner. Update
 * schedules one Create at a time, after `time` seconds. The static count is shared across every
 * spawner, so together they stop once it reaches maxCount.
 */
using System;
using UnityEngine;

[Serializable]
public class createtanks : MonoBehaviour
{
    public Transform tank;

    public Easytankhealth mytankhealth;

    [NonSerialized]
    public static int tanksCount; // = 0

    public int maxCount;

    public float time; // = 3

    /// <summary>
    /// True while a Create call is pending; it blocks a second scheduling until Create clears it.
    /// </summary>
    public bool inporssec;

    public createtanks()
    {
        time = 3;
    }

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        if (tanksCount < maxCount && !inporssec)
        {
            Invoke("Create", time);
            inporssec = true;
            checked
            {
                // checked makes an int overflow throw instead of wrapping.
                tanksCount++;
            }
        }
    }

    public virtual void Create()
    {
        inporssec = false;
        Vector3 position = transform.position + UnityEngine.Random.insideUnitSphere * 200;
        // The random point is flattened to the spawner's height; for example, a spawner at (0,5,0)
        // with offset (120,-80,30) yields (120,5,30).
        position = new Vector3(position.x, transform.position.y, position.z);
        UnityEngine.Object.Instantiate(tank, position, Quaternion.identity);
    }

    public virtual void Main()
    {
    }
}
