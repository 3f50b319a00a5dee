/*
 * Maps the dbo.courseLevel lookup table, whose database-generated smallint key is referenced by
 * Courses.CourseLevelID.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Courses_Project.Models
{
    [Table("courseLevel", Schema = "dbo")]
    public class courseslevel
    {
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Key,Column(TypeName = "smallint"), Required]
        public int CourseLevelID { get; set; }

        /// <summary>
        /// Required makes this column non-nullable; CourseLevelAName below lacks it, so it may be
        /// null.
        /// </summary>
        [Column(TypeName = "nvarchar()"), MaxLength(450),Required]
        public string CourseLevelName { get; set; }   
        [Column(TypeName = "nvarchar()"), MaxLength(450)]
        public string CourseLevelAName { get; set; }
    }
}
