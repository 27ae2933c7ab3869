/*
 * Supplies the iOS Facebook implementation to the compiled loader by getting an IOSFacebook
 * component, adding one if none exists.
 */
namespace Facebook
{
    using UnityEngine;


    public class IOSFacebookLoader : FB.CompiledFacebookLoader
    {
        protected override IFacebook fb
        {
            get
            {
                return FBComponentFactory.GetComponent<IOSFacebook>(IfNotExist.AddNew);                
            }

        }
    }
}
