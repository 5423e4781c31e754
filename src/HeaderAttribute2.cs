/*
 * A field attribute holding an optional Label string; with the parameterless constructor, Label
 * stays null.
 */
using UnityEngine;

    public class HeaderAttribute2 : PropertyAttribute
    {
        public string Label;

        public HeaderAttribute2(string label)
        {
            Label = label;
        }

        public HeaderAttribute2()
        {
        }
    }
