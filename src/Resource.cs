using System.Reflection;
using System.Resources;

namespace MELDADEX.RMSPOP.Common
{
		//
		// Class for Specific Dll text information
		// each dll has its own specific text units
		// these text units are stored in resource files
		// these correspond to the target Dll
		// the file name is the Dll name
		// e.g XRMS.PosEdit.dll has a resource file XRMS.PosEdit.Resource.dll
		//
		public class Resource
		{
				private ResourceManager _mgr = null;

				public Resource(Assembly dll, string name)
				{
						// The base name is the assembly's simple name, a dot, then name. Assembly
						// "A.B" with "TextRms" looks for "A.B.TextRms".
						_mgr = new ResourceManager(dll.GetName().Name + "." + name, dll);
				}

				public string this[string key]
				{
						get
						{
								return _mgr.GetString(key, System.Globalization.CultureInfo.CurrentCulture);
						}
				}
				
				public string this[string key, params object[] par]
				{
						get
						{
								// The key is looked up under CurrentCulture but formatted with
								// CurrentUICulture. A missing key returns null, which
								// string.Format rejects.
								return string.Format(System.Globalization.CultureInfo.CurrentUICulture, _mgr.GetString(key, System.Globalization.CultureInfo.CurrentCulture), par);
						}
				}
		}

}
