// Stand-in for Standard Assets' Blur image effect, a renderer part: an empty component that level_status turns on.
using UnityEngine;

public class Blur : MonoBehaviour { }
