/*
 * Holds a notification category group's id and name as public string fields so that Unity's
 * JsonUtility can serialize them, giving the Android notification code a JSON form of a
 * NotificationCategoryGroup. Each FromGroupN builds a new instance by copying id and name from a
 * source group, and returns null for a null source. Each ToJsonN turns the current instance into
 * one JSON object string. All FromGroup methods share one body and all ToJson methods share
 * another, so any of them gives the same result for the same input. Callers convert first, then
 * serialize the returned instance.
 */
using System;
using UnityEngine;

namespace EasyMobile.NotificationsInternal.Android
{
    /// <summary>
    /// Marks the class for Unity's serializer, which reads the public fields id and name declared
    /// at the end of the class.
    /// </summary>
    [Serializable]
    internal class AndroidNotificationCategoryGroup
    {
        /// <summary>
        /// JsonUtility.ToJson writes the public fields as one JSON object, so with id "g1" and name
        /// "Chat" the result is {"id":"g1","name":"Chat"}.
        /// </summary>
        internal string ToJson1()
        {
            return JsonUtility.ToJson(this);
        }

        /// <summary>
        /// Builds a fresh instance on every call with no caching, so two calls with the same group
        /// give two distinct objects.
        /// </summary>
        internal static AndroidNotificationCategoryGroup FromGroup1(NotificationCategoryGroup group)
        {
            // A null group gives null rather than an empty instance, so a caller that chains a
            // ToJson call must pass a non-null group.
            if (group == null)
            {
                return null;
            }
            // The object initializer runs after the implicit parameterless constructor, and both
            // values are taken as they are, with no trimming or checks, so empty or null ids pass
            // through unchanged.
            return new AndroidNotificationCategoryGroup
            {
                id = group.id,
                name = group.name
            };
        }

        /// <summary>
        /// Reads only the instance's own fields, so the output reflects any change made to id or
        /// name after the FromGroup call.
        /// </summary>
        internal string ToJson2()
        {
            return JsonUtility.ToJson(this);
        }

        /// <summary>
        /// Same copy as FromGroup1: the result holds the source's id and name strings, and later
        /// reassigning a field on the source does not change this instance.
        /// </summary>
        internal static AndroidNotificationCategoryGroup FromGroup2(NotificationCategoryGroup group)
        {
            if (group == null)
            {
                return null;
            }
            return new AndroidNotificationCategoryGroup
            {
                id = group.id,
                name = group.name
            };
        }

        /// <summary>
        /// Calling this several times on an unchanged instance gives the same JSON text each time,
        /// since it only reads id and name.
        /// </summary>
        internal string ToJson3()
        {
            return JsonUtility.ToJson(this);
        }

        internal string ToJson4()
        {
            return JsonUtility.ToJson(this);
        }

        /// <summary>
        /// Copies exactly two values; the result carries nothing else from the source group.
        /// </summary>
        internal static AndroidNotificationCategoryGroup FromGroup3(NotificationCategoryGroup group)
        {
            if (group == null)
            {
                return null;
            }
            return new AndroidNotificationCategoryGroup
            {
                id = group.id,
                name = group.name
            };
        }

        internal static AndroidNotificationCategoryGroup FromGroup4(NotificationCategoryGroup group)
        {
            if (group == null)
            {
                return null;
            }
            return new AndroidNotificationCategoryGroup
            {
                id = group.id,
                name = group.name
            };
        }

        /// <summary>
        /// For a group with id "news" and name "News", the result has id "news" and name "News",
        /// and ToJson1 on it gives {"id":"news","name":"News"}.
        /// </summary>
        internal static AndroidNotificationCategoryGroup FromGroup5(NotificationCategoryGroup group)
        {
            if (group == null)
            {
                return null;
            }
            return new AndroidNotificationCategoryGroup
            {
                id = group.id,
                name = group.name
            };
        }

        internal static AndroidNotificationCategoryGroup FromGroup6(NotificationCategoryGroup group)
        {
            if (group == null)
            {
                return null;
            }
            return new AndroidNotificationCategoryGroup
            {
                id = group.id,
                name = group.name
            };
        }

        /// <summary>
        /// Serializes this instance only; it takes no group, so it must be called on the object
        /// that a FromGroup method returned.
        /// </summary>
        internal string ToJson5()
        {
            return JsonUtility.ToJson(this);
        }

        internal static AndroidNotificationCategoryGroup FromGroup7(NotificationCategoryGroup group)
        {
            if (group == null)
            {
                return null;
            }
            return new AndroidNotificationCategoryGroup
            {
                id = group.id,
                name = group.name
            };
        }

        /// <summary>
        /// Null in, null out, as in every FromGroup method here; a non-null input always yields a
        /// new object.
        /// </summary>
        internal static AndroidNotificationCategoryGroup FromGroup8(NotificationCategoryGroup group)
        {
            if (group == null)
            {
                return null;
            }
            return new AndroidNotificationCategoryGroup
            {
                id = group.id,
                name = group.name
            };
        }

        /// <summary>
        /// The JSON keys are the field names id and name exactly as declared.
        /// </summary>
        internal string ToJson8()
        {
            return JsonUtility.ToJson(this);
        }

        internal static AndroidNotificationCategoryGroup FromGroup9(NotificationCategoryGroup group)
        {
            if (group == null)
            {
                return null;
            }
            return new AndroidNotificationCategoryGroup
            {
                id = group.id,
                name = group.name
            };
        }

