using UnityEngine;
using System; using System.Collections.Generic;
using System.Linq;

public static class ColorExtensions
    {
        /// <summary>
        /// Return a hex string in the form RRGGBBAA
        /// </summary>
        public static string ToHexRgba(this Color32 color32)
        {
            // X2 pads each byte to two uppercase hex digits, so the output is always eight
            // characters: (255,0,16,128) gives "FF001080".
            return string.Format("{0:X2}{1:X2}{2:X2}{3:X2}", color32.r, color32.g, color32.b, color32.a);
        }

        /// <summary>
        /// Return a hex string in the form RRGGBBAA
        /// </summary>
        public static string ToHexRgba(this Color color)
        {
            // The implicit conversion clamps each channel to 0..1 before scaling it to a byte.
            Color32 color32 = color;
            return color32.ToHexRgba();
        }

        /// <summary>
        /// Return a hex string in the form AARRGGBB
        /// </summary>
        public static string ToHexArgb(this Color32 color32)
        {
            return string.Format("{0:X2}{1:X2}{2:X2}{3:X2}", color32.a, color32.r, color32.g, color32.b);
        }

        /// <summary>
        /// Return a hex string in the form AARRGGBB
        /// </summary>
        public static string ToHexArgb(this Color color)
        {
            Color32 color32 = color;
            return color32.ToHexArgb();
        }


        /// <summary>
        /// Return a int number holding the rgba value, ordered as follows from msb to lsb: RRGGBBAA
        /// </summary>
        public static int ToRgbaInt(this Color32 color32)
        {
            // Bytes widen to int before shifting, so red of 128 or more lands in the sign bit:
            // (255,0,0,255) gives 0xFF0000FF, which is -16776961.
            return color32.r << 24 | color32.g << 16 | color32.b << 8 | color32.a;
        }

        /// <summary>
        /// Return a int number holding the rgba value, ordered as follows from msb to lsb: RRGGBBAA
        /// </summary>
        public static int ToRgbaInt(this Color color)
        {
            Color32 color32 = color;
            return color32.ToRgbaInt();
        }

        /// <summary>
        /// Return a int number holding the argb value, ordered as follows from msb to lsb: AARRGGBB
        /// </summary>
        public static int ToArgbInt(this Color32 color32)
        {
            // Alpha sits in the top byte, so any alpha of 128 or more, including fully opaque,
            // gives a negative int.
            return color32.a << 24 | color32.r << 16 | color32.g << 8 | color32.b;
        }

        /// <summary>
        /// Return a int number holding the argb value, ordered as follows from msb to lsb: AARRGGBB
        /// </summary>
        public static int ToArgbInt(this Color color)
        {
            Color32 color32 = color;
            return color32.ToArgbInt();
        }
    }
