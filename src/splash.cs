/*
 * Shows the splash scene for five seconds through a coroutine, then loads the scene at build index
 * 1.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;
public class splash : MonoBehaviour
{
    void Start()
    {
        StartCoroutine(load());
    }
    private IEnumerator load()
    {
        yield return new WaitForSeconds(5f);
        SceneManager.LoadScene(1);
    }
}
