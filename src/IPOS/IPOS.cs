// The IPOS namespaces of the maker's library: the files import them, and use none of their types yet.
namespace IPOS
{
}

namespace IPOS.Forms
{
}
