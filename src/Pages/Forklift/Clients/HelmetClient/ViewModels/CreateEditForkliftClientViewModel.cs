/*
 * Defines the fields posted when creating or editing a client. ClientType is set by the page
 * rather than shown in the generated form. SettingId picks one client setting or none.
 */
using Zalvotia.Ics.Helmet.Enums;
using Microsoft.AspNetCore.Mvc;
using System;
using System.ComponentModel.DataAnnotations;
using Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Form;
using Volo.Abp.DependencyInjection;
using Volo.Abp.ObjectMapping;

namespace Zalvotia.Ics.Helmet.Web.Pages.Forklift.Clients.HelmetClient.ViewModels;

public class CreateEditForkliftClientViewModel
{
    /// <summary>
    /// Code, Name and Remark are nullable and have no Required attribute, so empty values pass
    /// validation.
    /// </summary>
    [Display(Name = "HelmetClientCode")]
    public string? Code { get; set; }

    [Display(Name = "HelmetClientName")]
    public string? Name { get; set; }
    /// <summary>
    /// DynamicFormIgnore keeps ClientType out of ABP's generated form, so it is not edited there.
    /// </summary>
    [DynamicFormIgnore]
    [Display(Name = "HelmetClientType")]
    public HelmetClientType ClientType { get; set; }

    /// <summary>
    /// SettingId is nullable, so null means no setting is chosen.
    /// </summary>
    [HiddenInput]
    [Display(Name = "HelmetClientSettingId")]
    public Guid? SettingId { get; set; }
    [Display(Name = "HelmetClientRemark")]
    public string? Remark { get; set; }
}
