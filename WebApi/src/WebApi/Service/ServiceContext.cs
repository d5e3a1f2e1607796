/*
 * Returns a new ConfigHelper on every read; all its members are static, so values are reached
 * through the type.
 */
using System.Web;
using Zalritra.Crm.Common;

namespace WebApi.Service
{
    public class ServiceContext
    {    
        public static ConfigHelper ConfigHelper
        {
            get
            {
                return new ConfigHelper();
            }
        }

    }

}
