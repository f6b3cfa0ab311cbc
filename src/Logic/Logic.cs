// The NorvoVik.Logic namespace: ChangeVatUserControl imports it and uses none of its types yet.
namespace NorvoVik.Logic
{
}
