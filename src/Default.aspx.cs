/*
 * Writes the customer code of every row returned by the usp_SelectCustomer stored procedure into
 * the page response, with no separator, on each page load.
 */
using System;
using System.Web.UI;

namespace LINQtoSQLStoredProc
{
    public partial class _Default : System.Web.UI.Page
    {
        #region "Variables"
        private string strConnectionString = System.Configuration.ConfigurationManager.ConnectionStrings["Sales"].ConnectionString;
        #endregion

        protected void Page_Load(object sender, EventArgs e)
        {
            clsMyContext objMyContext = new clsMyContext(strConnectionString);

            foreach (clsCustomerEntity objCustomerEntity in objMyContext.getCustomerAll())
            {
                // Encoding keeps codes containing markup characters from being rendered as HTML.
                Response.Write(Server.HtmlEncode(objCustomerEntity.CustomerCode));
            }
        }
    }
}
