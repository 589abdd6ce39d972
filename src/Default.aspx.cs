using System;
using System.Web.UI;

namespace LINQtoSQLStoredProc
{
    public partial class _Default : System.Web.UI.Page
    {
        #region "Variables"
        private string strConnectionString = "Data Source=.\\SQLEXPRESS;AttachDbFilename=|DataDirectory|\\Sales.mdf;Integrated Security=True;User Instance=True";
        #endregion

        protected void Page_Load(object sender, EventArgs e)
        {
            clsMyContext objMyContext = new clsMyContext(strConnectionString);

            foreach (clsCustomerEntity objCustomerEntity in objMyContext.getCustomerAll())
            {
                Response.Write(objCustomerEntity.CustomerCode);
            }
        }
    }
}
