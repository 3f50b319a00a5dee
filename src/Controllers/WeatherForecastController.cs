/*
 * Returns five made-up forecasts, one for each of the next five days, with random temperatures and
 * random summary words.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.AspNetCore.Mvc;

namespace Courses_Project.Controllers
{
    [ApiController]
    [Route("[controller]")]
    public class WeatherForecastController : ControllerBase
    {
        private static readonly string[] Summaries = new[]
        {
            "Freezing", "Bracing", "Chilly", "Cool", "Mild", "Warm", "Balmy", "Hot", "Sweltering", "Scorching"
        };

        [HttpGet]
        public IEnumerable<WeatherForecast> Get()
        {
            // Random.Next(-20, 55) gives -20 through 54, since the upper bound is exclusive;
            // Next(Summaries.Length) picks an index from 0 to 9.
            var random = new Random();
            // ToArray runs the projection once, so the random values are fixed in the returned
            // array.
            return Enumerable.Range(1, 5).Select(index => new WeatherForecast
            {
                Date = DateTime.Now.AddDays(index),
                TemperatureC = random.Next(-20, 55),
                Summary = Summaries[random.Next(Summaries.Length)]
            })
            .ToArray();
        }
    }
}
