/*
 * Reads identifying fields from a SAML 2.0 assertion element: its ID and IssueInstant attributes,
 * the method of its first saml2:SubjectConfirmation element, and its full XML. All parsing happens
 * in the constructor, and the properties cannot be set from outside afterwards.
 */
using System;
using System.Xml;

namespace evteto.vapi.util.security
{
   public class SamlToken {
      private static string strAssertionId = "ID";
      private static string strIssueInstant = "IssueInstant";
      private static string strSubjectConfirmationNode = "saml2:SubjectConfirmation";
      private static string strSubjectConfirmationMethodValueAttribute = "Method";
      private static string strSubjectConfirmationMethodValueTypeBearer = "urn:oasis:names:tc:SAML:2.0:cm:bearer";
      private static string strSubjectConfirmationMethodValueTypeHoK = "urn:oasis:names:tc:SAML:2.0:cm:holder-of-key";

      public SamlTokenConfirmationType ConfirmationType { get; private set; }
      public string AssertionId { get; private set; }
      public string IssueInstant { get; private set; }
      public string TokenString { get; private set; }

      public SamlToken(XmlElement token) {
         if(token == null) {
            throw new ArgumentNullException("token");
         }
         AssertionId = token.Attributes.GetNamedItem(strAssertionId).Value;
         IssueInstant = token.Attributes.GetNamedItem(strIssueInstant).Value;
         // Matches by qualified tag name, prefix included, and uses only the first match.
         var val = token.GetElementsByTagName(strSubjectConfirmationNode)
            .Item(0).Attributes.GetNamedItem(strSubjectConfirmationMethodValueAttribute).Value;
         // Only the exact holder-of-key or bearer method URNs are accepted. Any other method value
         // throws before TokenString is set.
         if(val == strSubjectConfirmationMethodValueTypeHoK) {
            ConfirmationType = SamlTokenConfirmationType.HOLDER_OF_KEY;
         } else if(val == strSubjectConfirmationMethodValueTypeBearer){
            ConfirmationType = SamlTokenConfirmationType.BEARER;
         }
         else {
            throw new Exception("Unknown token type.");
         }
         TokenString = token.OuterXml;
      }

      /// <summary>
      /// Gives three lines: assertion id, confirmation type and issue instant.
      /// </summary>
      public override string ToString() {
         return "AssertionId: " + AssertionId + Environment.NewLine +
                "ConfirmationType: " + ConfirmationType.ToString() + Environment.NewLine +
                "IssueInstant: " + IssueInstant;
      }
   }
}
