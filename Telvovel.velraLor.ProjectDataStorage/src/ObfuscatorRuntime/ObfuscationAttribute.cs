using System;

/// <summary>
/// Allowed many times on one target. Not inherited by derived types.
/// </summary>
[AttributeUsage(AttributeTargets.Assembly | AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Enum | AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Event | AttributeTargets.Interface | AttributeTargets.Parameter | AttributeTargets.Delegate, AllowMultiple = true, Inherited = false)]
public sealed class ObfuscationAttribute : Attribute
{
	private bool m_applyToMembers;
	private bool m_exclude;
	private bool m_strip;
	private string m_feature;
	public bool ApplyToMembers
	{
		get
		{
			return m_applyToMembers;
		}
		set
		{
			m_applyToMembers = value;
		}
	}
	public bool Exclude
	{
		get
		{
			return m_exclude;
		}
		set
		{
			m_exclude = value;
		}
	}
	public string Feature
	{
		get
		{
			return m_feature;
		}
		set
		{
			m_feature = value;
		}
	}
	public bool StripAfterObfuscation
	{
		get
		{
			return m_strip;
		}
		set
		{
			m_strip = value;
		}
	}
    /// <summary>
    /// Defaults: applies to members, excludes, Feature "all", and strips itself afterwards.
    /// </summary>
    public ObfuscationAttribute()
	{
		m_applyToMembers = true;
		m_exclude = true;
		m_feature = "all";
		m_strip = true;
	}
}

namespace ObfuscatorRuntime
{
	internal class DelegateBinder
	{
		internal delegate void ObjectCallback(object o);
		internal static System.Reflection.Module manifestModule;
		internal static void BindDelegates(int typeToken)
		{
			// typeToken is a row number. Adding 0x02000000 turns it into a TypeDef token that
			// ResolveType accepts.
			System.Type type = DelegateBinder.manifestModule.ResolveType(0x02000000 + typeToken);
			System.Reflection.FieldInfo[] fields = type.GetFields();
			for (int i = 0; i < fields.Length; i++)
			{
				System.Reflection.FieldInfo fieldInfo = fields[i];
				System.Reflection.MethodInfo methodInfo = (System.Reflection.MethodInfo)DelegateBinder.manifestModule.ResolveMethod(fieldInfo.MetadataToken + 0x06000000);
				// Each static field of the type receives a delegate of that same type, bound to
				// the method resolved from the field's token.
				fieldInfo.SetValue(null, System.Delegate.CreateDelegate(type, methodInfo));
			}
		}
		static DelegateBinder()
		{
			// Resolves tokens against the module of this assembly only.
			DelegateBinder.manifestModule = typeof(DelegateBinder).Assembly.ManifestModule;
		}
	}
}
