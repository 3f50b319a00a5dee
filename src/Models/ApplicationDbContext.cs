/*
 * Entity Framework Core context exposing four tables; Startup registers it for SQL Server and
 * creates its schema at launch.
 */
using Microsoft.EntityFrameworkCore;

namespace Courses_Project.Models
{
    public class ApplicationDbContext:DbContext
    {
        public ApplicationDbContext(DbContextOptions<ApplicationDbContext> options) : base(options)
        {

        }
        public DbSet<Courses> courses { get; set; }
        public DbSet<courseslevel> courseslevels { get; set; }
        public DbSet<Institutescs> institutescs { get; set; }
        public DbSet<Instructor> instructors { get; set; }
    }
}
