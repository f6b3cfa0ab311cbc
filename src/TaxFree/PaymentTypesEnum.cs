/*
 * Payment types written in hex from 0x00 to 0x08; Cash, at zero, is the default value.
 */
namespace NorvoVik
{
    public enum PaymentTypesEnum
    {
        Cash = 0x00,
        Cheque = 0x01,
        Credit = 0x02,
        DebitCard = 0x03,
        PaymentCard = 0x04,
        Alipay = 0x05,
        WeChat = 0x06,
        Wallet = 0x07,
        Other = 0x08
    }
}
