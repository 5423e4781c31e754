/*
 * Moves the object back and forth along local x between the x values of _PositionStart and
 * _PositionEnd. Each enable picks a random x in that span, a speed from 0.8 to 1 units per second,
 * and a direction, turning the object to a y rotation of 0 or 180 to face it. Update steps the
 * cached PositionMove and reverses at either bound with a fresh speed. LateUpdate alone writes
 * that position to the transform. Awake must cache the transform before OnEnable reads it.
 */
using UnityEngine;

public class FxMoving : MonoBehaviour
{
    [SerializeField, Header("Config")] Vector3 _PositionStart, _PositionEnd, _OffsetRandomUp, _OffsetRandomDown;
    [SerializeField, Header("Transform")] Transform _TransformCar;
    Transform TransformObject;
    Vector3 PositionMove;

    [SerializeField, Header("Direction")] bool _Direction;
    float VarSpeed;

    public void Awake()
    {
        TransformObject = gameObject.transform;
    }

    public void CacheTransform()
    {
        TransformObject = gameObject.transform;
    }

    void OnEnable()
    {
        /// Set position move and check direction for content.
        // Bg move random position and random direction
        PositionMove = TransformObject.localPosition;
        PositionMove.x = Random.Range(_PositionStart.x, _PositionEnd.x);
        // Depth is forced to 0, whatever the enabled position held.
        PositionMove.z = 0;
        VarSpeed = Random.Range(0.8f, 1);
        _Direction = Random.Range(0, 2) == 1;
        TransformObject.eulerAngles = new Vector3(0, _Direction ? 0 : 180, 0);
        TransformObject.localPosition = PositionMove;
    }

    void Update()
    {
        // Random position move content.
        // Check direction for _Direction == true
        if (_Direction)
        {
            PositionMove.x += Time.deltaTime * VarSpeed;

            if (PositionMove.x >= _PositionEnd.x)
            {
                _Direction = !_Direction;
                TransformObject.eulerAngles = new Vector3(0, 180, 0);
                VarSpeed = Random.Range(0.8f, 1);
                // The overshoot past the bound is kept; the next frame moves back inward from it.
                return;
            }
        }
        // Check direction for _Direction == false
        else
        {
            PositionMove.x -= Time.deltaTime * VarSpeed;

            if (PositionMove.x <= _PositionStart.x)
            {
                _Direction = !_Direction;
                TransformObject.eulerAngles = new Vector3(0, 0, 0);
                VarSpeed = Random.Range(0.8f, 1);
                return;
            }
        }
    }

    void LateUpdate()
    {
        TransformObject.localPosition = PositionMove;
    }
}
