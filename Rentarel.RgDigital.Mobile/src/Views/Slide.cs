/*
 * Pairs an image string with a description. The constructor sets both, and both stay publicly
 * settable.
 */
namespace Rentarel.RgDigital.Mobile.Views
{
    public class Slide
    {
        public Slide(string image, string description)
        {
            Image = image;
            Description = description;
        }


        public string Image { get; set; }
        public string Description { get; set; }
    }
}
