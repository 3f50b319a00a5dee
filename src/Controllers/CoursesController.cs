/*
 * Serves courses over HTTP and returns each one with its level, institute and instructor attached.
 * Both reads go through one shared query that adds the three includes. Creation inserts and saves
 * the posted course, then answers 201 with a link to the single-course read.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Courses_Project.Models;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;

namespace Courses_Project.Controllers
{
    [ApiController]
    [Route("[controller]")]
    public class CoursesController : ControllerBase
    {
        private readonly ApplicationDbContext _context;

        public CoursesController(ApplicationDbContext context)
        {
            _context = context;
        }

        /// <summary>
        /// Both reads share this query, so list and single responses carry the same nested objects;
        /// dropping an Include leaves that navigation unloaded in every response.
        /// </summary>
        private IQueryable<Courses> CoursesWithNavigations()
        {
            return _context.courses.Include(c => c.Courseslevel).Include(c => c.institutescs).Include(c => c.instructor);
        }

        [HttpGet]
        public async Task<IEnumerable<Courses>> Get()
        {
            return await CoursesWithNavigations().ToListAsync();
        }

        [HttpGet("{id}")]
        public async Task<ActionResult<Courses>> Get(int id)
        {
            // Queries through the included set rather than calling FindAsync, which would not add
            // the includes; no match gives null and then 404.
            var course = await CoursesWithNavigations().FirstOrDefaultAsync(c => c.CoursesID == id);
            if (course == null)
            {
                return NotFound();
            }
            return course;
        }

        [HttpPost]
        public async Task<ActionResult<Courses>> Post(Courses course)
        {
            _context.courses.Add(course);
            await _context.SaveChangesAsync();
            // The body is the course as bound and saved, not re-read through the included query.
            return CreatedAtAction(nameof(Get), new { id = course.CoursesID }, course);
        }
    }
}
