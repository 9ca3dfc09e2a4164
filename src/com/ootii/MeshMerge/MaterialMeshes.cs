using UnityEngine;
using System.Collections.Generic;

namespace com.ootii.MeshMerge
{
    /// <summary>
    /// Contains all the materials, meshes, and transforms that contain the same material
    /// </summary>
    public class MaterialMeshes
    {
        /// <summary>
        /// Material for all the meshes
        /// </summary>
        public Material Material = null;

        /// <summary>
        /// Mesh Filters that contain the given material (multiple)
        /// </summary>
        public List<MeshFilter> MeshFilters = new List<MeshFilter>();

        /// <summary>
        /// Meshes that contain the given material (multiple)
        /// </summary>
        public List<Mesh> Meshes = new List<Mesh>();

        /// <summary>
        /// Local transform for each of the meshes
        /// </summary>
        public List<Matrix4x4> Transform = new List<Matrix4x4>();
    }
}
