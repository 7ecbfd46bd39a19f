/*
 * Subclass of Objects that adds no members or behaviour.
 */
using UnityEngine;

public class Parts_Body : Objects {
}
