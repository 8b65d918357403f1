using System.Configuration;
using System.Reflection;
using MessageBoard7.IDAL;

namespace MessageBoard7.DALFactory
{
	/// <summary>
	/// Data Access Layer
	/// </summary>
	public class Messages
	{
		public Messages()
		{
		}
		
		public IMessages Create()
		{
			string assemblyName = ConfigurationSettings.AppSettings["AssemblyName"];
			string className = ConfigurationSettings.AppSettings["Constructor"];
			// CreateInstance returns null when the configured class is not found, so Create then
			// returns null.
			// The cast throws if the loaded class does not implement IMessages.
			return (IMessages)Assembly.Load(assemblyName).CreateInstance(className);
		}

	}
}
