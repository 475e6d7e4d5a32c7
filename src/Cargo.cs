using UnityEngine;

/// <summary>
/// A loose load (Barrel, Crate, ...) that stops with the level and goes on with its velocities.
/// </summary>
public class Cargo : PausableBody {
}
