using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class EnemySpawner : MonoBehaviour
{

    public GameObject[] enemyToSpawn;
    int currentPoint = 0;
    GameObject instantiatedEnemy;
    public int toSpawn=100;
    public float spawnDelay;
    int totalSpawned;
    public float waitBeforeFirstSpawn;
    public float spawnAngle;
    

    // Start is called before the first frame update
    void Start()
    {
        // A zero or negative wait spawns the first enemy at once.
        if (waitBeforeFirstSpawn > 0)
        {
            StartCoroutine(Delay());
        }
        else
        {
            StartCoroutine(SpawnEnemy());
        }
        
        
    }

    IEnumerator SpawnEnemy(){
        // Cycles through the prefabs in order and wraps back to the first. An empty array throws
        // here.
        if (currentPoint >= enemyToSpawn.Length)
        {
            currentPoint = 0;
        }
        instantiatedEnemy = Instantiate(enemyToSpawn[currentPoint], transform.position, Quaternion.Euler(new Vector3(0,0, spawnAngle)));
        // Enemies are parented so they move and get destroyed along with the spawner.
        instantiatedEnemy.transform.parent = transform;
        currentPoint++;
        totalSpawned++;
        yield return new WaitForSeconds(spawnDelay);
        // The check runs after the count goes up, so toSpawn of 2 gives two spawns. Each spawn
        // chains a new coroutine.
        if(totalSpawned < toSpawn){
            StartCoroutine(SpawnEnemy());
        }
    }
    IEnumerator Delay()
    {
        yield return new WaitForSeconds(waitBeforeFirstSpawn);
        StartCoroutine(SpawnEnemy());
    }
}
