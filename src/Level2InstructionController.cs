/*
 * When the scene starts, waits ten seconds of scaled game time and then hides the Instruction
 * object, so a timeScale of 0 delays it.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Level2InstructionController : MonoBehaviour
{
    public GameObject Instruction;

    private void Start()
    {
        StartCoroutine(Instr());
    }

    IEnumerator Instr()
    {
        yield return new WaitForSeconds(10);
        Instruction.SetActive(false);
    }
}
