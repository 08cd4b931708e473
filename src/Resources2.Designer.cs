using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Reflection;
using System.Resources;

[GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
[DebuggerNonUserCode]
sealed class Resources2
{
	static ResourceManager resourceManager;
	static CultureInfo resourceCulture;
	internal static ResourceManager GetResourceManager ()
	{
		ResourceManager result;
		if (object.ReferenceEquals (resourceManager, null)) {
			ResourceManager created;
			ResourceManager manager = new ResourceManager ("VisualBcd.Resources", typeof(Resources2).Assembly);
			created = manager;
			resourceManager = created;
		}
		result = resourceManager;
		return result;
	}
	
	internal static CultureInfo GetResourceCulture ()
	{
		CultureInfo result = resourceCulture;
		return result;
	}
	
	internal static void SetResourceCulture (CultureInfo culture)
	{
		resourceCulture = culture;
	}
	
	internal static Bitmap GetImage ()
	{
		object resource = GetResourceManager ().GetObject ("_48", resourceCulture);
		Bitmap image = (Bitmap)resource;
		return image;
	}
}
