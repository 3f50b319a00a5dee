/*
 * Maps one row of dbo.courses and links each course to an instructor, an institute and a level.
 * Each link is a foreign-key property paired with a navigation property.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Courses_Project.Models
{
    [Table("courses", Schema = "dbo")]
    public class Courses
    {

        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Key]
        public int CoursesID { get; set; }


        [Required, DatabaseGenerated(DatabaseGeneratedOption.Identity), ForeignKey("instructor")]
        public int InstructorID { get; set; }
        [Column(TypeName = "nvarchar()"), MaxLength(450)]
        public string CourseName { get ; set; }
        [Column(TypeName = "nvarchar()"), MaxLength(20)]
        public string Duration { get; set; }
        /// <summary>
        /// Stored as decimal(18,2) while the CLR type is double, so the database keeps two decimal
        /// places.
        /// </summary>
        [Column(TypeName = "decimal(18,2)")]
        public double price { get; set; }
        /// <summary>
        /// Stored as smallint to match the courseslevel key column; the ForeignKey name points at
        /// the Courseslevel navigation below.
        /// </summary>
        [Column(TypeName = "smallint"),ForeignKey("Courseslevel")]
        public int CourseLevelID { get; set; }
        public courseslevel Courseslevel { get; set; }
        [Column(TypeName = "nvarchar(MAX)")]
        public string CoursesDec { get; set; }   
        [Column(TypeName = "nvarchar(MAX)")]
        public string CoursesADec { get; set; }
        /// <summary>
        /// Required makes the column non-nullable; the ForeignKey attribute binds it to the
        /// institutescs navigation rather than to a separate shadow key.
        /// </summary>
        [Required, ForeignKey("institutescs")]
        public int InstituteID { get; set; }
        [Column(TypeName = "smallint")]
        public int NoOfSessions { get; set; }
        [DataType(DataType.Date)]
        public DateTime CourseReleasedDate { get; set; }
        [Column(TypeName = "nvarchar(20)")]
        public string Effort { get; set; }
        public Institutescs institutescs { get; set; }
        public Instructor instructor { get; set; }
    }
}
