using UnityEngine;
using UnityEngine.UI;
using System;

public class T_Bullet:MonoBehaviour 
{
    public Action<Collider> onTriggerEnter;
	// Use this for initialization
    void Start()
    {
        
    }
	
	// Update is called once per frame
    void Update()
    {
		
	}
    void OnTriggerEnter(Collider other)
    {
        // Null until BulletObj.Awake wires it; triggers before that are dropped.
        if (onTriggerEnter != null)
        {
            onTriggerEnter(other);
        }
    }
}
