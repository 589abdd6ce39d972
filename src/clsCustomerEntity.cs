/*
 * Maps the Customer table to a class that LINQ to SQL fills from the context's stored procedure
 * results. Each property maps to the column of the same name, with CustomerId as the primary key.
 */
using System.Data.Linq.Mapping;

namespace LINQtoSQLStoredProc
{
    [Table(Name = "Customer")]
    public class clsCustomerEntity
    {
        #region "Variables"
        private int _CustomerId;
        private string _CustomerCode;
        private string _CustomerName;
        #endregion

        #region "Properties"
        [Column(DbType = "nvarchar(50)")]
        public string CustomerCode
        {
            get { return _CustomerCode; }
            set { _CustomerCode = value; }
        }

        [Column(DbType = "nvarchar(50)")]
        public string CustomerName
        {
            get { return _CustomerName; }
            set { _CustomerName = value; }
        }

        /// <summary>
        /// Marking this column as the key lets the DataContext identify and track each customer
        /// object.
        /// </summary>
        [Column(DbType = "int", IsPrimaryKey = true)]
        public int CustomerId
        {
            get { return _CustomerId; }
            set { _CustomerId = value; }
        }
        #endregion
    }
}
