using System;

[System.CodeDom.Compiler.GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
[System.Diagnostics.DebuggerNonUserCode]
internal class Resources
{
	private static System.Resources.ResourceManager resourceMan;
	private static System.Globalization.CultureInfo resourceCulture;
	internal Resources()
	{
	}

	[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
	internal static System.Resources.ResourceManager ResourceManager
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		get
		{
			if (resourceMan == null)
			{
				resourceMan = CreateResourceManager(Module.DecryptString<string>(-154939069), GetAssembly(GetTypeFromHandle(typeof(Resources).TypeHandle)));
			}
			return resourceMan;
		}
	}

	[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
	internal static System.Globalization.CultureInfo Culture
	{
		get
		{
			return resourceCulture;
		}
		set
		{
			resourceCulture = value;
		}
	}

	internal static System.Drawing.Bitmap Splash2
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		get
		{
			return (System.Drawing.Bitmap)GetObject(ResourceManager, Module.DecryptString<string>(-163923183), resourceCulture);
		}
	}

	internal static System.Drawing.Bitmap Src
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		get
		{
			return (System.Drawing.Bitmap)GetObject(ResourceManager, Module.DecryptValue<string>(2074208311), resourceCulture);
		}
	}

	internal static System.Type GetTypeFromHandle(RuntimeTypeHandle handle)
	{
		return System.Type.GetTypeFromHandle(handle);
	}

	internal static System.Reflection.Assembly GetAssembly(Type type)
	{
		return type.Assembly;
	}

	internal static System.Resources.ResourceManager CreateResourceManager(string baseName, System.Reflection.Assembly assembly)
	{
		return new System.Resources.ResourceManager(baseName, assembly);
	}

	internal static object GetObject(System.Resources.ResourceManager manager, string name, System.Globalization.CultureInfo culture)
	{
		return manager.GetObject(name, culture);
	}
}
