/*
 * Form model shared by the helmet client create and edit modals. The Display names are
 * localization keys, and the setting dropdown takes its options from a list named SettingList.
 */
using Zalvotia.Ics.Helmet.Enums;
using System;
using System.ComponentModel.DataAnnotations;
using Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Form;

namespace Zalvotia.Ics.Helmet.Web.Pages.Clients.HelmetClient.ViewModels;

public class CreateEditHelmetClientViewModel
{
    [Display(Name = "HelmetClientCode")]
    public string Code { get; set; }

    [Display(Name = "HelmetClientName")]
    public string Name { get; set; }

    /// <summary>
    /// Kept out of the generated form, so it is never rendered or posted through it; the create
    /// modal sets it from its own bound property.
    /// </summary>
    [DynamicFormIgnore]
    [Display(Name = "HelmetClientType")]
    public HelmetClientType ClientType { get; set; }

    [SelectItems("SettingList")]
    [Display(Name = "HelmetClientSettingId")]
    public Guid? SettingId { get; set; }

    [Display(Name = "HelmetClientRemark")]
    public string Remark { get; set; }
}
