using System;
using System.Collections;

namespace ZalmeDor.Core.Services
{
    /// <summary>
    /// Holds the program's services; a service is found by an interface it implements.
    /// </summary>
    public class ServiceManager
    {
        private ArrayList m_Services = new ArrayList();

        protected void AddService(object service)
        {
            m_Services.Add(service);
        }

        /// <summary>
        /// Initializes the services in the order they were added.
        /// </summary>
        public void InitializeServices()
        {
            foreach (object service in m_Services)
            {
                AbstractService abstractService = service as AbstractService;
                if (abstractService != null)
                    abstractService.InitializeService();
            }
        }

        /// <summary>
        /// The first service that implements serviceInterface, null when none does.
        /// </summary>
        public object GetService(Type serviceInterface)
        {
            foreach (object service in m_Services)
            {
                if (serviceInterface.IsInstanceOfType(service))
                    return service;
            }
            return null;
        }
    }

    public class AbstractService
    {
        protected bool m_isInitialize;

        public virtual void InitializeService()
        {
        }
    }
}

namespace ZalmeDor.Core.Types
{
}
