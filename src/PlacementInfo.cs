/*
 * Pairs a tutorial step with a scene anchor and a priority value.
 */
using UnityEngine;

public class PlacementInfo
{
    public TutorialSteps.TutorialStep Kind;

    public Transform Anchor;

    public int Priority;
}
