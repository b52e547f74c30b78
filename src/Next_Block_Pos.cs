/*
 * Holds one Transform reference set in the Inspector and has no behaviour.
 */
using UnityEngine;

public class Next_Block_Pos : MonoBehaviour {

    public Transform Next_Pos_Transform;

}
