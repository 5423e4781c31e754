/*
 * Asset type created from the editor's Create menu, holding a work entry's layer, level and item
 * IDs.
 */
using UnityEngine;

[CreateAssetMenu(menuName = "Work Data")]
public class WorkData : ScriptableObject
{
    public int Layer;
    [Space(height: 20)]
    public int Level;
    [Space(height: 20)]
    public int needItemID;
    public string needItemCount;
    public int OutItemID;
}
