/*
 * Provides instructors over HTTP: list every row, fetch one by key, or insert one through the
 * context's instructors set. Inserts are saved before the 201 reply, whose Location header names
 * the new key through the single-row read.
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
    public class InstructorsController : ControllerBase
    {
        private readonly ApplicationDbContext _context;

        public InstructorsController(ApplicationDbContext context)
        {
            _context = context;
        }

        [HttpGet]
        public async Task<IEnumerable<Instructor>> Get()
        {
            // Loads every instructor with no filter or limit.
            return await _context.instructors.ToListAsync();
        }

        [HttpGet("{id}")]
        public async Task<ActionResult<Instructor>> Get(int id)
        {
            var instructor = await _context.instructors.FindAsync(id);
            // A missing key yields null from FindAsync and so a 404.
            if (instructor == null)
            {
                return NotFound();
            }
            return instructor;
        }

        [HttpPost]
        public async Task<ActionResult<Instructor>> Post(Instructor instructor)
        {
            _context.instructors.Add(instructor);
            await _context.SaveChangesAsync();
            // Built after the save, so InstructorID already holds the key the store assigned.
            return CreatedAtAction(nameof(Get), new { id = instructor.InstructorID }, instructor);
        }
    }
}
