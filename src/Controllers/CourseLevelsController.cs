/*
 * Exposes course levels over HTTP: a list of all rows, a single row by key, and an insert, each
 * working directly on the injected context's courseslevels set. A posted row is saved before the
 * reply is built, so the 201 response can carry its key.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Courses_Project.Models;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;

namespace Courses_Project.Controllers
{
    [ApiController]
    [Route("[controller]")]
    public class CourseLevelsController : ControllerBase
    {
        private readonly ApplicationDbContext _context;

        public CourseLevelsController(ApplicationDbContext context)
        {
            _context = context;
        }

        [HttpGet]
        public async Task<IEnumerable<courseslevel>> Get()
        {
            // Returns every row with no filter or paging, so an empty table gives an empty JSON
            // array.
            return await _context.courseslevels.ToListAsync();
        }

        [HttpGet("{id}")]
        public async Task<ActionResult<courseslevel>> Get(int id)
        {
            var courseLevel = await _context.courseslevels.FindAsync(id);
            // FindAsync yields null for a key with no row, which becomes a 404.
            if (courseLevel == null)
            {
                return NotFound();
            }
            return courseLevel;
        }

        [HttpPost]
        public async Task<ActionResult<courseslevel>> Post(courseslevel courseLevel)
        {
            _context.courseslevels.Add(courseLevel);
            await _context.SaveChangesAsync();
            // The id route value points link generation at Get(int), so the Location header
            // addresses the new row by the key set during the save.
            return CreatedAtAction(nameof(Get), new { id = courseLevel.CourseLevelID }, courseLevel);
        }
    }
}
