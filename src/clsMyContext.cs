/*
 * Wraps the usp_SelectCustomer stored procedure as a typed method that returns customer entities.
 */
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Reflection;

namespace LINQtoSQLStoredProc
{
    public class clsMyContext : DataContext
    {
        public clsMyContext(string connection)
            : base(connection)
        {
        }

        [Function(Name = "usp_SelectCustomer", IsComposable = false)]
        public ISingleResult<clsCustomerEntity> getCustomerAll()
        {
            // Passing this method's own MethodInfo lets the base class read its Function attribute
            // and return type.
            IExecuteResult objExecute = ExecuteMethodCall(this, (MethodInfo)MethodInfo.GetCurrentMethod());
            return (ISingleResult<clsCustomerEntity>)objExecute.ReturnValue;
        }
    }
}
