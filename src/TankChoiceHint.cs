/*
 * Reads the saved "ChoosedTank" integer in Start and picks the active object tagged Tank0 to Tank4
 * for stored values 1 to 5. Anything else, including an unsaved key that reads as 0, picks Tank0.
 * Clicking this object activates the Instruction object and plays the click clip.
 */
using System;
using UnityEngine;

[Serializable]
public class TankChoiceHint : MonoBehaviour
{
    public GameObject Instruction;

    /// <summary>
    /// Set by FindGameObjectWithTag, so it is null when no active object has the selected tag.
    /// </summary>
    public GameObject dababaty;

    public AudioClip click;

    public virtual void Start()
    {
        // The chain subtracts one, so a stored 5 passes four failed tests and resolves to Tank4.
        if (PlayerPrefs.GetInt("ChoosedTank") == 1)
        {
            Debug.Log("3aaaaaaaaaw");
            dababaty = GameObject.FindGameObjectWithTag("Tank0");
        }
        else
        {
            if (PlayerPrefs.GetInt("ChoosedTank") == 2)
            {
                Debug.Log("3aaaaaaaaaw");
                dababaty = GameObject.FindGameObjectWithTag("Tank1");
            }
            else
            {
                if (PlayerPrefs.GetInt("ChoosedTank") == 3)
                {
                    Debug.Log("3aaaaaaaaaw");
                    dababaty = GameObject.FindGameObjectWithTag("Tank2");
                }
                else
                {
                    if (PlayerPrefs.GetInt("ChoosedTank") == 4)
                    {
                        Debug.Log("3aaaaaaaaaw");
                        dababaty = GameObject.FindGameObjectWithTag("Tank3");
                    }
                    else
                    {
                        if (PlayerPrefs.GetInt("ChoosedTank") == 5)
                        {
                            Debug.Log("3aaaaaaaaaw");
                            dababaty = GameObject.FindGameObjectWithTag("Tank4");
                        }
                        else
                        {
                            // The fallback is reached for 0, negative numbers and anything above
                            // 5, and it logs nothing.
                            dababaty = GameObject.FindGameObjectWithTag("Tank0");
                        }
                    }
                }
            }
        }
    }

    public virtual void OnMouseDown()
    {
        // SetActive only reveals an existing object, so Instruction must be assigned in the
        // inspector.
        Instruction.SetActive(true);
        GetComponent<AudioSource>().PlayOneShot(click, 1.0f);
    }

    public virtual void Main()
    {
    }
}
