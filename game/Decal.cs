using UnityEngine;

public enum DecalMode
{
  /// Use the provided mesh collider for constructing the decal mesh
  MESH_COLLIDER,
  /// Requires a mesh and way to filter which mesh to use
  MESH_FILTER,
}
