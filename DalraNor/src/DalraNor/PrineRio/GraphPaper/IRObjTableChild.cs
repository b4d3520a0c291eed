/*
 * Declares a table child object with focus and selection drawing flags, their colors and a lock
 * flag. It copies from an RObjBase, saves to an ArrayList and loads from one.
 */
using System.Collections;
using System.Drawing;

namespace DalraNor.PrineRio.GraphPaper
{
    interface IRObjTableChild
    {
        bool IsDrawTableFocus { get; set; }
        bool IsDrawTableSelect { get; set; }
        Color TableFocusColor { get; set; }
        Color TableSelectColor { get; set; }
        bool IsLocked { get; set; }

        void Assign(RObjBase obj);
        ArrayList SaveData();
        int LoadData(string filever, ArrayList al);

    }
}
