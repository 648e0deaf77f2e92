/*
 * Contract for objects written out as bytes and rebuilt from decrypted text.
 */
namespace NorvaVo.Forms
{
    interface IDataObject
    {
        byte[] DataObjectToByte();
        void ByteToDataObject(string data);
    }
}
