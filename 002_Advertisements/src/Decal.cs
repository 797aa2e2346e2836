using UnityEngine;

/// <summary>
/// Order gives None the value 0, the default for an unset field.
/// </summary>
public enum Alignment
{
  None,
  LeftTop,
  RightTop,
  LeftBot,
  RightBot,
  MiddleTop,
  MiddleBot,
}

public enum DecalMode
{
  /// Use the provided mesh collider for constructing the decal mesh
  MESH_COLLIDER,
  /// Requires a mesh and way to filter which mesh to use
  MESH_FILTER,
}
