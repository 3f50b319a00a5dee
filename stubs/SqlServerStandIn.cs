// Stands in for SQL Server, which cannot run here. Compiled in only with
// -p:SqlServerStandIn=true, it hands the database to EF Core's in-memory provider.

namespace Microsoft.EntityFrameworkCore
{
    public static class SqlServerStandIn
    {
        public static DbContextOptionsBuilder UseSqlServer(this DbContextOptionsBuilder options, string connectionString)
        {
            return options.UseInMemoryDatabase(connectionString);
        }
    }
}
