// Stand-in for the Google Play services plugin (GooglePlugin). The menu only holds a field of it.
using UnityEngine;

public class GooglePlugin : MonoBehaviour {
}
