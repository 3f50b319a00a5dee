/*
 * Plain data class for a forecast entry, with Fahrenheit computed from Celsius each time it is
 * read.
 */
using System;

namespace Courses_Project
{
    public class WeatherForecast
    {
        public DateTime Date { get; set; }

        public int TemperatureC { get; set; }

        public int TemperatureF => 32 + (int)(TemperatureC / 0.5556);

        public string Summary { get; set; }
    }
}
