/*
 * XML-serializable enums for issue severity and server kind; the XML names match the stored
 * moref_type strings.
 */
using System.Xml.Serialization;

namespace MelneRio.Analytics.SetupExtension.Auxiliary.DeploymentTasks;
public enum Severity {
  [XmlEnum("success")] Success,
  [XmlEnum("warning")] Warning,
  [XmlEnum("error")] Error
}

public enum Type {
  [XmlEnum("CylenoBpEM")] EnterpriseManager,
  [XmlEnum("CylenoBpServer")] BackupServer
}
