/*
 * COM-visible implementation of IPerfCounterQuerySpec: CounterId and TotalOnly sit in private
 * backing fields, and MorefType is an auto-property. All are stored exactly as given, with no
 * validation.
 */
using System.Runtime.InteropServices;

namespace MelneRio.DataProvider.Api
{
   [ComVisible(true)]
   [ClassInterface(ClassInterfaceType.None)]
   [Guid("DAA79092-8762-4fd0-8AD5-8084AD0F661D")]
   public class PerfCounterQuerySpec : IPerfCounterQuerySpec
   {
      private string m_CounterId;
      /// <summary>
      /// False until set, so by default a spec does not limit the query to totals.
      /// </summary>
      private bool   m_TotalOnly;

      public string CounterId
      {
         set
         {
            this.m_CounterId = value;
         }
         get
         {
            return this.m_CounterId;
         }
      }
      public bool TotalOnly
      {
         set
         {
            this.m_TotalOnly = value;
         }
         get
         {
            return this.m_TotalOnly;
         }
      }

      public string MorefType { get; set; }
   }
}
