/*
 * Handles institutes over HTTP with the same three actions as the other entity controllers: list
 * all, find by key, and insert. Each action talks straight to the context's institutescs set. The
 * key property is InstitueId, spelled as it stands, and it also keys the route value in the
 * created link.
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
    public class InstitutesController : ControllerBase
    {
        private readonly ApplicationDbContext _context;

        public InstitutesController(ApplicationDbContext context)
        {
            _context = context;
        }

        [HttpGet]
        public async Task<IEnumerable<Institutescs>> Get()
        {
            // Materialises the whole table; no rows gives an empty array.
            return await _context.institutescs.ToListAsync();
        }

        [HttpGet("{id}")]
        public async Task<ActionResult<Institutescs>> Get(int id)
        {
            var institute = await _context.institutescs.FindAsync(id);
            // An unknown key makes FindAsync return null, reported as 404.
            if (institute == null)
            {
                return NotFound();
            }
            return institute;
        }

        [HttpPost]
        public async Task<ActionResult<Institutescs>> Post(Institutescs institute)
        {
            _context.institutescs.Add(institute);
            await _context.SaveChangesAsync();
            // The key is read after SaveChangesAsync has filled it in, so the Location header
            // points at the stored row.
            return CreatedAtAction(nameof(Get), new { id = institute.InstitueId }, institute);
        }
    }
}
