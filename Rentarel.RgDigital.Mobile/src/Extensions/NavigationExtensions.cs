/*
 * Navigation helpers: ReplaceAsync pushes a page and then removes the one beneath it, so the new
 * page takes the old top page's place.
 */
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace Rentarel.RgDigital.Mobile.Extensions
{
    public static class NavigationExtensions
    {
        public static async Task ReplaceAsync(this INavigation navigation, Page page)
        {
            await navigation.PushAsync(page);

            RemoveLastPage(navigation);
        }

        public static void RemoveLastPage(this INavigation navigation)
        {
            // Reads App.GlobalNavigation rather than the argument, taking the second-from-top
            // page; ElementAt throws when fewer than two pages are stacked.
            var removePage = App.GlobalNavigation.NavigationStack
                .ElementAt(App.GlobalNavigation.NavigationStack.Count - 2);

            if (removePage != null)
            {
                navigation.RemovePage(removePage);
            }
        }
    }
}
