/*
 * Asset listing tutorial dialog steps, each tying a figure and dialog tag to its triggering step.
 */
using System;
using UnityEngine;

[Serializable]
public class OneStepTutorialData
{
    public CharacterRole Figure;
    public string DialogTag;
    public TutorialSteps.TutorialStep TriggerBy;
}

public class TutorialData : ScriptableObject
{
    public OneStepTutorialData[] DialogList;
}
