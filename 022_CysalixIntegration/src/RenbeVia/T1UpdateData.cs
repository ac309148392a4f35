/*
 * Carries a register name, a template ID, two string arrays, a string-keyed property dictionary
 * and an Asset_Attribute array together, with no logic of its own.
 */
using Cysalix.Integration.T1WebService;
using System.Collections.Generic;

namespace Cysalix.Integration.RenbeVia
{
  public class T1UpdateData
  {
    public string Register { get; set; }
    public string TemplateID { get; set; }
    public string[] RegisterUFData { get; set; }
    public string[] RegisterSCData { get; set; }
    public Dictionary<string, string> AssetProperties { get; set; }
    public Asset_Attribute[] AttributeData { get; set; }
  }
}
