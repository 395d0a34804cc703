/*
 * Compliance result; Compliant is 0, so a default value reads as compliant.
 */
namespace VISoap.PSHelper {
public	enum ComplianceStatus {
	Compliant,
	NotCompliant,
	Unknown,
	Incompatible
}

}
