/*
 * Sets its own GameObject active or inactive at Start from state.
 */
using UnityEngine;

public class SetActive : MonoBehaviour
{
    [SerializeField] bool state;

    void Start()
    {
        transform.gameObject.SetActive(state);
    }

    void Update()
    {
        
    }
}
