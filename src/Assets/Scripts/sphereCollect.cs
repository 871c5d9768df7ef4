/*
 * While Left Shift is held, the object grows to scale 12 and takes any entered trigger collider
 * tagged "tape" as a child. On release it shrinks to 7, moves every gathered child under the
 * manager's transform and empties the list.
 */
using System.Collections.Generic;
using UnityEngine;

public class sphereCollect : MonoBehaviour
{
    bool changedScale;
    public GameObject manager;
    private List<Transform> children = new List<Transform>();

    void Start()
    {
       
    }

    private void Update()
    {
        if (Input.GetKey(KeyCode.LeftShift) && changedScale == false)
        {
            transform.localScale = new Vector3(12, 12, 12);
            changedScale = true;
        } else if(Input.GetKeyUp(KeyCode.LeftShift) && changedScale == true)
        {
            transform.localScale = new Vector3(7, 7, 7);
            changedScale = false;
        }

        if (Input.GetKeyUp(KeyCode.LeftShift))
        {
            foreach (Transform child in children)
            {
                child.SetParent(manager.transform);
                // SetParent keeps world scale by default, so local scale is forced back to 1 here.
                child.localScale = new Vector3(1, 1, 1);
            }
            children.Clear();
           
        }
    }

    private void OnTriggerEnter(Collider other)
    {
        if(Input.GetKey(KeyCode.LeftShift) && other.tag == "tape")
        {
            other.transform.SetParent(transform);
            children.Add(other.transform);
            
        }
    }
}
