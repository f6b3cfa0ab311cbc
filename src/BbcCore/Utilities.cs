// The BbcCore.Utilities namespaces of the maker's library: the forms import them, and use none of their types yet.
namespace BbcCore.Utilities.HotButtonUtils
{
}
