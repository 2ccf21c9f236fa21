namespace GoogleMobileAds.Api
{
    // The native ad type.
    public enum NativeAdType
    {
        /// <summary>
        /// The only member, so custom templates are the sole native format here.
        /// </summary>
        CustomTemplate,    // The custom native template.
    }
}
