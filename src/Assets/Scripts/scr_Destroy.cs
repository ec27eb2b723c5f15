using UnityEngine;

/// <summary>
/// This component has no behaviour because Start is empty.
/// </summary>
public class scr_Destroy : MonoBehaviour {

	// Use this for initialization
	void Start () {
	}

}
