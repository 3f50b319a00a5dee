/*
 * Exercises the whole HTTP pipeline through an in-process test server shared by all tests in the
 * class. Rows posted by one test stay visible to the others. Each entity test posts through
 * PostCreated, which checks the 201 status and follows the Location header back to the stored row.
 * Responses are read as raw JSON, so property names are the camel-cased forms the API emits, such
 * as instructorID.
 */
using System.Net;
using System.Net.Http;
using System.Net.Http.Json;
using System.Text.Json;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Mvc.Testing;
using Xunit;

namespace Courses_Project.Tests
{
    public class ApiTests : IClassFixture<WebApplicationFactory<Startup>>
    {
        private readonly HttpClient _client;

        public ApiTests(WebApplicationFactory<Startup> factory)
        {
            _client = factory.CreateClient();
        }

        /// <summary>
        /// Posts the body, expects 201, reads the named key from the reply, then GETs the Location
        /// header and checks that the stored row has the same key. This proves that CreatedAtAction
        /// produced a working link, and the key is returned for later use.
        /// </summary>
        private async Task<int> PostCreated(string path, string key, object body)
        {
            var response = await _client.PostAsJsonAsync(path, body);
            Assert.Equal(HttpStatusCode.Created, response.StatusCode);
            var id = (await response.Content.ReadFromJsonAsync<JsonElement>()).GetProperty(key).GetInt32();
            var stored = await _client.GetFromJsonAsync<JsonElement>(response.Headers.Location);
            Assert.Equal(id, stored.GetProperty(key).GetInt32());
            return id;
        }

        [Fact]
        public async Task SwaggerDocumentIsServedInDevelopment()
        {
            var document = await _client.GetFromJsonAsync<JsonElement>("/swagger/v1/swagger.json");
            Assert.Equal("Courses_Project", document.GetProperty("info").GetProperty("title").GetString());
        }

        [Theory]
        [InlineData("/Instructors", "instructorID", "{\"instructorName\":\"Ann\",\"instructorTitle\":\"Dr\"}")]
        [InlineData("/CourseLevels", "courseLevelID", "{\"courseLevelName\":\"Beginner\"}")]
        [InlineData("/Institutes", "institueId", "{\"institueName\":\"North\"}")]
        public async Task PostedRowIsListedAndFoundByIdAndUnknownIdIsNotFound(string path, string key, string json)
        {
            // The JSON string is parsed to an element, so it is sent as written rather than
            // re-serialised from a C# object.
            var id = await PostCreated(path, key, JsonDocument.Parse(json).RootElement);
            var list = await _client.GetFromJsonAsync<JsonElement[]>(path);
            Assert.Contains(list, row => row.GetProperty(key).GetInt32() == id);
            // Expects that no row with key 999 exists in the shared store.
            Assert.Equal(HttpStatusCode.NotFound, (await _client.GetAsync(path + "/999")).StatusCode);
        }

        [Fact]
        public async Task CourseComesBackWithItsLevelInstituteAndInstructor()
        {
            // The three related rows are created first so that their generated keys can be used as
            // the course's foreign keys.
            var instructorId = await PostCreated("/Instructors", "instructorID", new { InstructorName = "Sara", InstructorTitle = "Eng" });
            var levelId = await PostCreated("/CourseLevels", "courseLevelID", new { CourseLevelName = "Advanced" });
            var instituteId = await PostCreated("/Institutes", "institueId", new { InstitueName = "South" });
            var id = await PostCreated("/Courses", "coursesID", new
            {
                CourseName = "Databases",
                InstructorID = instructorId,
                CourseLevelID = levelId,
                InstituteID = instituteId
            });

            // Reads back through the single-course endpoint, whose included navigations let the
            // nested level, institute and instructor names be checked.
            var course = await _client.GetFromJsonAsync<JsonElement>("/Courses/" + id);
            Assert.Equal("Advanced", course.GetProperty("courseslevel").GetProperty("courseLevelName").GetString());
            Assert.Equal("South", course.GetProperty("institutescs").GetProperty("institueName").GetString());
            Assert.Equal("Sara", course.GetProperty("instructor").GetProperty("instructorName").GetString());
            var list = await _client.GetFromJsonAsync<JsonElement[]>("/Courses");
            Assert.Contains(list, row => row.GetProperty("coursesID").GetInt32() == id);
            Assert.Equal(HttpStatusCode.NotFound, (await _client.GetAsync("/Courses/999")).StatusCode);
        }

        [Fact]
        public async Task InstructorWithEmptyNameIsRejected()
        {
            // Expects the empty name to be turned away with 400 by request validation.
            var response = await _client.PostAsJsonAsync("/Instructors", new { InstructorName = "", InstructorTitle = "Dr" });
            Assert.Equal(HttpStatusCode.BadRequest, response.StatusCode);
        }

        [Fact]
        public async Task WeatherForecastGivesFiveDaysWithFahrenheitFromCelsius()
        {
            var forecasts = await _client.GetFromJsonAsync<WeatherForecast[]>("/WeatherForecast");
            Assert.Equal(5, forecasts.Length);
            Assert.All(forecasts, forecast =>
            {
                Assert.False(string.IsNullOrEmpty(forecast.Summary));
                // The expected Fahrenheit value truncates Celsius divided by 0.5556 and then adds
                // 32; for example 10 / 0.5556 is about 17.998, which truncates to 17, giving 49.
                Assert.Equal(32 + (int)(forecast.TemperatureC / 0.5556), forecast.TemperatureF);
            });
        }
    }
}
