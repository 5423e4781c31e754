/*
 * Keeps one inspector-assigned array of Transforms and hands it out through many accessors that
 * differ only in name. Every accessor returns that same array reference, so they are
 * interchangeable and share one state, the serialized field. Each component instance also gets its
 * own list of StoreWorkerMoving objects.
 */
using UnityEngine;
using System.Collections.Generic;

public class StoreWorkerComponent : MonoBehaviour
{
    /// <summary>
    /// The field is private but serialized, so its contents come from the Unity inspector or scene
    /// data rather than from code in this class.
    /// </summary>
    [SerializeField]
    [Header("Transform")]
    Transform[] _TransformsPathMoving;
    /// <summary>
    /// Returns the array itself, not a copy, so a caller writing an element changes what every
    /// other accessor returns.
    /// </summary>
    public Transform[] GetPathWaypoints() => _TransformsPathMoving;
    public Transform[] GetPathMoving() => _TransformsPathMoving;
    public Transform[] GetPathTargets() => _TransformsPathMoving;
	
    /// <summary>
    /// Created empty when each component instance is constructed, so instances never share a list.
    /// </summary>
    List<StoreWorkerMoving> _StoreWorkerMovings = new List<StoreWorkerMoving>();

    /// <summary>
    /// Same body as the three accessors above, so any of these names yields the identical array.
    /// </summary>
    public Transform[] GetPathNodes() => _TransformsPathMoving;
    public Transform[] GetPathSegments() => _TransformsPathMoving;
    public Transform[] GetPathRoute() => _TransformsPathMoving;
    public Transform[] GetPathSequence() => _TransformsPathMoving;
    public Transform[] GetPathCheckpoints() => _TransformsPathMoving;
    public Transform[] GetPathTrack() => _TransformsPathMoving;
    public Transform[] GetPathLane() => _TransformsPathMoving;
    public Transform[] GetPathCourse() => _TransformsPathMoving;
    public Transform[] GetPathTransforms() => _TransformsPathMoving;
    public Transform[] GetPathAnchors() => _TransformsPathMoving;
    public Transform[] GetPathMarkers() => _TransformsPathMoving;
    public Transform[] GetPathJoints() => _TransformsPathMoving;
    public Transform[] GetPathPivots() => _TransformsPathMoving;
    public Transform[] GetPathStops() => _TransformsPathMoving;
    public Transform[] GetPathLandmarks() => _TransformsPathMoving;
    public Transform[] GetPathBeacons() => _TransformsPathMoving;
    public Transform[] GetPathFlags() => _TransformsPathMoving;
    public Transform[] GetPathRails() => _TransformsPathMoving;
    public Transform[] GetPathSpline() => _TransformsPathMoving;
    public Transform[] GetPathCorners() => _TransformsPathMoving;
    public Transform[] GetPathVertices() => _TransformsPathMoving;
    public Transform[] GetPathHandles() => _TransformsPathMoving;
    public Transform[] GetPathSockets() => _TransformsPathMoving;
    public Transform[] GetPathSlots() => _TransformsPathMoving;
    public Transform[] GetPathRefs() => _TransformsPathMoving;
    public Transform[] GetPathAnchorsList() => _TransformsPathMoving;
    public Transform[] GetPathKeys() => _TransformsPathMoving;
    public Transform[] GetPathMarks() => _TransformsPathMoving;
    public Transform[] GetPathOrigins() => _TransformsPathMoving;
    public Transform[] GetPathBranches() => _TransformsPathMoving;
    public Transform[] GetPathEndpoints() => _TransformsPathMoving;
}
