/*
 * Builds JSON array text from arrays of notification category groups or categories. Each method
 * maps every element to its Android form, serializes that to a JSON string, stores the strings in
 * an array of the same length and passes it to DictionaryFormatter.FormatArray. The methods differ
 * only in which conversion and serialization members they call, and in what they pass for a null
 * input: some pass an empty array, others a one-element array holding null.
 */
using EasyMobile;
using EasyMobile.NotificationsInternal.Android;

internal class NotificationJsonConverter
{
	internal static string GroupsToJson3(NotificationCategoryGroup[] groups)
	{
		if (groups == null)
		{
			// A null input is formatted as a zero-length array of strings instead of being
			// rejected.
			return DictionaryFormatter.FormatArray(new string[0]);
		}
		string[] objArr = new string[groups.Length];
		for (int i = 0; i < groups.Length; i++)
		{
			// Each element must be non-null, because FromGroup14 returns null for a null group and
			// calling ToJson9 on that result would throw.
			objArr[i] = AndroidNotificationCategoryGroup.FromGroup14(groups[i]).ToJson9();
		}
		return DictionaryFormatter.FormatArray(objArr);
	}

	internal static string GroupsToJson4(NotificationCategoryGroup[] groups)
	{
		if (groups == null)
		{
			// For a null input, this method passes a one-element array whose single entry is null,
			// not an empty array.
			return DictionaryFormatter.FormatArray(new string[1]);
		}
		string[] objArr = new string[groups.Length];
		for (int i = 0; i < groups.Length; i++)
		{
			objArr[i] = AndroidNotificationCategoryGroup.FromGroup13(groups[i]).ToJson2();
		}
		return DictionaryFormatter.FormatArray(objArr);
	}

	internal static string GroupsToJson5(NotificationCategoryGroup[] groups)
	{
		if (groups == null)
		{
			return DictionaryFormatter.FormatArray(new string[1]);
		}
		string[] objArr = new string[groups.Length];
		for (int i = 0; i < groups.Length; i++)
		{
			objArr[i] = AndroidNotificationCategoryGroup.FromGroup1(groups[i]).ToJson12();
		}
		return DictionaryFormatter.FormatArray(objArr);
	}

	internal static string GroupsToJson6(NotificationCategoryGroup[] groups)
	{
		if (groups == null)
		{
			return DictionaryFormatter.FormatArray(new string[0]);
		}
		string[] objArr = new string[groups.Length];
		for (int i = 0; i < groups.Length; i++)
		{
			objArr[i] = AndroidNotificationCategoryGroup.FromGroup5(groups[i]).ToJson13();
		}
		return DictionaryFormatter.FormatArray(objArr);
	}

	internal static string CategoriesToJson6(NotificationCategory[] categories)
	{
		if (categories == null)
		{
			return DictionaryFormatter.FormatArray(new string[1]);
		}
		string[] objArr = new string[categories.Length];
		for (int i = 0; i < categories.Length; i++)
		{
			// Categories take a separate path through AndroidNotificationCategory, and that type's
			// conversion decides which fields appear in each entry.
			objArr[i] = AndroidNotificationCategory.ToAndroidCategory(categories[i]).SerializeToJson();
		}
		return DictionaryFormatter.FormatArray(objArr);
	}

	internal static string GroupsToJson9(NotificationCategoryGroup[] groups)
	{
		if (groups == null)
		{
			return DictionaryFormatter.FormatArray(new string[0]);
		}
		string[] objArr = new string[groups.Length];
		for (int i = 0; i < groups.Length; i++)
		{
			objArr[i] = AndroidNotificationCategoryGroup.FromGroup1(groups[i]).ToJson7();
		}
		return DictionaryFormatter.FormatArray(objArr);
	}

	internal static string CategoriesToJson10(NotificationCategory[] categories)
	{
		if (categories == null)
		{
			return DictionaryFormatter.FormatArray(new string[0]);
		}
		string[] objArr = new string[categories.Length];
		for (int i = 0; i < categories.Length; i++)
		{
			objArr[i] = AndroidNotificationCategory.ToAndroidCategory(categories[i]).SerializeToJson();
		}
		return DictionaryFormatter.FormatArray(objArr);
	}
}
