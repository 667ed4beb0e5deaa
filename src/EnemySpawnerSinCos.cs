/*
 * Spawns enemySin and then enemyCos as children of this object, with spawnDelay after each.
 * FixedUpdate starts a cycle whenever canSpawn is true. SpawnEnemy clears the flag, then chains to
 * SpawnEnemy2, which sets it again after its own delay.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class EnemySpawnerSinCos : MonoBehaviour
{

    public GameObject enemySin;
    public GameObject enemyCos;
    public float spawnDelay;
    bool canSpawn;
    GameObject instantiatedEnemy;
    // Start is called before the first frame update
    void Start()
    {
        canSpawn = true;
    }

    void FixedUpdate()
    {
        if (canSpawn == true)
        {
            StartCoroutine(SpawnEnemy());
        }
        
       
    }
    IEnumerator SpawnEnemy()
    {

        instantiatedEnemy = Instantiate(enemySin, transform.position, Quaternion.identity);
        instantiatedEnemy.transform.parent = transform;
        // The flag is cleared before the yield so the next FixedUpdate can't start a second cycle.
        // A cycle lasts twice spawnDelay: a delay of 1.5 s gives one pair every 3 s.
        canSpawn = false;
        yield return new WaitForSeconds(spawnDelay);
        StartCoroutine(SpawnEnemy2());
    }
    IEnumerator SpawnEnemy2()
    {
        instantiatedEnemy = Instantiate(enemyCos, transform.position, Quaternion.identity);
        instantiatedEnemy.transform.parent = transform;
        yield return new WaitForSeconds(spawnDelay);
        canSpawn = true;
    }
}
