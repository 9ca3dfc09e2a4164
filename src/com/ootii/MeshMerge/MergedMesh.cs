using UnityEngine;

namespace com.ootii.MeshMerge
{
    /// <summary>
    /// Marker component that stores the IDs of the mesh filters merged into this object.
    /// </summary>
    public class MergedMesh : MonoBehaviour
    {
        /// <summary>
        /// Mesh Filter ids this holds
        /// </summary>
        public int[] MeshFilterIDs;
    }
}