        internal string ToJson9()
        {
            return JsonUtility.ToJson(this);
        }

        /// <summary>
        /// No lookup or shared state is involved, so the result depends only on the two values read
        /// from the source group.
        /// </summary>
        internal static AndroidNotificationCategoryGroup FromGroup10(NotificationCategoryGroup group)
        {
            if (group == null)
            {
                return null;
            }
            return new AndroidNotificationCategoryGroup
            {
                id = group.id,
                name = group.name
            };
        }

        internal string ToJson6()
        {
            return JsonUtility.ToJson(this);
        }

        internal string ToJson7()
        {
            return JsonUtility.ToJson(this);
        }

        internal static AndroidNotificationCategoryGroup FromGroup11(NotificationCategoryGroup group)
        {
            if (group == null)
            {
                return null;
            }
            return new AndroidNotificationCategoryGroup
            {
                id = group.id,
                name = group.name
            };
        }

        /// <summary>
        /// Works on any instance, including one made with the parameterless constructor whose
        /// fields were never set.
        /// </summary>
        internal string ToJson10()
        {
            return JsonUtility.ToJson(this);
        }

        internal static AndroidNotificationCategoryGroup FromGroup12(NotificationCategoryGroup group)
        {
            if (group == null)
            {
                return null;
            }
            return new AndroidNotificationCategoryGroup
            {
                id = group.id,
                name = group.name
            };
        }

        /// <summary>
        /// The copied strings are shared references, which is harmless because C# strings cannot be
        /// changed in place.
        /// </summary>
        internal static AndroidNotificationCategoryGroup FromGroup13(NotificationCategoryGroup group)
        {
            if (group == null)
            {
                return null;
            }
            return new AndroidNotificationCategoryGroup
            {
                id = group.id,
                name = group.name
            };
        }

        internal string ToJson11()
        {
            return JsonUtility.ToJson(this);
        }

        internal static AndroidNotificationCategoryGroup FromGroup14(NotificationCategoryGroup group)
        {
            if (group == null)
            {
                return null;
            }
            return new AndroidNotificationCategoryGroup
            {
                id = group.id,
                name = group.name
            };
        }

        /// <summary>
        /// Produces one JSON object, not an array; NotificationJsonConverter wraps several of these
        /// into an array.
        /// </summary>
        internal string ToJson12()
        {
            return JsonUtility.ToJson(this);
        }

        internal static AndroidNotificationCategoryGroup FromGroup15(NotificationCategoryGroup group)
        {
            if (group == null)
            {
                return null;
            }
            return new AndroidNotificationCategoryGroup
            {
                id = group.id,
                name = group.name
            };
        }

        internal static AndroidNotificationCategoryGroup FromGroup16(NotificationCategoryGroup group)
        {
            if (group == null)
            {
                return null;
            }
            return new AndroidNotificationCategoryGroup
            {
                id = group.id,
                name = group.name
            };
        }

        internal static AndroidNotificationCategoryGroup FromGroup17(NotificationCategoryGroup group)
        {
            if (group == null)
            {
                return null;
            }
            return new AndroidNotificationCategoryGroup
            {
                id = group.id,
                name = group.name
            };
        }

        /// <summary>
        /// Performs no validation, so duplicate ids across groups are kept as they are.
        /// </summary>
        internal static AndroidNotificationCategoryGroup FromGroup18(NotificationCategoryGroup group)
        {
            if (group == null)
            {
                return null;
            }
            return new AndroidNotificationCategoryGroup
            {
                id = group.id,
                name = group.name
            };
        }

        internal string ToJson13()
        {
            return JsonUtility.ToJson(this);
        }

        internal static AndroidNotificationCategoryGroup FromGroup19(NotificationCategoryGroup group)
        {
            if (group == null)
            {
                return null;
            }
            return new AndroidNotificationCategoryGroup
            {
                id = group.id,
                name = group.name
            };
        }

        /// <summary>
        /// Its output holds only id and name, because those are the only instance fields the class
        /// declares.
        /// </summary>
        internal string ToJson14()
        {
            return JsonUtility.ToJson(this);
        }

        internal static AndroidNotificationCategoryGroup FromGroup20(NotificationCategoryGroup group)
        {
            if (group == null)
            {
                return null;
            }
            return new AndroidNotificationCategoryGroup
            {
                id = group.id,
                name = group.name
            };
        }

        internal string ToJson15()
        {
            return JsonUtility.ToJson(this);
        }

        internal static AndroidNotificationCategoryGroup FromGroup21(NotificationCategoryGroup group)
        {
            if (group == null)
            {
                return null;
            }
            return new AndroidNotificationCategoryGroup
            {
                id = group.id,
                name = group.name
            };
        }

        /// <summary>
        /// Returns a fully populated instance; the caller owns it and nothing here keeps a
        /// reference to it.
        /// </summary>
        internal static AndroidNotificationCategoryGroup FromGroup22(NotificationCategoryGroup group)
        {
            if (group == null)
            {
                return null;
            }
            return new AndroidNotificationCategoryGroup
            {
                id = group.id,
                name = group.name
            };
        }

        /// <summary>
        /// Filled from the source group's id, it identifies the group in the serialized output.
        /// </summary>
        public string id;

        /// <summary>
        /// Filled from the source group's name, it is serialized next to id.
        /// </summary>
        public string name;
    }
}
