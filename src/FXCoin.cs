/*
 * Shows a floating text label: each Enable call activates and places the object, finishes its
 * running tweens, floats it up one unit over half a second, then returns it to its pool.
 */
using DG.Tweening;
using UnityEngine;

public class FXCoin : MonoBehaviour
{
    [SerializeField]
    private TextMesh _TextCoins;

    [SerializeField]
    private PoolDefinitions.PoolKey _PoolId;

    private void OnMoveComplete()
    {
        PoolManagerFacade.AddPoolInstance(_PoolId, base.transform);
    }

    public void Enable(Vector3 pos, string _str)
    {
        if (!base.gameObject.activeSelf)
            base.gameObject.SetActive(true);

        this._TextCoins.text = _str;
        base.transform.position = pos;
        // Finishing any earlier tween first stops a reused instance from running two moves at
        // once.
        base.transform.DOComplete(true);
        var tweener = base.transform.DOMoveY(pos.y + 1f, 0.5f);
        tweener.OnComplete(OnMoveComplete);
    }
}
