// Stand-in for the form attributes of ABP's Bootstrap tag helpers and of EasyAbp's TagHelperPlus (EasySelector),
// with the TagHelperPlus module classes. Pages/Shared/EditorTemplates/DynamicForm.cshtml renders them.
using Volo.Abp.Modularity;

namespace Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Form
{
    [AttributeUsage(AttributeTargets.Property)]
    public class DynamicFormIgnoreAttribute : Attribute
    {
    }

    /// <summary>
    /// The options of the select come from the page property that it names.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class SelectItemsAttribute(string itemsPropertyName) : Attribute
    {
        public string ItemsPropertyName { get; } = itemsPropertyName;
    }

    [AttributeUsage(AttributeTargets.Property)]
    public class TextAreaAttribute : Attribute
    {
        public int Rows { get; set; }
    }
}

namespace EasyAbp.Abp.TagHelperPlus
{
    public class AbpTagHelperPlusModule : AbpModule
    {
    }
}

namespace Bangle.Abp.TagHelperPlus
{
    public class BangleAbpTagHelperPlusModule : AbpModule
    {
    }
}

namespace EasyAbp.Abp.TagHelperPlus.EasySelector
{
    /// <summary>
    /// A select searched on the server: the list URL is asked with the filter parameter and the page size, and
    /// answers the items under itemsProperty; the single URL, with {id}, gives the chosen item back on edit.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class EasySelectorAttribute : Attribute
    {
        /// <summary>
        /// The other arguments shape the look of the select; this stand-in shows the text alone.
        /// </summary>
        public EasySelectorAttribute(
            string listUrl, string singleUrl, string keyProperty, string textProperty, string subTextProperty,
            string itemsProperty, string iconProperty, string filterParameter, int pageSize, bool hideSubText,
            bool multiple, int delay, int minimumInputLength, bool required)
        {
            (ListUrl, SingleUrl, KeyProperty, TextProperty) = (listUrl, singleUrl, keyProperty, textProperty);
            (ItemsProperty, FilterParameter, PageSize) = (itemsProperty, filterParameter, pageSize);
        }

        public string ListUrl { get; }

        public string SingleUrl { get; }

        public string KeyProperty { get; }

        public string TextProperty { get; }

        public string ItemsProperty { get; }

        public string FilterParameter { get; }

        public int PageSize { get; }
    }
}
