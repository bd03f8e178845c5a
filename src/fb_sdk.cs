/*
 * Component class carrying one private UI Text field and no methods.
 */
using UnityEngine;

using UnityEngine.UI;

public class fb_sdk : MonoBehaviour {

    Text txt;

}
