/*
 * Lazily builds one shared service manager. It registers the connection, menu, document-number and
 * configuration services and initializes them on first access; later accesses return the same
 * instance.
 */
using ZalmeDor.Core.Services;

using ZalmeDor.Services.SQLConnectionService;
using ZalmeDor.Services.MenuService ;
using ZalmeDor.Services.ConfigFunctions;
using ZalmeDor.Services.DokumentNumber;

namespace ZalmeDor.Services
{
	/// <summary>
	/// Summary description for oXServices.
	/// </summary>
	public class oXServices : ZalmeDor.Core.Services.ServiceManager
	{

		private static oXServices m_Services;

		private oXServices()
		{
			AddService(  new SQLConnectionService.SQLConnectionService()); 
			AddService(  new MenuService.MenuService ());
			AddService(  new DokumentNumberService()); 
			AddService(  new ConfigFunctionService ());
		}

		public static oXServices Services
		{
			get
			{
				// Construction and InitializeServices happen only on the first access of this
				// property.
				if (m_Services==null)
				{
					m_Services = new oXServices();
					m_Services.InitializeServices();					
				}

				return m_Services;
			}
		}
	}
}
