using System.Collections;
namespace MELDADEX.RMSPOP.Common
{
	/// <summary>
	/// Each instance starts with its own empty hashtable.
	/// </summary>
	public class ConfigDataBase
	{
		/// <summary>
		/// Variable Declaration
		/// </summary>
		Hashtable tableHashTable;
		/// <summary>
		/// Constructor
		/// </summary>
		public ConfigDataBase()
		{		
			tableHashTable = new Hashtable();
		}
	}
}
