/*
 * Writes values into fields of a wrapped object by reflection, bounding each value by an attribute
 * on the field. The caller names the field with a lambda. GetMemberName extracts the name, and
 * FindNonPublicField looks it up as a non-public instance field of T. GetAttribute then reads the
 * field's MinValueAttribute or RangeAttribute, and the bounded value is stored in the
 * constructor's target. The other Find methods differ only in the BindingFlags passed to
 * Type.GetField.
 */
using System;
using System.Linq.Expressions;
using System.Reflection;
using UnityEngine;

public class FieldAccessor<T> where T : class, new()
{
	/// <summary>
	/// Object every Set method writes into, fixed at construction.
	/// </summary>
	private readonly T target;

	/// <summary>
	/// Raises value to the field's MinValue, e.g. value -2 with MinValue 0 stores 0. The field must
	/// be a non-public instance float field carrying MinValueAttribute, or the lookup or attribute
	/// is null and the call throws.
	/// </summary>
	public void SetMinFloat<U>(Expression<Func<T, U>> expression, float value)
	{
		FieldInfo fieldInfo = FindNonPublicField(GetMemberName(expression));
		fieldInfo.SetValue(target, Mathf.Max(value, GetAttribute<MinValueAttribute>(fieldInfo).MinValue));
	}

	public FieldInfo FindPrivateField(string name)
	{
		return typeof(T).GetField(name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic);
	}

	public A GetAttribute<A>(FieldInfo field) where A : Attribute
	{
		// Returns null when the field has no attribute of type A, so callers that dereference the
		// result need it present.
		return (A)Attribute.GetCustomAttribute(field, typeof(A));
	}

	public void SetMinInt<U>(Expression<Func<T, U>> expression, int value)
	{
		FieldInfo fieldInfo = FindNonPublicField(GetMemberName(expression));
		// Compared in float, then truncated: value 3 with MinValue 5.5 stores 5.
		fieldInfo.SetValue(target, (int)Mathf.Max(value, GetAttribute<MinValueAttribute>(fieldInfo).MinValue));
	}

	public FieldInfo FindPublicOnlyField(string name)
	{
		return typeof(T).GetField(name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public);
	}

	public FieldInfo FindNonPublicStaticField(string name)
	{
		return typeof(T).GetField(name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic);
	}

	public FieldInfo FindPublicField(string name)
	{
		return typeof(T).GetField(name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.FlattenHierarchy);
	}

	public FieldInfo FindFieldIgnoringCase(string name)
	{
		// Complementing DeclaredOnly sets every other flag, IgnoreCase included.
		return typeof(T).GetField(name, ~BindingFlags.DeclaredOnly);
	}

	public FieldInfo FindInstanceFieldNoFlatten(string name)
	{
		return typeof(T).GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
	}

	public FieldInfo FindStaticFieldFlat(string name)
	{
		return typeof(T).GetField(name, BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.FlattenHierarchy);
	}

	public FieldInfo FindInheritedField(string name)
	{
		return typeof(T).GetField(name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.FlattenHierarchy);
	}

	public FieldInfo FindNonPublicField(string name)
	{
		return typeof(T).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic);
	}

	public FieldInfo FindPublicInstanceField(string name)
	{
		return typeof(T).GetField(name, BindingFlags.Instance | BindingFlags.Public);
	}

	public FieldInfo FindDeclaredField(string name)
	{
		return typeof(T).GetField(name, ~BindingFlags.Static);
	}

	public FieldInfo FindStaticFieldIgnoreCase(string name)
	{
		return typeof(T).GetField(name, BindingFlags.IgnoreCase | BindingFlags.DeclaredOnly | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.FlattenHierarchy);
	}

	public FieldInfo FindFieldAnyAccess(string name)
	{
		return typeof(T).GetField(name, BindingFlags.DeclaredOnly | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.FlattenHierarchy);
	}

	public string GetMemberName<U>(Expression<Func<T, U>> expression)
	{
		// Only a body that is a direct member access works; x => x.a.b yields b, while a body
		// wrapped in a conversion throws.
		MemberExpression memberExpression = expression.Body as MemberExpression;
		if (memberExpression != null)
		{
			return memberExpression.Member.Name;
		}
		throw new InvalidOperationException("Member expression expected");
	}

	public void SetClampedInt<U>(Expression<Func<T, U>> expression, int value)
	{
		FieldInfo fieldInfo = FindNonPublicField(GetMemberName(expression));
		RangeAttribute rangeAttribute = GetAttribute<RangeAttribute>(fieldInfo);
		// Bounds are floats, so the float Clamp is used: value 12 in Range(0, 10) stores 10.
		fieldInfo.SetValue(target, (int)Mathf.Clamp(value, rangeAttribute.min, rangeAttribute.max));
	}

	public FieldAccessor(T target)
	{
		this.target = target;
	}

	public FieldInfo FindFlattenedInstanceField(string name)
	{
		return typeof(T).GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.FlattenHierarchy);
	}

	public void SetClampedFloat<U>(Expression<Func<T, U>> expression, float value)
	{
		FieldInfo fieldInfo = FindNonPublicField(GetMemberName(expression));
		RangeAttribute rangeAttribute = GetAttribute<RangeAttribute>(fieldInfo);
		fieldInfo.SetValue(target, Mathf.Clamp(value, rangeAttribute.min, rangeAttribute.max));
	}

	public FieldInfo FindInheritedPublicField(string name)
	{
		// Instance is cleared and DeclaredOnly left set, so only static fields declared on T
		// itself match.
		return typeof(T).GetField(name, ~(BindingFlags.IgnoreCase | BindingFlags.Instance | BindingFlags.FlattenHierarchy));
	}

	public FieldInfo FindNonStaticField(string name)
	{
		// Everything except IgnoreCase and DeclaredOnly is set, so the match is case-sensitive and
		// not limited to fields declared on T.
		return typeof(T).GetField(name, ~(BindingFlags.IgnoreCase | BindingFlags.DeclaredOnly));
	}
}
