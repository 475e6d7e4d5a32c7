// Stand-in for HUDFPS (outside frame-rate counter): LevelCore only removes it, so only its type.
using UnityEngine;

public class HUDFPS : MonoBehaviour
{
}
