/*
 * Form model for the client setting create and edit modals, whose Display names are localization
 * keys. The message group field is a remote selector: it uses one URL to list message center
 * groups and another to fetch a single group by id.
 */
using EasyAbp.Abp.TagHelperPlus.EasySelector;
using System;
using System.ComponentModel.DataAnnotations;
using Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Form;

namespace Zalvotia.Ics.Helmet.Web.Pages.Clients.HelmetClientSetting.ViewModels;

public class CreateEditHelmetClientSettingViewModel
{
    [Display(Name = "HelmetClientSettingName")]
    public string Name { get; set; }

    [Display(Name = "HelmetClientSettingInterval")]
    public int Interval { get; set; }

    /// <summary>
    /// The string arguments name the id and name fields, the items array and the filter parameter
    /// in the message center group API's responses.
    /// </summary>
    [EasySelector(
        "/api/ics/message-center/message-center-group",
        "/api/ics/message-center/message-center-group/{id}",
        "id",
        "name",
        "id",
        "items",
        null,
        "filter",
        10,
        true,
        false,
        250,
        0,
        false)]
    [Display(Name = "HelmetClientSettingMessageGroupId")]
    public Guid? MessageGroupId { get; set; }

    [Display(Name = "HelmetClientSettingRemark")]
    public string Remark { get; set; }
}
