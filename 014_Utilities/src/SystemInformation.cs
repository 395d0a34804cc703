/*
 * Publishes one static software catalog, filled when the type is first used by
 * InspectedSoftwareProducts. Its constructor adds six product entries in a fixed order, and four
 * of them receive the catalog under construction as an argument.
 */
using System;

namespace Utilities
{
    public static class SystemInformation
    {
        public static readonly SoftwareProducts Software = new InspectedSoftwareProducts();

        public class InspectedSoftwareProducts : SoftwareProducts
        {
            public InspectedSoftwareProducts()
            {
                Add(new SoftwareProductMSWinNT(new Version(5, 0), null));
                Add(new SoftwareProductMSOffice(this));
                Add(new SoftwareProductMSOfficeExcel(this));
                Add(new SoftwareProductMSOfficeVisio(this));
                Add(new SoftwareProductVmReporter());
                Add(new SoftwareProductPDFReader(this));
            }
        }
    }
}
