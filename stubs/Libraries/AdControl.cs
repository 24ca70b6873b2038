// Stand-in for the ad service's control: it fetches and shows no ads.
using System.Windows.Controls;

namespace Microsoft.Advertising.Mobile.UI
{
    public class AdControl : Control
    {
    }
}
