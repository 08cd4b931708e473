using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Reflection;
using System.Resources;

[GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
[DebuggerNonUserCode]
sealed class Resources
{
	static ResourceManager resourceManager;
	static CultureInfo resourceCulture;
	internal static ResourceManager GetResourceManager ()
	{
		if (object.ReferenceEquals (resourceManager, null)) {
			resourceManager = new ResourceManager ("VisualBcd.Resources", typeof(Resources).Assembly);
		}
		return resourceManager;
	}
	
	internal static CultureInfo GetResourceCulture ()
	{
		return resourceCulture;
	}
	
	internal static void SetResourceCulture (CultureInfo culture)
	{
		resourceCulture = culture;
	}
	
	internal static Bitmap GetImage ()
	{
		return (Bitmap)GetResourceManager ().GetObject ("_48", resourceCulture);
	}
}
