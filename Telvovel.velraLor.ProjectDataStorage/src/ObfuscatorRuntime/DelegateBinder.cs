/*
 * Fills each public field of a type with a delegate of that type. BindDelegates resolves the type
 * by token in this assembly's manifest module, resolves a method from each field's metadata token
 * and stores the new delegate into that field through SetValue(null, ...).
 */
namespace ObfuscatorRuntime
{
	internal class DelegateBinder
	{
		internal delegate void ObjectCallback(object o);
		internal static System.Reflection.Module manifestModule;
		internal static void BindDelegates(int typeToken)
		{
			System.Type type = DelegateBinder.manifestModule.ResolveType(0x02000000 + typeToken);
			System.Reflection.FieldInfo[] fields = type.GetFields();
			for (int i = 0; i < fields.Length; i++)
			{
				System.Reflection.FieldInfo fieldInfo = fields[i];
				System.Reflection.MethodInfo methodInfo = (System.Reflection.MethodInfo)DelegateBinder.manifestModule.ResolveMethod(fieldInfo.MetadataToken + 0x06000000);
				fieldInfo.SetValue(null, System.Delegate.CreateDelegate(type, methodInfo));
			}
		}
		static DelegateBinder()
		{
			DelegateBinder.manifestModule = typeof(DelegateBinder).Assembly.ManifestModule;
		}
	}
}
