/*
 * A markup extension that returns the shared resource stored under ResourceKey, which is set
 * either by the constructor argument or as a named property.
 */
using System;
using System.Windows.Markup;

namespace RenraTo.Wpf.Controls.Converters
{
    public class ResourceProviderExtension : MarkupExtension
    {
        public string ResourceKey { get; set; }

        public ResourceProviderExtension()
        {
        }

        public ResourceProviderExtension(string resourceKey)
        {
            ResourceKey = resourceKey;
        }

        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            // A null or empty key throws while the markup is being loaded, instead of looking up
            // nothing.
            if (string.IsNullOrEmpty(ResourceKey))
                throw new ArgumentNullException("ResourceKey");


            return SharedResources.GetResource(ResourceKey);
        }
    }
}
