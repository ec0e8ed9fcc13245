using System.Collections.Generic;
using System.Data;
using EvriRen.Modules.LanraVexRotator.Library.DataAccessLayer;

namespace EvriRen.Modules.LanraVexRotator.NewsModule
{
    public static class CustomFieldsDB
    {
        /// <summary>
        /// The news custom fields of the portal that articles can be ordered by: id -> name.
        /// </summary>
        public static Dictionary<string, string> GetOrderableCustomFields(int portalId)
        {
            var fields = new Dictionary<string, string>();
            foreach (DataRow row in DataProvider.ExecuteDataSet("SELECT CustomFieldID, Name FROM News_CustomFields WHERE PortalID = @PortalID AND IsOrderable = 1 ORDER BY Name",
                "@PortalID", portalId).Tables[0].Rows)
                fields.Add(row["CustomFieldID"].ToString(), (string)row["Name"]);
            return fields;
        }
    }
}
