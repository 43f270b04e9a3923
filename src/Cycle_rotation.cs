/*
 * Switches DogFinalPosition's local rotation between (-90, 90, 0) and (0, 0, 0) every three
 * seconds while the object is active. Each coroutine pass starts itself again after its second
 * wait.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Cycle_rotation : MonoBehaviour {
    public GameObject DogFinalPosition;
    void Start()
    {
        DogFinalPosition.transform.localEulerAngles = new Vector3(-90, 90f, 0);
        StartCoroutine(resetpos());
    }


    IEnumerator resetpos()
    {
        yield return new WaitForSeconds(3f);
        DogFinalPosition.transform.localEulerAngles = new Vector3(-90, 90f, 0);
        yield return new WaitForSeconds(3f);
        DogFinalPosition.transform.localEulerAngles = new Vector3(0,0,0);
        StartCoroutine(resetpos());
    }
}
