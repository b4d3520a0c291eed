/*
 * Declares a form that shows lines split by a separator and holds a barcode type, AI strings,
 * column numbers and a check flag as setter/getter pairs.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace DalraNor.PrineRio.FileColumnInput
{
    interface IFileColumnInput
    {
        REnum.EnumBarcode Barcode { get; set; }
        bool IsFullData { get; set; }

        void SetDispData(System.Collections.Generic.List<string> list, string separator);
        void SetAI(string[] value);
        string[] GetAI();
        void SetColumns(int[] value);
        int[] GetColumns();
        void SetCheckSS(bool value);
        bool GetCheckSS();

    }
}
