// The IPOS namespace of the maker's library: the files import it, and use none of its types yet.
namespace IPOS
{
}
