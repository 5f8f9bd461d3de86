/*
 * Defines the fields posted when creating or editing an area. Name is typed by the user. Index,
 * Shape and ShapeData render as hidden inputs, so their values travel with the form without being
 * edited on screen.
 */
using System.ComponentModel.DataAnnotations;
using Microsoft.AspNetCore.Mvc;

using Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Form;

namespace Zalvotia.Ics.Helmet.Web.Pages.Areas.HelmetArea.ViewModels
{
    public class CreateEditHelmetAreaViewModel
    {
        [Required]
        [Display(Name = "HelmetAreaName")]
        public string Name { get; set; }

        [HiddenInput]
        [Display(Name = "HelmetAreaIndex")]
        public int Index { get; set; }

        [HiddenInput]
        [Display(Name = "HelmetAreaShape")]
        public int Shape { get; set; }

        /// <summary>
        /// ShapeData is both required and hidden, so a post without a value set in the page fails
        /// validation.
        /// </summary>
        [Required]
        [HiddenInput]
        [Display(Name = "HelmetAreaShapeData")]
        public string ShapeData { get; set; }

        [Display(Name = "HelmetAreaOrder")]
        public int Order { get; set; }

        /// <summary>
        /// Remark renders as a four-row text area.
        /// </summary>
        [TextArea(Rows = 4)]
        [Display(Name = "HelmetAreaRemark")]
        public string Remark { get; set; }
    }
}
