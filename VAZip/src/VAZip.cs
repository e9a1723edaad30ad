/*
 * Looks up one facility for a ZIP code by calling the SQL Server stored procedure usp_GetFacility
 * and copying the first returned row into a Facility and its Address. VAFacilities holds the
 * server, database, user and password, set through the constructor or the write-only properties,
 * and FindFacility builds a new connection string from them on every call. Errors raised while
 * opening, querying or reading are not thrown; they come back through hasErrors and errorMsg on
 * the returned Facility.
 */
using System;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using System.Data.Odbc;

namespace VAZip
{
    public class Facility
    {
        public string name { get; set; }
        public string facilityType { get; set; }
        public Address address { get; set; }
        public bool hasErrors { get; set; }
        public string errorMsg { get; set; }

        /// <summary>
        /// Sets every string to empty and creates an Address, so a lookup that finds no row still
        /// returns a Facility with non-null name, type and address.
        /// </summary>
        public Facility()
        {
            name = string.Empty;
            facilityType = string.Empty;
            address = new Address();
            errorMsg = string.Empty;
            hasErrors = false;
        }
    }

    public class VAFacilities
    {
        protected string _Server;
        protected string _DB;
        protected string _USR;
        protected string _PWD;

        public VAFacilities(string Server, string DB, string USR, string PWD)
        {
            _Server = Server;
            _DB = DB;
            _USR = USR;
            _PWD = PWD;
        }

        /// <summary>
        /// Leaves all four connection fields null, so the setters below must be called before
        /// FindFacility.
        /// </summary>
        public VAFacilities()
        {
        }

        public string Server
        {
            set { _Server = value; }
        }

        public string Database
        {
            set { _DB = value; }
        }

        public string User
        {
            set { _USR = value; }
        }

        public string Password
        {
            set { _PWD = value; }
        }

        /// <summary>
        /// Builds a fresh Facility on each call; when the procedure returns no rows the defaults
        /// come back with hasErrors false, so callers tell "not found" apart by the empty name.
        /// </summary>
        public Facility FindFacility(string Zip)
        {
            Facility facility = new Facility();

            SqlConnectionStringBuilder ConnectionString = new SqlConnectionStringBuilder();
            ConnectionString.DataSource = _Server;
            ConnectionString.InitialCatalog = _DB;
            ConnectionString.UserID = _USR;
            ConnectionString.Password = _PWD;

            string shortZip = "";
            // Only the five-digit part is sent, so "12345-6789" becomes "12345"; a null Zip throws
            // here, outside the try, instead of setting hasErrors.
            if (Zip.Length > 5)
            {
                shortZip = Zip.Substring(0, 5);
            }
            else
            {
                shortZip = Zip;
            }

            SqlCommand sqlCommd = new SqlCommand("usp_GetFacility", new SqlConnection(ConnectionString.ConnectionString));

            sqlCommd.CommandType = System.Data.CommandType.StoredProcedure;

            SqlDataReader dataReader = null;

            try
            {
                sqlCommd.Connection.Open();

                sqlCommd.Parameters.AddWithValue("@ZIP", shortZip);

                dataReader = sqlCommd.ExecuteReader();

                if (dataReader.HasRows)
                {
                    // Only the first row is read; any further rows are ignored.
                    dataReader.Read();

                    // These columns are not checked for DBNull, which converts to an empty string
                    // through ToString.
                    facility.name = dataReader["Facility"].ToString();
                    facility.facilityType = dataReader["Type"].ToString();
                    facility.address.street = dataReader["Address"].ToString();
                    facility.address.city = dataReader["City"].ToString();
                    facility.address.state = dataReader["State"].ToString();
                    facility.address.zip = dataReader["Zip"].ToString();
                    if (dataReader["ZipEx"] != System.DBNull.Value)
                    {
                        facility.address.zipEx = dataReader["ZipEx"].ToString();
                    }

                    if (dataReader["Phone"] != System.DBNull.Value)
                    {
                        string phoneString = dataReader["Phone"].ToString();
                        // The lowercased text is split on every "or", so "555-1234 or 555-9876"
                        // adds two trimmed numbers; stored numbers are lowercased in this branch
                        // only.
                        if (phoneString.ToLower().Contains("or"))
                        {
                            string[] splitString = phoneString.ToLower().Split(new string[] {"or"}, StringSplitOptions.RemoveEmptyEntries);
                            foreach (string oneString in splitString)
                            {
                                facility.address.phones.Add(oneString.Trim());
                            }

                        }
                        else
                        {
                            facility.address.phones.Add(dataReader["Phone"].ToString().Trim());
                        }
                    }
                }
                

            }
            catch (Exception ex)
            {
                facility.hasErrors = true;
                facility.errorMsg = "Error getting facility: " + ex.Message;
            }
            finally
            {
                // Runs on success and on caught errors alike: the reader is closed before its
                // connection, then the command is disposed.
                if (dataReader != null)
                {
                    dataReader.Close();
                    dataReader.Dispose();
                    dataReader = null;
                }

                if(sqlCommd.Connection != null)
                {
                    if (sqlCommd.Connection.State != ConnectionState.Closed)
                        sqlCommd.Connection.Close();
                    sqlCommd.Dispose();
                    sqlCommd = null;
                }
            }
            return facility;
        }
        
    }
}
