using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Cyleno.Reporter.Entities;

namespace Cyleno.Reporter.Entities.Migrations
{
    public partial class ChangeUniqueKeyRsFolder : Microsoft.EntityFrameworkCore.Migrations.Migration
    {
    }
}
