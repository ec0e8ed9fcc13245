using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Xml;
using EvriRen.Modules.LanraVexRotator.Library.DataAccessLayer;

namespace EvriRen.LanraVexRotator
{
    /// <summary>
    /// The module's portable export.
    /// </summary>
    public class LanraVexRotatorController
    {
        /// <summary>
        /// The module's stored settings as one XML document: the shared row and each stored kind
        /// of settings as an element whose children are the setting names and values.
        /// </summary>
        public string ExportModule(int moduleId)
        {
            var rows = DataProvider.ExecuteDataSet(
                "SELECT 'LanraVexRotatorModule' AS Kind, Value FROM LanraVexRotator_Module WHERE ModuleID = @ModuleID UNION ALL SELECT Kind, Value FROM LanraVexRotator_Settings WHERE ModuleID = @ModuleID",
                "@ModuleID", moduleId).Tables[0].Rows;
            var text = new StringWriter();
            using (var writer = XmlWriter.Create(text, new XmlWriterSettings { OmitXmlDeclaration = true }))
            {
                writer.WriteStartElement("LanraVexRotator");
                writer.WriteAttributeString("ModuleID", moduleId.ToString());
                foreach (DataRow row in rows)
                {
                    writer.WriteStartElement((string)row["Kind"]);
                    foreach (var setting in DataProvider.Deserialize<Dictionary<string, object>>((string)row["Value"]))
                    {
                        // Nested objects such as the multi rotator's video options are also kept
                        // as JSON text in their own setting, so only plain values are written.
                        if (!(setting.Value is IDictionary<string, object>))
                            writer.WriteElementString(setting.Key, System.Convert.ToString(setting.Value, System.Globalization.CultureInfo.InvariantCulture));
                    }
                    writer.WriteEndElement();
                }
                writer.WriteEndElement();
            }
            return text.ToString();
        }
    }
}
